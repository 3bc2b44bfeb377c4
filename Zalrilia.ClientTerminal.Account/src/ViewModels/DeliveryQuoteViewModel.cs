/*
 * Queries delivery applications for the current trade account, filtered by delivery status and,
 * for history, by a date range, and exposes them newest first. The constructor resolves the
 * delivery service, picks current mode with status All and a range covering the last seven days of
 * server time, and runs the first query at once. QuetyCommand checks a custom range before calling
 * Select. Select fetches on a background task under IsBusy, and an order-completion message reruns
 * it. The status options offered depend on RadioNow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using GalaSoft.MvvmLight.Threading;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 提货查询ViewModel
    /// </summary>
    public class DeliveryQuoteViewModel : RegisterMessageBase
    {
        /// <summary>
        /// 忙碌状况
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 忙碌状况
        /// </summary>
        public bool IsBusy { get { return _isBusy; } set { Set(() => IsBusy, ref _isBusy, value); } }

        private bool _radioNow;

        /// <summary>
        /// Setting it raises a change for ClientDeliverAudits, so the view rebuilds the status
        /// options for the chosen mode.
        /// </summary>
        public bool RadioNow
        {
            get { return _radioNow; }
            set
            {
                Set(() => RadioNow, ref _radioNow, value);
                RaisePropertyChanged(() => ClientDeliverAudits);
            }
        }

        private bool _radioCustom;

        public bool RadioCustom { get { return _radioCustom; } set { Set(() => RadioCustom, ref _radioCustom, value); } }

        /// <summary>
        /// Both date setters drop the time of day, so start and end are each kept at midnight.
        /// </summary>
        private DateTime _startDateTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDateTime { get { return _startDateTime; } set { Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day)); } }
        private DateTime _endDateTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDateTime { get { return _endDateTime; } set { Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day)); } }

        /// <summary>
        /// Builds a new dictionary on each read. Current mode offers seven statuses, including
        /// unaudited, awaiting delivery and awaiting receipt; history offers only All, refused,
        /// received and cancelled.
        /// </summary>
        public Dictionary<DeliveryStatus, string> ClientDeliverAudits
        {
            get
            {
                if (RadioNow)
                {
                    return new Dictionary<DeliveryStatus, string>
                        {
                            { DeliveryStatus.All, Zalrilia_Resource.Models_Unlimited },
                            { DeliveryStatus.Noaudit, Zalrilia_Resource.Models_NoAudit },
                            { DeliveryStatus.Audit_ok, Zalrilia_Resource.Models_WaitingDeliver },
                            { DeliveryStatus.Deliver, Zalrilia_Resource.Models_WaitingReceive },
                            { DeliveryStatus.Audit_refuse, Zalrilia_Resource.Models_RefuseAudit },
                            { DeliveryStatus.Take, Zalrilia_Resource.Models_AlreadyReceive },
                             { DeliveryStatus.Cancle, Zalrilia_Resource.Models_Cancel }
                        };
                }
                return new Dictionary<DeliveryStatus, string>
                    {
                            { DeliveryStatus.All, Zalrilia_Resource.Models_Unlimited },
                            { DeliveryStatus.Audit_refuse, Zalrilia_Resource.Models_RefuseAudit },
                            { DeliveryStatus.Take, Zalrilia_Resource.Models_AlreadyReceive },
                             { DeliveryStatus.Cancle, Zalrilia_Resource.Models_Cancel }
                    };
            }
        }

        private DeliveryStatus _selectDeliverAudit;

        public DeliveryStatus SelectDeliverAudit { get { return _selectDeliverAudit; } set { Set(() => SelectDeliverAudit, ref _selectDeliverAudit, value); } }

        private ObservableCollection<DeliveryDetail> _deliveryDetailList;

        public ObservableCollection<DeliveryDetail> DeliveryDetailList { get { return _deliveryDetailList; } set { Set(() => DeliveryDetailList, ref _deliveryDetailList, value); } }
        /// <summary>
        /// 提货Service
        /// </summary>
        IDeliveryService _deliveryService;
        /// <summary>
        /// 构造
        /// </summary>
        public DeliveryQuoteViewModel()
        {
            // The service has to be resolved before the Select call at the end of the constructor
            // uses it.
            _deliveryService = SimpleIoc.Default.GetInstance<IDeliveryService>();
            SelectDeliverAudit = DeliveryStatus.All;
            // Goes through the setter, which also raises a change for ClientDeliverAudits.
            RadioNow = true;
            DateTime now = ApplicationParameter.ServerTimeNow;

            // Example: a server time on the 10th at 15:00 gives a start of the 3rd and an end of
            // the 10th, both at midnight.
            DateTime beginTime = now.Date.AddDays(-7);
            DateTime endTime = new DateTime(now.Year, now.Month, now.Day);
            StartDateTime = beginTime;
            EndDateTime = endTime;
            // The first load happens during construction, before RegisterMessage.
            Select();
        }

        public RelayCommand QuetyCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (RadioCustom)
                    {
                        // Only custom mode is checked; current mode goes straight to Select.
                        if (EndDateTime < StartDateTime)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Models_EndDateLessBegin, Zalrilia_Resource.Models_Tips, false);
                            return;
                        }

                        // Compares month numbers only and ignores days, giving a negative count
                        // when the end is later. A start in November and an end in March of the
                        // next year gives (-1)*12 + 11 - 3 = -4, which is rejected. A start on the
                        // 31st of one month and an end on the 1st three months later gives -3,
                        // which is accepted.
                        int month = (StartDateTime.Year - EndDateTime.Year) * 12 + StartDateTime.Month - EndDateTime.Month;
                        if (month < -3)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Models_CanNotGreatThan3Month, Zalrilia_Resource.Models_Tips, true);
                            return;
                        }
                    }
                    Select();
                });
            }
        }
        /// <summary>
        /// Works in either mode: the dates are always sent, and flag tells the service whether
        /// current mode applies.
        /// </summary>
        public void Select()
        {
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                var flag = false;
                if (RadioNow)
                {
                    flag = true;
                }
                // The status is sent as its integer value, with All included.
                var data = _deliveryService.QueryDeliveryApply(flag, (int)SelectDeliverAudit, StartDateTime, EndDateTime, UserManager.CurrentTradeAccount);
                // A non-empty result is copied into a new collection sorted by ApplyTime, newest
                // first. A null or empty one is assigned unchanged, so the list can become null.
                if (data != null && data.Any())
                {
                    DeliveryDetailList = new ObservableCollection<DeliveryDetail>(data.OrderByDescending(detail => detail.ApplyTime));
                }
                else
                {
                    DeliveryDetailList = data;
                }
            }, () =>
            {
                IsBusy = false;
            });
        }

        /// <summary>
        /// 消息注册
        /// </summary>
        public override void RegisterMessage()
        {
            // Only order-completion messages are handled. Each reruns Select, which starts its own
            // background task and queries the current account rather than the one in the message.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, (e) =>
            {
                Task.Factory.TryStartNew(() =>
                {
                    Select();
                });
            });
        }
    }
}
