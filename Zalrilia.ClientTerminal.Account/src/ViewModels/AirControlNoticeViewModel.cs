/*
 * Holds the risk-control messages shown in a notice window and tracks which one is displayed,
 * exposing its title and content for binding. New messages go to the front and become current, and
 * a close command shuts the window passed to it.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Account.Views;
using System.Windows;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model;
namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class RiskControlNoticeViewModel : ViewModelBase
    {

        #region 属性
        private ObservableCollection<Announcement> _riskMessages = new ObservableCollection<Announcement>();
        public ObservableCollection<Announcement> RiskMessages
        {
            get { return _riskMessages; }
            // Replacing the whole collection raises a change so bound lists follow the new
            // instance, while the current message stays as it was.
            set { _riskMessages = value; this.RaisePropertyChanged(() => RiskMessages); }
        }
        private Announcement _currentRiskMessage;
        public Announcement CurrentRiskMessage
        {
            get { return _currentRiskMessage; }
            set
            {
                // Title and content have no backing fields and are read through the current
                // message, so their change notices must follow this one.
                Set(() => CurrentRiskMessage, ref _currentRiskMessage, value);
                this.RaisePropertyChanged(() => RiskTitle);
                this.RaisePropertyChanged(() => RiskContent);
            }
        }
        public string RiskTitle { get { return CurrentRiskMessage.Title; } }
        public string RiskContent { get { return CurrentRiskMessage.Content; } }

        /// <summary>
        /// 新到的风控消息放在最前并显示
        /// </summary>
        public void InsertNewRisk(Announcement riskMessage)
        {
            // Index 0 keeps the newest message first, and making it current then refreshes the
            // shown title and content.
            RiskMessages.Insert(0, riskMessage);
            CurrentRiskMessage = riskMessage;
        }

        #endregion
        #region Command
        /// <summary>
        /// 关闭
        /// </summary>
        public RelayCommand<RiskControlNoticeView> ClosedCommand
        {
            get
            {
                // Each read builds a new command, and its parameter is the window to close.
                return new RelayCommand<RiskControlNoticeView>
                     (
                    (RiskControlNoticeView v) =>
                    {
                        v.Close();
                    });
            }
        }

        #endregion
    }
}
