/*
 * Backs a list view of announcements, warnings and messages for the current trade account. The
 * constructor seeds a date range covering the last 30 days of server time. The query command
 * checks that range and loads matching items on a background task, setting IsBusy around the work.
 * RegisterMessage loads the first list for bulletins or messages, then subscribes to messenger
 * notifications that reload the list for the trade account each notification carries.
 * MessageSource is the shared result list, and the show command hands it, with the selected item,
 * to a modal detail window.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Account.Views;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    ///  公告，消息
    /// </summary>
    public class MessageViewModel : RegisterMessageBase
    {
        #region 构造函数，属性

        /// <summary>
        /// The service is kept for the query command, and the range is built from server time
        /// rather than the local clock.
        /// </summary>
        public MessageViewModel(IAnnouncementService announcementService)
        {
            this._announcementService = announcementService;

            //重置日期范围
            DateTime now = ApplicationParameter.ServerTimeNow; ;          //运营服务器当前时间
            // A server time of 14:35 on day 31 of a month gives a start of midnight on day 1 of
            // that month.
            DateTime dateLMonth = now.Date.AddDays(-30);                //起始日期为30天前
            // This is the same value as now.Date, so neither end of the range carries a time of
            // day.
            DateTime dateToday = new DateTime(now.Year, now.Month, now.Day);                     //现在的时间
            StartDateTime = dateLMonth;
            EndDateTime = dateToday;
        }

        #region "界面参数"

        private IAnnouncementService _announcementService;

        private bool _isBusy;
        /// <summary>
        /// 查询读取状态，显示忙状态或暂停状态
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        private Announcement _selectedItemMessage;
        /// <summary>
        /// 当前选择项
        /// </summary>
        public Announcement SelectedItemMessage
        {
            get
            {
                return _selectedItemMessage;
            }
            set
            {
                Set(() => SelectedItemMessage, ref _selectedItemMessage, value);
            }
        }

        private DateTime _startDateTime;

        public DateTime StartDateTime
        {
            get
            {
                return _startDateTime;
            }
            set
            {
                // The time of day is dropped before storing, so 14:35 becomes midnight of the same
                // day and the query command compares whole dates.
                Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day));
            }
        }

        private DateTime _endDateTime;

        public DateTime EndDateTime
        {
            get
            {
                return _endDateTime;
            }
            set
            {
                Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day));
            }
        }

        /// <summary>
        /// Free-text filter, passed unchanged to the service query.
        /// </summary>
        private string _selectWhere;
        public string SelectWhere
        {
            get { return _selectWhere; }
            set { Set(() => SelectWhere, ref _selectWhere, value); }
        }

        private ObservableCollection<Announcement> _messageSource;
        /// <summary>
        /// 查询结果绑定列表
        /// </summary>
        public ObservableCollection<Announcement> MessageSource
        {
            get
            {
                return _messageSource;
            }
            // Each load replaces the whole list rather than editing it in place, so the list view
            // rebinds through the change notification.
            private set
            {
                _messageSource = value;
                RaisePropertyChanged(() => MessageSource);

            }
        }

        private MsgTypeEnum _msgTypeEnum;
        /// <summary>
        /// 查询类型 1公告 2预警 3消息
        /// </summary>
        public MsgTypeEnum MsgTypeEnum
        {
            get { return _msgTypeEnum; }
            // No change notification is raised. The value is read each time a query or reload
            // runs, and it picks which loader is used.
            set { _msgTypeEnum = value; }
        }

        #endregion

        #endregion

        #region 命令

        public RelayCommand ShowCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Without a selection the command does nothing.
                    if (SelectedItemMessage != null)
                    {
                        // The window is modal and owned by the main window, so it opens centred
                        // over it and blocks it until closed.
                        MessageInfoView mv = new MessageInfoView();          //查看详细内容
                        mv.Owner = Application.Current.MainWindow;
                        mv.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        MessageInfoViewModel model = new MessageInfoViewModel(); ;
                        mv.DataContext = model;
                        model.MsgTypeEnum = MsgTypeEnum;
                        model.MessageOrders = MessageSource;
                        model.CurrentAnnouncement = SelectedItemMessage;
                        mv.ShowDialog();
                    }
                });
            }
        }

        public RelayCommand QuetyCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Equal start and end dates pass, which allows a single-day query.
                    if (EndDateTime < StartDateTime)        //结束业务日期>=起始业务日期
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Models_EndDateLessBegin, Zalrilia_Resource.Models_Tips, true);
                        return;
                    }
                    // This is set before the background task starts, and the second delegate
                    // passed to TryStartNew is the one that clears it.
                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                          {
                              MessageSource = _announcementService.QueryClientBM(StartDateTime, EndDateTime, SelectWhere, MsgTypeEnum, UserManager.CurrentTradeAccount);   //消息，公告，预警查询
                              // The items just loaded are passed to UserManager.IsRead together
                              // with the current type.
                              UserManager.IsRead(MsgTypeEnum, MessageSource);
                          }, () =>
                          {
                              IsBusy = false;
                          });
                });
            }
        }

        #endregion


        #region 方法

        #region 任何消息通知

        /// <summary>
        /// Only Bulletin and MSG trigger a load here, and for any other type MessageSource stays as
        /// it was. The first load uses the current trade account with false as the last argument,
        /// while both handlers below use the account from the notification with true.
        /// </summary>
        public override void RegisterMessage()
        {
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {

                if (MsgTypeEnum == MsgTypeEnum.Bulletin)
                {
                    MessageSource = UserManager.GetMessageAnnouncementOrders(UserManager.CurrentTradeAccount, false);
                }
                if (MsgTypeEnum == MsgTypeEnum.MSG)
                {
                    MessageSource = UserManager.GetMessageNoticeOrders(UserManager.CurrentTradeAccount, false);
                }
            }, () =>
            {
                IsBusy = false;
            });

            // Both subscriptions are keyed on this instance and run the same reload. They differ
            // only in the token that fires them.
            Messenger.Default.Register<TradeAccount>(this,
              MessengerTokens.MessageTradeAccountConfirm,
              (e) =>
              {
                  Task.Factory.TryStartNew(() =>
                  {
                      Task.Factory.TryStartNew(() =>
                      {
                          if (MsgTypeEnum == MsgTypeEnum.Bulletin)
                          {
                              MessageSource = UserManager.GetMessageAnnouncementOrders(e, true);
                          }
                          if (MsgTypeEnum == MsgTypeEnum.MSG)
                          {
                              MessageSource = UserManager.GetMessageNoticeOrders(e, true);
                          }
                      }, () =>
                      {
                          IsBusy = false;
                      });
                  });
              });

            // Fires when the user switches trade account, and the list is rebuilt for the account
            // received in e.
            Messenger.Default.Register<TradeAccount>(this,
              MessengerTokens.ChangeTradeAccount,
              (e) =>      //监听切换交易账户消息
              {
                  Task.Factory.TryStartNew(() =>
                  {
                      Task.Factory.TryStartNew(() =>
                      {
                          if (MsgTypeEnum == MsgTypeEnum.Bulletin)
                          {
                              MessageSource = UserManager.GetMessageAnnouncementOrders(e, true);
                          }
                          if (MsgTypeEnum == MsgTypeEnum.MSG)
                          {
                              MessageSource = UserManager.GetMessageNoticeOrders(e, true);
                          }
                      }, () =>
                      {
                          IsBusy = false;
                      });
                  });
              });
        }

        #endregion

        #endregion
    }
}
