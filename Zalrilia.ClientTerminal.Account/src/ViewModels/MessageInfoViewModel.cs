/*
 * Holds the state for the announcement and message detail window: the message type, the list of
 * messages and the selected one. CloseCommand ends the dialog with a true result.
 */
using System.Collections.ObjectModel;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 公告、消息明细
    /// </summary>
    public class MessageInfoViewModel : ViewModelBase
    {
        private MsgTypeEnum _msgTypeEnum;
        public MsgTypeEnum MsgTypeEnum
        {
            get { return _msgTypeEnum; }
            set { Set(() => MsgTypeEnum, ref _msgTypeEnum, value); }
        }

        /// <summary>
        /// The list starts empty rather than null, so bindings have a collection before any data is
        /// assigned.
        /// </summary>
        private ObservableCollection<Announcement> _messageOrders = new ObservableCollection<Announcement>();
        public ObservableCollection<Announcement> MessageOrders
        {
            get { return _messageOrders; }
            set { Set(() => MessageOrders, ref _messageOrders, value); }
        }

        private Announcement _currentAnnouncement;
        public Announcement CurrentAnnouncement
        {
            get { return _currentAnnouncement; }
            set { Set(() => CurrentAnnouncement, ref _currentAnnouncement, value); }
        }

        /// <summary>
        /// 关闭（对话框结果为 true）
        /// </summary>
        public RelayCommand<Window> CloseCommand
        {
            // The window must have been opened with ShowDialog. WPF closes it when DialogResult is
            // set, and throws if the window was shown modelessly.
            get { return new RelayCommand<Window>(w => w.DialogResult = true); }
        }
    }
}
