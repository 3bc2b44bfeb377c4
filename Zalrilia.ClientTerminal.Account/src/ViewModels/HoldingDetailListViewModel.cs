/*
 * Backs a holdings list for the current trade account: it loads open orders, prices each one from
 * the exchange's goods quotes, tracks a selected holding and decides which close actions that
 * holding allows. Loading runs in background tasks started by RegisterMessage, RefreshCommand and
 * two messenger tokens, and results reach the UI through the dispatcher. Selecting a holding
 * broadcasts whether it can be acted on, and CheckClose, the can-execute test of
 * MarketCloseOrderCommand, recomputes IsLimitClose and IsCancelPL from the selection, account type
 * and trade mode. Actions are handed to other views by Messenger messages, except cancelling a
 * related stop order, which calls the order service directly.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Account;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Account.MessengerArgs;
using Zalrilia.ClientTerminal.Data.Model;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using System.Windows;
using System.Windows.Threading;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// Overrides the RegisterMessage, RefreshContent and OpenMenuCommand members of
    /// RegisterMessageBase; messenger handlers exist only after RegisterMessage has run.
    /// </summary>
    public class HoldingDetailListViewModel : RegisterMessageBase
    {
        OpenOrder _currentHoldingDetailItem;
        /// <summary>
        /// The selected holding, restored by UpdateOrders after each reload and read by every
        /// command and by CheckClose.
        /// </summary>
        public OpenOrder CurrentHoldingDetailItem
        {
            get { return _currentHoldingDetailItem; }
            set
            {
                // Set raises PropertyChanged only when the value differs, but the IsSelectOrder
                // message below is sent on every assignment, including one with the same holding.
                Set(() => CurrentHoldingDetailItem, ref _currentHoldingDetailItem, value);
                // False is broadcast for no selection, a holding without QuoteGoods, or a
                // contract-totals holding on an investment account; for example a MarketGoods
                // holding on a member account sends true.
                if (_currentHoldingDetailItem == null || _currentHoldingDetailItem.QuoteGoods == null)
                {
                    Messenger.Default.Send(false, MessengerTokens.IsSelectOrder);
                    return;
                }
                else if (_currentHoldingDetailItem.GoodsTradeMode == TradeModeType.ContractTotals && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestmentAccount)
                {
                    Messenger.Default.Send(false, MessengerTokens.IsSelectOrder);
                    return;
                }
                Messenger.Default.Send(true, MessengerTokens.IsSelectOrder);
            }
        }

        /// <summary>
        /// Replaced as a whole by each load through the HoldingReports setter rather than edited in
        /// place, so bindings see a new collection each time.
        /// </summary>
        ObservableCollection<OpenOrder> _holdingReports = new ObservableCollection<OpenOrder>();
        /// <summary>
        /// Comes in through the constructor and is used by PostCancelOrder.
        /// </summary>
        IOrderService _orderService;
        /// <summary>
        /// Resolved from SimpleIoc in the constructor, so IGoodsService and ISystemService must be
        /// registered before this view model is built.
        /// </summary>
        IGoodsService _goodsService;
        ISystemService _iSystemService;

        bool _isLimitClose;
        public bool IsLimitClose
        {
            get { return _isLimitClose; }
            set
            {
                Set(() => IsLimitClose, ref _isLimitClose, value);
                // On non-member accounts trading market-making goods, limit close and stop
                // cancellation are kept mutually exclusive. Setting IsLimitClose to true forces
                // IsCancelPL to false, and the reverse.
                if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.MemberAccount)
                {
                    if (CurrentHoldingDetailItem != null
                       && CurrentHoldingDetailItem.QuoteGoods != null
                       && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters != null
                       && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods
                       )
                    {
                        IsCancelPL = !_isLimitClose;
                    }
                }
            }
        }

        bool _isMarketClose;

        /// <summary>
        /// Computed on each read with no setter, so CheckClose raises PropertyChanged for it to
        /// make the view re-read it.
        /// </summary>
        public bool IsMarketClose
        {
            get
            {
                // For example a member-account holding with BidPattern 1 returns false, while the
                // same holding on an investment account returns true unless it is contract-totals.
                if (CurrentHoldingDetailItem == null 
                    || CurrentHoldingDetailItem.QuoteGoods == null 
                    || (CurrentHoldingDetailItem.BidPattern == 1 && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberAccount)
                    || (CurrentHoldingDetailItem.GoodsTradeMode == TradeModeType.ContractTotals && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestmentAccount)
                    )
                {
                    return false;
                }
                return true;
            }
        }

        bool _isCancelPL;

        /// <summary>
        /// Set by the view and forced by the IsLimitClose setter and by CheckClose.
        /// </summary>
        public bool IsCancelPL
        {
            get { return _isCancelPL; }
            set
            {
                Set(() => IsCancelPL, ref _isCancelPL, value);
            }
        }

        /// <summary>
        /// The private setter raises change notification for the new collection; it is called from
        /// background tasks in UpdateOrders, RefreshCommand and the ChangeTradeAccount handler.
        /// </summary>
        public ObservableCollection<OpenOrder> HoldingReports
        {
            get { return _holdingReports; }
            private set
            {
                _holdingReports = value;
                RaisePropertyChanged(() => HoldingReports);
            }
        }

        Visibility _totalProfitVisible;

        public Visibility TotalProfitVisible
        {
            get
            {
                // The getter reads ApplicationParameter.ShowTotalProfit on every call, so the
                // backing field only matters for raising change notification.
                return ApplicationParameter.ShowTotalProfit ? Visibility.Visible : Visibility.Collapsed;
            }
            set
            {
                Set(() => TotalProfitVisible, ref _totalProfitVisible, value);
            }
        }

        Visibility _deferredChargeVisibility;

        public Visibility DeferredChargeVisibility
        {
            get
            {
                // Visibility follows ApplicationParameter.DeferredCharge alone; the backing field
                // is used only to raise change notification.
                if (!ApplicationParameter.DeferredCharge) return Visibility.Collapsed;

                return Visibility.Visible;
            }
            set
            {
                Set(() => DeferredChargeVisibility, ref _deferredChargeVisibility, value);
            }
        }

        /// <summary>
        /// Sends the selected holding under CloseLimitCmdMessage, the same message
        /// SetStopProfitLossCommand sends; it has no can-execute test, so only the null guard stops
        /// it.
        /// </summary>
        public RelayCommand LimitCloseOrderCommand
        {
            get
            {
                // Each read of a command property builds a new RelayCommand instance.
                return new RelayCommand(() =>
                {
                    if (CurrentHoldingDetailItem == null)
                    {
                        return;
                    }
                    Messenger.Default.Send(CurrentHoldingDetailItem, MessengerTokens.CloseLimitCmdMessage);
                });
            }
        }

        public RelayCommand MarketCloseOrderCommand
        {
            get
            {
                // Sends the selected holding under ShowCloseOrderView, the token
                // DoubleClickCommand also uses.
                return new RelayCommand(() =>
                {
                    if (CurrentHoldingDetailItem == null)
                    {
                        return;
                    }
                    Messenger.Default.Send(CurrentHoldingDetailItem, MessengerTokens.ShowCloseOrderView);
                }, CheckClose);
            }
        }

        public override RelayCommand<RegisterMessageBase> OpenMenuCommand
        {
            get
            {
                // The holding list offers no context-menu action, so the parameter is ignored.
                return new RelayCommand<RegisterMessageBase>(holding => { });
            }
        }

        /// <summary>
        /// Returns the order permission of the current account, while setting IsLimitClose and
        /// IsCancelPL for the selected holding as a side effect.
        /// </summary>
        private bool CheckClose()
        {
            bool have = false;
            // Asked of the system service for TradeTreeMenu.Order; this value is returned unless
            // there is no selection.
            have = _iSystemService.CurrentAccountIsHavePower(TradeTreeMenu.Order, UserManager.CurrentTradeAccount);
            if (CurrentHoldingDetailItem != null)
            {
                // A market-making holding that already has a related stop order (RelateOrderID
                // above zero), or any market-making holding on a member account, cannot get
                // another limit close. Because the branches are checked in order, this one wins
                // over the contract-totals branches below.
                if ((CurrentHoldingDetailItem.RelateOrderID > 0 || UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberAccount)
                   && CurrentHoldingDetailItem.QuoteGoods != null
                   && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters != null
                   && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods
                   )
                {
                    // Example: a member account with a MarketGoods holding and RelateOrderID 0
                    // lands here; the IsLimitClose setter leaves IsCancelPL unchanged because the
                    // account is a member account.
                    IsLimitClose = false;
                }
                else if (CurrentHoldingDetailItem == null || CurrentHoldingDetailItem.QuoteGoods == null)
                {
                    IsLimitClose = false;
                }
                else if (CurrentHoldingDetailItem.GoodsTradeMode == TradeModeType.ContractTotals && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberAccount)
                {
                    // Contract-totals holdings on member accounts can always be limit-closed,
                    // regardless of the permission value.
                    IsLimitClose = true;
                }
                else if (CurrentHoldingDetailItem.GoodsTradeMode == TradeModeType.ContractTotals && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestmentAccount)
                {
                    IsLimitClose = false;
                }
                else
                {
                    // Example: an investment account, MarketGoods holding, RelateOrderID 0 and
                    // permission true sets IsLimitClose true, and the IsLimitClose setter then
                    // forces IsCancelPL to false.
                    IsLimitClose = have;
                }

                // Contract-totals goods never allow cancelling a stop, whichever branch above ran.
                if (CurrentHoldingDetailItem.QuoteGoods != null && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters != null && CurrentHoldingDetailItem.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.ContractTotals)
                {
                    IsCancelPL = false;
                }
            }
            else
            {
                // With nothing selected every action flag is cleared and the command is disabled.
                IsLimitClose = false;
                IsCancelPL = false;
                have = false;
            }
            RaisePropertyChanged(() => IsMarketClose);
            return have;
        }

        /// <summary>
        /// 双击平仓
        /// </summary>
        public RelayCommand<object> DoubleClickCommand
        {
            get
            {
                // The command parameter is ignored; the action works on CurrentHoldingDetailItem.
                return new RelayCommand<object>(order =>
                {
                    if (CurrentHoldingDetailItem == null || CurrentHoldingDetailItem.QuoteGoods == null)
                    {
                        return;
                    }
                    // BidPattern 0 opens the close view on any account type; any other BidPattern
                    // opens it only for accounts that are not investment accounts.
                    if (CurrentHoldingDetailItem.BidPattern == 0)
                    {
                        var markets = CacheManager.CacheMarketDetails;
                        if (markets != null && markets.Any())
                        {
                            // Only the first cached market is checked: a stock-index market or a
                            // contract-totals holding leaves the double click with no effect.
                            var market = markets.FirstOrDefault();
                            if (market.MarketType != MarketType.StockIndexType && _currentHoldingDetailItem.GoodsTradeMode != TradeModeType.ContractTotals)
                            {
                                Messenger.Default.Send(CurrentHoldingDetailItem, MessengerTokens.ShowCloseOrderView);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.InvestmentAccount)
                        {
                            var markets = CacheManager.CacheMarketDetails;
                            if (markets != null && markets.Any())
                            {
                                var market = markets.FirstOrDefault();
                                if (market.MarketType != MarketType.StockIndexType && _currentHoldingDetailItem.GoodsTradeMode != TradeModeType.ContractTotals)
                                {
                                    Messenger.Default.Send(CurrentHoldingDetailItem, MessengerTokens.ShowCloseOrderView);
                                }
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 平掉所有止赢盈止损损
        /// </summary>
        public RelayCommand CloseAllOrderCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The OK answer is the only case that goes on to read the selection.
                    MessageBoxResult mBoxResult = MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Models_MakesureClose, Zalrilia_Resource.Models_Tips, false);

                    if (mBoxResult.Equals(MessageBoxResult.OK))
                    {
                        OpenOrder selectedOrder = CurrentHoldingDetailItem;                        
                    }
                });
            }
        }

        /// <summary>
        ///设置止赢损
        /// </summary>
        public RelayCommand SetStopProfitLossCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentHoldingDetailItem == null)
                    {
                        return;
                    }
                    Messenger.Default.Send(CurrentHoldingDetailItem, MessengerTokens.CloseLimitCmdMessage);
                });
            }
        }

        /// <summary>
        /// 取消所选止赢止损单
        /// </summary>
        public RelayCommand CancelStopProfitLossCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentHoldingDetailItem == null)
                    {
                        return;
                    }
                    // IsBusy is set on the UI thread before the background cancel starts.
                    IsBusy = true;

                    // The related stop order's ID serves as both order number and entrust ID; all
                    // values are copied now, so a selection change during the request does not
                    // alter it.
                    var orderNumber = CurrentHoldingDetailItem.RelateOrderID;
                    var entrustId = CurrentHoldingDetailItem.RelateOrderID;
                    var lot = CurrentHoldingDetailItem.Lot;
                    var goodsCode = CurrentHoldingDetailItem.GoodsCode;
                    // The cancel result is reported through CancelOrderMsg; the second delegate
                    // given to TryStartNew also clears IsBusy.
                    Task.Factory.TryStartNew(() =>
                    {
                        var result = PostCancelOrder(orderNumber, entrustId, lot, goodsCode);
                        CancelOrderMsg(result, orderNumber);
                    }, () => { IsBusy = false; });
                });
            }
        }



        bool _isBusy;

        /// <summary>
        /// Set to true before background work and cleared when it ends, by UpdateOrders,
        /// CancelOrderMsg and the cancel command.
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

        /// <summary>
        /// Only the order service is injected; the other two services come from the SimpleIoc
        /// container.
        /// </summary>
        public HoldingDetailListViewModel(IOrderService orderService)
        {
            _orderService = orderService;
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _iSystemService = SimpleIoc.Default.GetInstance<ISystemService>();
        }


        /// <summary>
        /// 撤单消息提示
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="orderNumber"></param>
        private void CancelOrderMsg(int errorCode, long orderNumber)
        {
            // Called from a background task, so the message boxes, log write and messenger send
            // are queued onto the UI thread.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // An error code of 0 means success. In that case the cancel is logged and
                // OrderNoticeEvent is sent with the login code so the holdings are reloaded. Any other
                // code is shown through ErrorManager.
                if (errorCode == 0)
                {
                    MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Account_CancelSuccess, Zalrilia_Resource.Account_CancelTips, false);
                    LogManager.WriteCancelOrderLog(orderNumber);
                    Messenger.Default.Send(UserManager.CurrentTradeAccount.LoginCode, MessengerTokens.OrderNoticeEvent);
                }
                else
                {
                    ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.Account_CancelTips, false);
                }
            }));
            // Runs on the calling background thread, before the queued message box is shown.
            IsBusy = false;           
        }

        /// <summary>
        /// 刷新 极速行情界面折叠或放开后触发
        /// </summary>
        public override void RefreshContent()
        {
            // Executes a fresh RefreshCommand, which reloads holdings and prices without restoring
            // the selection or touching IsBusy, unlike UpdateOrders.
            RefreshCommand.Execute(null);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                return new RelayCommand(() =>
                {

                    Task.Factory.TryStartNew(() =>
                    {
                        try
                        {
                            // Loads for the current trade account with the same true argument
                            // UpdateOrders passes.
                            HoldingReports = UserManager.GetOpenOrders(UserManager.CurrentTradeAccount, true);
                            // Every goods quote of the account's exchange is applied to the
                            // matching holdings by goods code.
                            var allGoodsInfos = _goodsService.GetGoodsInfoListByExchangeId(UserManager.CurrentTradeAccount.ExchangeId);
                            if (allGoodsInfos != null && allGoodsInfos.Any())
                            {
                                foreach (var q in allGoodsInfos)
                                {
                                    //获取当前报价
                                    UpdateClosePriceFloatPL(q);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // A failure is rethrown on the UI thread, carrying only the original
                            // message, so it does not stay inside the task.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                throw new Exception(exception.Message);
                            }));
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Starts collapsed until RegisterMessage or an account change picks the account type.
        /// </summary>
        Visibility _memberVisibility = Visibility.Collapsed;

        /// <summary>
        /// 客户账户私人股票操盘列表可见性
        /// </summary>
        public Visibility MemberVisibility
        {
            get { return _memberVisibility; }
            set { Set(() => MemberVisibility, ref _memberVisibility, value); }
        }

        /// <summary>
        /// Holds default(Visibility), which is Visible, until RegisterMessage sets it.
        /// </summary>
        Visibility _investorVisibility;

        /// <summary>
        /// 总交易账户 股指合自营 股票一体化可见性
        /// </summary>
        public Visibility InvestorVisibility
        {
            get { return _investorVisibility; }
            set { Set(() => InvestorVisibility, ref _investorVisibility, value); }
        }

        public Visibility TotalInterestVisibility
        {
            get
            {
                // Interest totals are shown only for accounts whose IsSale flag is set.
                if (!UserManager.CurrentTradeAccount.IsSale)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility TotalWhExpenseVisibility
        {
            get
            {
                // Both IsSale and ApplicationParameter.ShowWhExpense must be true for the column
                // to show.
                if (!UserManager.CurrentTradeAccount.IsSale
                    || !ApplicationParameter.ShowWhExpense)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public override void RegisterMessage()
        {
            if (UserManager.CurrentTradeAccount != null)
            {
                // Only investment and member accounts switch the two lists; any other account type
                // keeps the previous visibilities.
                switch (UserManager.CurrentTradeAccount.AccountType)
                {
                    case ClientAccountType.InvestmentAccount:
                        InvestorVisibility = Visibility.Visible;
                        MemberVisibility = Visibility.Collapsed;
                        break;
                    case ClientAccountType.MemberAccount:
                        InvestorVisibility = Visibility.Collapsed;
                        MemberVisibility = Visibility.Visible;
                        break;
                }
            }
            // The first load also selects a holding, and runs even when the current account is
            // null, which it passes on to UpdateOrders.
            UpdateOrders(UserManager.CurrentTradeAccount);
            // An account change reloads holdings with false as the second argument and without
            // applying quotes or restoring the selection.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, e =>
            {
                Task.Factory.TryStartNew(() =>
                {
                    // The null check runs inside the task, so a null account simply ends the task.
                    if (e == null)
                    {
                        return;
                    }
                    switch (e.AccountType)
                    {
                        case ClientAccountType.InvestmentAccount:
                            InvestorVisibility = Visibility.Visible;
                            MemberVisibility = Visibility.Collapsed;
                            break;
                        case ClientAccountType.MemberAccount:
                            InvestorVisibility = Visibility.Collapsed;
                            MemberVisibility = Visibility.Visible;
                            break;
                    }
                    try
                    {
                        HoldingReports = UserManager.GetOpenOrders(e, false);
                    }
                    catch (Exception exception)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            throw new Exception(exception.Message);
                        }));
                    }
                });
            });

            // An order result reloads holdings for the account it carries and keeps the selection
            // as UpdateOrders does.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, UpdateOrders);
        }

        /// <summary>
        /// 更新持仓
        /// </summary>
        /// <param name="e"></param>
        private void UpdateOrders(TradeAccount e)
        {
            // Runs in a background task; every holding and quote update happens there, and only
            // selection changes go to the dispatcher.
            Task.Factory.TryStartNew(() =>
            {
                try
                {
                    IsBusy = true;
                    // The collection is loaded for the passed account, but quotes below are
                    // fetched for the exchange of UserManager.CurrentTradeAccount.
                    HoldingReports = UserManager.GetOpenOrders(e, true);
                    var allGoodsInfos = _goodsService.GetGoodsInfoListByExchangeId(UserManager.CurrentTradeAccount.ExchangeId);

                    if (allGoodsInfos != null && allGoodsInfos.Any())
                    {
                        foreach (var q in allGoodsInfos)
                        {
                            //获取当前报价
                            UpdateClosePriceFloatPL(q);
                        }
                    }

                    if (HoldingReports != null)
                    {
                        // Selection is restored on the UI thread because the setter sends
                        // messenger messages and drives command state.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (_currentHoldingDetailItem == null)
                                {
                                    CurrentHoldingDetailItem = HoldingReports.FirstOrDefault();
                                }
                                else
                                {
                                    // Holdings are matched by OrderNumber because the reload
                                    // yields new objects; for example a selected order 1001 that
                                    // is still open is reselected, while a closed one falls back
                                    // to the first row, or to null on an empty list, which sends
                                    // IsSelectOrder false.
                                    var obj = HoldingReports.FirstOrDefault(z => z.OrderNumber == _currentHoldingDetailItem.OrderNumber);
                                    if (obj == null)
                                    {
                                        CurrentHoldingDetailItem = HoldingReports.FirstOrDefault();
                                    }
                                    else
                                    {
                                        CurrentHoldingDetailItem = obj;
                                    }
                                }
                            }));
                    }
                    // Cleared right after the selection work is queued, not when it runs.
                    IsBusy = false;
                }
                catch (Exception exception)
                {
                    IsBusy = false;
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        throw new Exception(exception.Message);
                    }));
                }
            }, () =>
            {

            });
        }

        /// <summary>
        /// 发送平仓下单类型
        /// </summary>
        /// <param name="orderType"></param>
        private void SendCloseOrderMessage(OrderType orderType)
        {
            // Pairs the selected holding with the close order type in one CloseOrderArgs message
            // under ClickHoldingClose.
            Messenger.Default.Send(new CloseOrderArgs { OpenOrder = CurrentHoldingDetailItem, OrderType = orderType }, MessengerTokens.ClickHoldingClose);
        }

        #region 辅助方法
        /// <summary>
        /// 更新持仓的平仓价与浮动盈亏
        /// </summary>
        /// <param name="quoteGoods"></param>
        private void UpdateClosePriceFloatPL(QuoteGoods quoteGoods)
        {
            if (HoldingReports != null)
            {
                // Holdings are matched by goods code, so a quote with no open holding changes
                // nothing and a holding with no matching quote keeps its old prices.
                var orders = HoldingReports.Where(order => order.GoodsCode == quoteGoods.GoodsCode).ToList();
                foreach (var model in orders)
                {
                    // A holding without goods parameters is skipped, as in OrderService, so the
                    // remaining holdings are still updated.
                    if (model.QuoteGoods == null || model.QuoteGoods.GoodsParameters == null)
                        continue;
                    // A buy holding closes at the bid and a sell holding at the ask, with the
                    // other side kept as the contrary price; for example bid 10.2 and ask 10.4
                    // give a buy ClosePrice 10.2 and ContrayClosePrice 10.4.
                    if (model.OpenDirection == Direction.Buy)
                    {
                        model.ClosePrice = quoteGoods.BidPrice;
                        model.ContrayClosePrice = quoteGoods.AskPrice;
                    }
                    else
                    {
                        model.ClosePrice = quoteGoods.AskPrice;
                        model.ContrayClosePrice = quoteGoods.BidPrice;
                    }
                    // Contract-totals goods close at the current price instead, so in that example
                    // a current price of 10.3 makes ClosePrice 10.3 while ContrayClosePrice stays
                    // 10.4.
                    model.ClosePrice = model.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.ContractTotals ? quoteGoods.CurrentPrice : model.ClosePrice;
                    // Floating profit is recomputed from the prices just set, so it must follow
                    // the price assignments.
                    model.PLFloat = FloatPLExpressions.OrderDetailFloatPL(model);
                    if (ApplicationParameter.ShowTotalProfit)
                    {
                        // Total profit is computed only when ShowTotalProfit is on; otherwise it
                        // keeps its previous value.
                        model.TotalProfit = FloatPLExpressions.CalcOrderDetailSumPL(model);
                    }
                }
            }
        }

        /// <summary>
        /// 发送撤单指令
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <param name="entrustId"></param>
        /// <param name="lot">每笔手数</param>
        /// <returns></returns>
        private int PostCancelOrder(long orderNumber, long entrustId, decimal lot, string goodsCode)
        {
            int result = 0;
            var account = UserManager.CurrentTradeAccount;
            // Returns the service's result code unchanged; CancelOrderMsg treats 0 as success and
            // passes anything else to ErrorManager.
            result = _orderService.CancelOrder(account.LoginCode, account.TradeCode, orderNumber, entrustId, lot, goodsCode);

            return result;
        }

        /// <summary>
        /// 发送撤单指令
        /// </summary>
        /// <param name="openOrder"></param>
        /// <returns></returns>
        private int PostOrder(OpenOrder openOrder)
        {
            // Resolves the order service from SimpleIoc on each call instead of using the injected
            // field, and cancels the holding's related order by RelateOrderID.
            var _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            return _orderService.CancelOrder(UserManager.CurrentTradeAccount.LoginCode, UserManager.CurrentTradeAccount.TradeCode,
                openOrder.RelateOrderID, openOrder.RelateOrderID, openOrder.Lot, openOrder.GoodsCode);
        }
        #endregion
    }

}
