/*
 * Loads the current trade account's completed orders into a bindable collection: either the
 * current set, or history over a date range chosen in custom mode. Toggling either radio property,
 * the refresh command, RefreshContent and the messenger notifications for an account change all
 * lead to QueryOrders. QueryOrders checks the range on the calling thread, then fetches on a
 * background task while IsBusy is raised. The date range lives in static fields, so every instance
 * shares it. An order-completion notification replaces the list only while current mode is
 * selected.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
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
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class CompleteOrderViewModel : RegisterMessageBase
    {
        /// <summary>
        /// 最大历史查询
        /// </summary>
        private const int historyMaxDays = 90;

        private bool _isBusy;

        public bool IsBusy { get { return _isBusy; } set { Set(() => IsBusy, ref _isBusy, value); } }

        private bool _radioNow = true;

        public bool RadioNow
        {
            get { return _radioNow; }
            set
            {
                Set(() => RadioNow, ref _radioNow, value);
                if (_radioNow)
                {
                    // The other backing field is cleared directly, without a change notification,
                    // so only this property raises PropertyChanged before the reload.
                    _radioCustom = false;
                    QueryOrders();
                }
            }
        }

        private bool _radioCustom;

        public bool RadioCustom
        {
            get { return _radioCustom; }
            set
            {
                Set(() => RadioCustom, ref _radioCustom, value);
                if (_radioCustom)
                {
                    _radioNow = false;
                    QueryOrders();
                }
            }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        private static DateTime _endDateTime = DateTime.Today.AddSeconds(-1);

        /// <summary>
        /// Backed by a static field that starts at yesterday 23:59:59. The setter keeps only the
        /// date and pins the time to 23:59:59, so the whole end day is included.
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set { Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59)); }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        private static DateTime _startDateTime = _endDateTime.Date.AddDays(1 - _endDateTime.Day);

        /// <summary>
        /// The static start field is initialised after the end field, in textual order, to the
        /// first day of the end date's month. If today is the 1st, end is the last day of the
        /// previous month and start is the 1st of that month. Swapping the two field declarations
        /// would make start derive from DateTime.MinValue. The setter pins the time to midnight.
        /// </summary>
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set { Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day, 0, 0, 0)); }
        }

        private ObservableCollection<CompleteOrder> _completeOrders = new ObservableCollection<CompleteOrder>();

        public ObservableCollection<CompleteOrder> CompleteOrders { get { return _completeOrders; } set { Set(() => CompleteOrders, ref _completeOrders, value); } }

        /// <summary>
        /// Returns false after showing a message when custom mode has a start after the end or a
        /// span over historyMaxDays; current mode always passes. It runs on the caller's thread, so
        /// any message box appears before background work starts.
        /// </summary>
        private bool validate()
        {
            if (RadioCustom)
            {
                //开始时间不能大于结束时间
                var startDate = StartDateTime;
                if (startDate.AddHours(-StartDateTime.Hour) > EndDateTime)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Models_EndDateLessBegin, Zalrilia_Resource.APP_Tips, false);
                    return false;
                }

                // End is at 23:59:59 and start at midnight, so 90 full calendar days measure 89.99
                // days and pass, while 91 days measure 90.99 and fail.
                if ((EndDateTime - StartDateTime).TotalDays > historyMaxDays)
                {
                    MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.QueryDaysMustblow, historyMaxDays), Zalrilia_Resource.APP_Tips, false);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 方法
        /// </summary>
        private void QueryOrders()
        {
            if (validate())
            {
                IsBusy = true;
                // The fetch runs off the UI thread; the second delegate, which clears IsBusy, is
                // handed to TryStartNew with it.
                Task.Factory.TryStartNew(() =>
                    {
                        try
                        {

                            if (RadioNow)
                            {
                                CompleteOrders = UserManager.GetComplateOrders(UserManager.CurrentTradeAccount, true);
                            }
                            else
                            {
                                // History comes from IOrderService, resolved from the container on
                                // each query, using the full-day bounds set by the date setters.
                                IOrderService _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
                                CompleteOrders = _orderService.GetHistoryHolderLogs(UserManager.CurrentTradeAccount, StartDateTime, EndDateTime);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing through the dispatcher raises the error on the UI thread,
                            // keeping only the original message.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => { throw new Exception(ex.Message); }));
                        }
                    }
                                  , () => { IsBusy = false; });
            }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                // A new command is built on every get, with no CanExecute check, so a refresh
                // during a load starts another load.
                return new RelayCommand(() =>
                                        {
                                            QueryOrders();
                                        });
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshContent()
        {
            RefreshCommand.Execute(null);
        }

        /// <summary>
        /// 消息
        /// </summary>
        public override void RegisterMessage()
        {
            // Loads once as soon as messages are registered.
            QueryOrders();

            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, (e) =>
            {
                // The account in the message is ignored; QueryOrders reads
                // UserManager.CurrentTradeAccount.
                QueryOrders();
            });

            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, (e) =>
            {
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // Fetched with false as the second argument, unlike QueryOrders, and
                        // fetched even in custom mode. It is applied only while RadioNow is set,
                        // so a history view is left intact. IsBusy is not raised here.
                        ObservableCollection<CompleteOrder> orders = UserManager.GetComplateOrders(e, false);
                        if (RadioNow)
                        {
                            CompleteOrders = orders;
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => { throw new Exception(ex.Message); }));
                    }
                });
            });
        }
    }
}
