/*
 * Backs a limit-order list that switches between current pending orders and a date-bounded
 * history. It lets the user cancel one order or every cancellable order, or open the
 * stop-profit/stop-loss editor for the selected order. Mode switches through RadioNow or
 * RadioCustom, refreshes, trade-account change messages and registration all lead to UpdateOrders,
 * which loads on a background task and replaces LimitOrders. Cancels go through PostCancelOrder on
 * a worker task, and their results return to the UI thread through the dispatcher. The constructor
 * loads nothing; the first load comes from RegisterMessage, a mode change or a refresh.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using System.Windows;
using Zalrilia.WPF.Controls.Windows;
using System.Threading;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Diagnostics.Contracts;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 限价委托单
    /// </summary>
    public class LimitOrderListViewModel : RegisterMessageBase
    {
        /// <summary>
        /// Upper bound, in days, on the span validate accepts for a history query; it is compared
        /// with the fractional TotalDays between StartDateTime and EndDateTime.
        /// </summary>
        private const int historyMaxDays = 90;
        /// <summary>
        /// 构造函数
        /// 说明：委托，即限价委托单。当什么价位才下单，下单后在服务器端挂单。
        /// </summary>
        /// <param name="orderService">委托，即订单Service</param>
        public LimitOrderListViewModel(IOrderService orderService)
        {
            _orderService = orderService;
        }

        /// <summary>
        /// Used only by PostCancelOrder; the history branch of UpdateOrders resolves its own
        /// IOrderService from SimpleIoc.
        /// </summary>
        private IOrderService _orderService;

        /// <summary>
        /// Starts true, so the view opens in current-order mode; because the field is set directly,
        /// the setter's reload does not run at construction.
        /// </summary>
        private bool _radioNow = true;
        /// <summary>
        /// 当前委托
        /// </summary>
        public bool RadioNow
        {
            get
            {
                return _radioNow;
            }
            set
            {
                Set(() => RadioNow, ref _radioNow, value);
                // Each assignment of true clears RadioCustom, whose setter then does nothing
                // because the new value is false, so only one reload runs per switch.
                if (_radioNow)
                {
                    RadioCustom = false;
                    UpdateOrders(UserManager.CurrentTradeAccount);
                }
            }
        }

        private bool _radioCustom;
        /// <summary>
        /// 历史委托
        /// </summary>
        public bool RadioCustom
        {
            get
            {
                return _radioCustom;
            }
            set
            {
                Set(() => RadioCustom, ref _radioCustom, value);
                // Mirrors RadioNow: clearing RadioNow here triggers no reload, and UpdateOrders
                // then sees _radioNow false and takes the history branch.
                if (_radioCustom)
                {
                    RadioNow = false;
                    UpdateOrders(UserManager.CurrentTradeAccount);
                }
            }
        }

        /// <summary>
        /// Static, so the chosen date range is shared by every instance and kept across view
        /// reloads. Starts at 23:59:59 yesterday.
        /// </summary>
        private static DateTime _endDateTime = DateTime.Today.AddSeconds(-1);
        /// <summary>
        /// 截止日期
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            // Any chosen day is moved to 23:59:59, so the whole end day is inside the query.
            set { Set(() => EndDateTime, ref _endDateTime, new DateTime(value.Year, value.Month, value.Day, 23, 59, 59)); }
        }

        /// <summary>
        /// Static initializers run in text order, so _endDateTime is already set; subtracting Day-1
        /// days gives the first of that month at midnight. If yesterday was the 14th, the start is
        /// the 1st of the same month; if today is the 1st, both values fall in the previous month.
        /// </summary>
        private static DateTime _startDateTime = _endDateTime.Date.AddDays(1 - _endDateTime.Day);
        /// <summary>
        ///起始日期
        /// </summary>
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            // Normalized to midnight so the whole start day is included.
            set { Set(() => StartDateTime, ref _startDateTime, new DateTime(value.Year, value.Month, value.Day, 0, 0, 0)); }
        }

        private ObservableCollection<LimitOrder> _limitOrders = new ObservableCollection<LimitOrder>();

        /// <summary>
        /// 挂单列表
        /// </summary>
        public ObservableCollection<LimitOrder> LimitOrders
        {
            get { return _limitOrders; }
            // Only UpdateOrders and the completed-order handler replace the whole collection; a
            // successful single cancel removes the item from the existing collection instead.
            private set { _limitOrders = value; RaisePropertyChanged(() => LimitOrders); }
        }

        private LimitOrder _currentLimitOrder;

        /// <summary>
        /// 当前选择的挂单
        /// </summary>
        public LimitOrder CurrentLimitOrder
        {
            get { return _currentLimitOrder; }
            set
            {
                Set(() => CurrentLimitOrder, ref _currentLimitOrder, value);
                // A null selection leaves IsCanCancle and the broadcast untouched, so the last
                // non-null order's state stays in effect.
                if (_currentLimitOrder != null)
                {
                    IsCanCancle = _currentLimitOrder.IsCanCancle;

                    // Tells listeners outside this view model whether the selected order can be
                    // cancelled.
                    Messenger.Default.Send<bool>(IsCanCancle, MessengerTokens.CanExecuteCancleOrder);
                }
            }
        }

        private bool _isCanCancle;

        /// <summary>
        /// 是否可以撤单
        /// </summary>
        public bool IsCanCancle
        {
            get { return _isCanCancle; }
            set { Set(() => IsCanCancle, ref _isCanCancle, value); }
        }

        private bool _isBusy;
        /// <summary>
        /// 是否正在刷新
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        public RelayCommand CancelHoldingCammand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentLimitOrder == null) return;
                    // Order fields are copied before the task starts, so the worker cancels this
                    // order even if the selection changes meanwhile.
                    long orderNumber = CurrentLimitOrder.OrderNumber;
                    MessageBoxResult dr = MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Models_MakesureCancel + orderNumber + Zalrilia_Resource.Models_Bill, Zalrilia_Resource.Models_CancelBillTips);
                    if (dr == MessageBoxResult.Yes)
                    {
                        IsBusy = true;
                        long entrustId = CurrentLimitOrder.EntrustId;
                        decimal lot = CurrentLimitOrder.Lot;
                        string goodsCode = CurrentLimitOrder.GoodsCode;
                        Task.Factory.TryStartNew(() =>
                        {
                            try
                            {
                                int errorCode = PostCancelOrder(orderNumber, entrustId, lot, goodsCode);
                                // Posts the result to the UI thread, where CancelOrderMsg updates
                                // the list and shows the outcome; a zero code means success.
                                Application.Current.Dispatcher.BeginInvoke(new CancelOrderDelegate(CancelOrderMsg), errorCode, orderNumber);
                            }
                            catch (Exception ex)
                            {
                                // Rethrowing inside a dispatcher callback raises the worker's
                                // exception on the UI thread rather than inside the task.
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    throw ex;
                                }));
                            }
                            finally
                            {
                                IsBusy = false;
                            }
                        });
                    }

                }, () =>
                {
                    // Enabled only in current-order mode with an order selected.
                    return CanCancelOrderDetial();
                });
            }

        }
        /// <summary>
        /// Signature used to pass CancelOrderMsg and its two arguments to Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void CancelOrderDelegate(int errorCode, long orderNumber);
        private void CancelOrderMsg(int errorCode, long orderNumber)
        {
            if (errorCode == 0)                                          //撤单成功
            {
                //删除挂单
                LimitOrder cancelledOrder = LimitOrders.FirstOrDefault(z => z.OrderNumber == orderNumber);
                // The order is found by number; if a reload has already dropped it, removal is
                // skipped without error.
                if (cancelledOrder != null)
                    LimitOrders.Remove(cancelledOrder);
                Thread.Sleep(2000);
                //将委托单 写入 到挂单 成交数据 库
                LogManager.WriteCancelOrderLog(orderNumber);
                MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Models_CancelBillEntrustSuccess, Zalrilia_Resource.Models_CancelBillTips);
                // Broadcasts the account's login code on the order-notice token.
                Messenger.Default.Send<string>(UserManager.CurrentTradeAccount.LoginCode, MessengerTokens.OrderNoticeEvent);
            }
            else
            {
                //这是错误码
                ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.Models_CancelBillTips);
            }
            // Busy is cleared after either outcome.
            IsBusy = false;
        }

        /// <summary>
        /// 是否可以继续撤单 
        /// 当前委托，且当前委托列表选定
        /// </summary>
        /// <returns></returns>
        private bool CanCancelOrderDetial()
        {
            if ((RadioNow) && (null != _currentLimitOrder))
                return true;
            return false;
        }

        /// <summary>
        /// 是否可以盈亏
        /// 当前委托，且当前委托列表选定,且为手轮交易，非交易商
        /// </summary>
        /// <returns></returns>
        private bool CanAlterProfitLoss()
        {
            bool isCanAlterProfitLoss = false;

            if (RadioNow)
            {
                // The && chain short-circuits in this order, so each null check guards the member
                // access after it; only Alternation orders whose goods are not in
                // AggregatorOrExchange mode qualify.
                isCanAlterProfitLoss = ((null != _currentLimitOrder)
                                            &&
                                        (OrderEnum.Alternation == _currentLimitOrder.OrderEnum)
                                            &&
                                        (null != _currentLimitOrder.QuoteGoods)
                                            &&
                                        (null != _currentLimitOrder.QuoteGoods.GoodsParameters)
                                            &&
                                        (TradeModeType.AggregatorOrExchange != _currentLimitOrder.QuoteGoods.GoodsParameters.TradeMode)
                                    );
            }

            return isCanAlterProfitLoss;
        }

        /// <summary>
        /// 一键全平命令，限当前委托时生效
        /// </summary>
        public RelayCommand CancelAllHoldingCammand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    MessageBoxResult dr = MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Models_MakesureOnekeyAllCancel, Zalrilia_Resource.Models_Tips);
                    // Declining the prompt, or having no list, ends the command without sending
                    // any request.
                    if (dr != MessageBoxResult.Yes || LimitOrders == null)
                        return;
                    // Each cancellable order is cancelled in turn; the first failure is shown and stops the rest.
                    List<LimitOrder> orders = LimitOrders.Where(z => z.IsCanCancle).ToList();
                    Task.Factory.TryStartNew(() =>
                    {
                        foreach (LimitOrder order in orders)
                        {
                            int errorCode = PostCancelOrder(order.OrderNumber, order.EntrustId, order.Lot, order.GoodsCode);
                            if (errorCode != 0)
                            {
                                Application.Current.Dispatcher.BeginInvoke(new Action(() => ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.Models_CancelBillTips)));
                                break;
                            }
                        }
                        // Runs whether the loop finished or stopped early, and is followed by a
                        // reload with isUpdated true.
                        Messenger.Default.Send<string>(UserManager.CurrentTradeAccount.LoginCode, MessengerTokens.OrderNoticeEvent);
                        UpdateOrders(UserManager.CurrentTradeAccount, true);
                    });
                });
            }

        }

        /// <summary>
        /// 设置止盈止损
        /// </summary>
        public RelayCommand SetStopProfitLossCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentLimitOrder == null)
                        return;

                    // Open positions come from the cache; when the cache is null or empty, nothing
                    // is sent.
                    ObservableCollection<OpenOrder> dataSource = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                    if ((dataSource != null) && dataSource.Any())
                    {
                        // Links the selected order to a position through RelateOrderID; when
                        // nothing matches, FirstOrDefault yields null and that null is still sent.
                        OpenOrder holder = dataSource.FirstOrDefault(t => t.RelateOrderID == CurrentLimitOrder.OrderNumber);
                        // announce with the input order
                        Messenger.Default.Send<OpenOrder>(holder, MessengerTokens.SetProfitStopLossModel);
                    }
                }, () =>
                {
                    return CanAlterProfitLoss();
                });
            }
        }

        /// <summary>
        /// 刷新命令
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // In current mode validate always passes; in history mode a bad range shows a
                    // message and skips the reload.
                    if (validate())
                    {
                        // Passes isUpdated true on to UserManager.GetLimitOrders, while the
                        // reloads from the radio setters use the default false.
                        UpdateOrders(Infrastructure.Utilities.UserManager.CurrentTradeAccount, true);
                    }

                });
            }
        }

        private bool validate()
        {
            if (RadioCustom)
            {
                // StartDateTime is kept at midnight by its setter and initializer, so this
                // compares the start day against the end and rejects a start after the end.
                if (StartDateTime.AddHours(-StartDateTime.Hour) > EndDateTime)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Models_EndDateLessBegin, Zalrilia_Resource.APP_Tips);
                    return false;
                }

                // Example: a start at midnight and an end 89 days later at 23:59:59 span about
                // 89.99 days and pass; one more day gives about 90.99 and is rejected, so at most
                // 90 calendar days are allowed.
                if ((EndDateTime - StartDateTime).TotalDays > historyMaxDays)
                {
                    MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.QueryDaysMustblow, historyMaxDays), Zalrilia_Resource.APP_Tips);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 向服务器请求撤单
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <param name="entrustId"></param>
        /// <param name="lot"></param>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        public int PostCancelOrder(long orderNumber, long entrustId, decimal lot, string goodsCode)
        {
            int returnErrorCode = 0;
            TradeAccount tradeAccount = UserManager.CurrentTradeAccount;
            // Without a logged-in trade account, the service is not called and the logged-out code
            // is returned; callers handle it like any other non-zero code.
            if (null == tradeAccount)
                return ExceptionManager.AccountLoginOutErrorCode;
            returnErrorCode = _orderService.CancelOrder(tradeAccount.LoginCode, tradeAccount.TradeCode, orderNumber, entrustId, lot, goodsCode);
            return returnErrorCode;
        }
        /// <summary>
        /// 获取当前委托列表
        /// </summary>
        /// <param name="traeAccount"></param>
        private void UpdateOrders(TradeAccount traeAccount, bool isUpdated = false)
        {
            // Set before the task starts; the second delegate given to TryStartNew clears it.
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // The field is read when the task runs, so the mode chosen at that moment decides
                // the source.
                if (_radioNow)
                {
                    LimitOrders = UserManager.GetLimitOrders(traeAccount, isUpdated);

                    if (LimitOrders != null)
                    {
                        // Selection is restored on the UI thread by order number, because the
                        // reload supplies new objects; if the old order is gone, or nothing was
                        // selected, the first order is chosen, which is null for an empty list.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => 
                        {
                            if (_currentLimitOrder != null)
                            {
                                var holder = LimitOrders.FirstOrDefault(z => z.OrderNumber == _currentLimitOrder.OrderNumber);
                                if (holder != null)
                                    CurrentLimitOrder = holder;
                                else
                                    CurrentLimitOrder = LimitOrders.FirstOrDefault();
                            }
                            else
                                CurrentLimitOrder = LimitOrders.FirstOrDefault();
                        }));
                    }
                }
                //获取日期内历史委托
                else
                {
                    // History uses UserManager.CurrentTradeAccount instead of traeAccount, ignores
                    // isUpdated and does not restore the selection.
                    var orderservice = SimpleIoc.Default.GetInstance<IOrderService>();
                    LimitOrders = orderservice.GetHistoryOrderDetails(UserManager.CurrentTradeAccount, StartDateTime, EndDateTime);
                }
            }, () =>
                {
                    IsBusy = false;
                });
        }


        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshContent()
        {
            //挂单产生不及时，需要调用后台更新挂单
            RefreshCommand.Execute(null);
        }


        public override void RegisterMessage()
        {
            // Enables the external cancel command, then does the first load for the current
            // account.
            Messenger.Default.Send<bool>(true, MessengerTokens.CanExecuteCancleOrder);
            UpdateOrders(UserManager.CurrentTradeAccount);
            /*交易账户登陆后，发送改消息，触发此处的代码*/
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, e =>
            {
                // Reloads for the announced account in whichever mode is chosen.
                UpdateOrders(e);
            });

            // On order completion the list is fetched in the background and applied only in
            // current-order mode; the selection is left as it is.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, (e =>
            {
                Task.Factory.TryStartNew(() => 
                {
                    ObservableCollection<LimitOrder> dataSource = UserManager.GetLimitOrders(e);
                    if (RadioNow)
                        LimitOrders = dataSource;
                });
            }));
        }

        public override void UnRegisterMessage()
        {
            // Disables the external cancel command while this view is not registered.
            Messenger.Default.Send<bool>(false, MessengerTokens.CanExecuteCancleOrder);
        }

    }
}
