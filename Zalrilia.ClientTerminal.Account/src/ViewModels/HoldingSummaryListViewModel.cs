/*
 * Keeps a list of holding summaries for the current trade account and keeps their floating profit
 * and loss, total profit and close price in step with live quotes. RegisterMessage loads the list
 * once and then subscribes to account-change, order-complete and real-time-quote messages. Loading
 * runs on a background task and replaces the whole collection, while quote updates change the
 * existing items in place. The close commands do not close positions themselves; they send the
 * selected summary through the messenger under a token for another view to handle. The selected
 * item decides whether the market-close and limit-close controls are visible.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// Overrides RegisterMessage and RefreshContent from its base class; these are its only entry
    /// points for loading data besides the commands.
    /// </summary>
    public class HoldingSummaryListViewModel : RegisterMessageBase
    {
        #region 初始化及属性

        private IOrderService _orderService;
        private IGoodsService _goodsService;
        private ISystemService _systemService;

        /// <summary>
        /// Only the order service is passed in. The goods and system services are taken from the
        /// SimpleIoc default container, so they must be registered there before this view model is
        /// built.
        /// </summary>
        public HoldingSummaryListViewModel(IOrderService orderService)
        {
            _orderService = orderService;
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _systemService = SimpleIoc.Default.GetInstance<ISystemService>();
        }
        /// <summary>
        /// 持仓汇总
        /// </summary>
        private ObservableCollection<HoldingSummary> _holdingSummaries = new ObservableCollection<HoldingSummary>();
        /// <summary>
        /// 持仓汇总
        /// </summary>
        public ObservableCollection<HoldingSummary> HoldingSummaries
        {
            get { return _holdingSummaries; }
            // Private because only UpdatePositions replaces the collection, and it does so from a
            // background task; raising the change makes bindings pick up the new instance.
            private set
            {
                _holdingSummaries = value;
                RaisePropertyChanged(() => HoldingSummaries);
            }
        }
        /// <summary>
        /// 当前选中的持仓汇总项
        /// </summary>
        private HoldingSummary _currentHoldingSummaryItem;
        /// <summary>
        /// 当前选中的持仓汇总项
        /// </summary>
        public HoldingSummary CurrentHoldingSummaryItem
        {
            get { return _currentHoldingSummaryItem; }
            set
            {
                // Set raises a change only when the value differs. The two visibility properties
                // are raised on every assignment because both are computed from the selected item.
                Set(() => CurrentHoldingSummaryItem, ref _currentHoldingSummaryItem, value);
                RaisePropertyChanged(() => IsMarketClose);
                RaisePropertyChanged(() => IsLimitClose);
            }
        }
        /// <summary>
        /// 是否显示总盈亏
        /// </summary>
        private Visibility _totalProfitVisible;
        /// <summary>
        /// 是否显示总盈亏
        /// </summary>
        public Visibility TotalProfitVisible
        {
            get
            {
                // The getter ignores the backing field and reads
                // ApplicationParameter.ShowTotalProfit on every call.
                if (ApplicationParameter.ShowTotalProfit)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            set
            {
                Set(() => TotalProfitVisible, ref _totalProfitVisible, value);
            }
        }
        /// <summary>
        /// 市价平仓
        /// </summary>
        public Visibility IsMarketClose
        {
            get
            {
                if (CurrentHoldingSummaryItem == null || CurrentHoldingSummaryItem.QuoteGoods == null)
                {
                    return Visibility.Collapsed;
                }
                // A BidPattern of exactly 1 hides market close; any other value shows it, provided
                // a quoted item is selected.
                if (CurrentHoldingSummaryItem.BidPattern == 1)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        /// <summary>
        /// 限价平仓
        /// </summary>
        public Visibility IsLimitClose
        {
            get
            {
                if (CurrentHoldingSummaryItem == null || CurrentHoldingSummaryItem.QuoteGoods == null)
                {
                    return Visibility.Collapsed;
                }
                // Limit close shows only for BidGoods trade mode, so for a quoted item it is
                // visible exactly when market close can still be shown or hidden by BidPattern
                // independently.
                if (CurrentHoldingSummaryItem.GoodsTradeMode == TradeModeType.BidGoods)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 保证金盘双击平仓
        /// </summary>
        public RelayCommand<Object> DoubleClickCommand
        {
            get
            {
                // Each read of the property builds a new command. The command parameter is ignored
                // and the selected item is used instead; it sends the same token as market close
                // but skips BidPattern and permission checks.
                return new RelayCommand<object>((order) =>
                {
                    if (CurrentHoldingSummaryItem == null || CurrentHoldingSummaryItem.QuoteGoods == null)
                    {
                        return;
                    }
                    Messenger.Default.Send<HoldingSummary>(CurrentHoldingSummaryItem, MessengerTokens.ShowCloseOrderView);
                });
            }
        }
        /// <summary>
        /// 限价平仓
        /// </summary>
        public RelayCommand LimitCloseOrderCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Unlike the double-click command, this does not require QuoteGoods on the
                    // selected item before sending.
                    if (CurrentHoldingSummaryItem == null)
                    {
                        return;
                    }
                    Messenger.Default.Send<HoldingSummary>(CurrentHoldingSummaryItem, MessengerTokens.CloseLimitCmdMessage);
                });
            }
        }
        /// <summary>
        /// 市价平仓
        /// </summary>
        public RelayCommand MarketCloseOrderCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentHoldingSummaryItem == null)
                    {
                        return;
                    }
                    Messenger.Default.Send<HoldingSummary>(CurrentHoldingSummaryItem, MessengerTokens.ShowCloseOrderView);
                }, () => CanMarketClose());
            }
        }
        /// <summary>
        /// 平仓全部持仓单
        /// </summary>
        public RelayCommand CloseAllOrderCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    MessageBoxHelper.ShowQuestion(Resources.Zalrilia_Resource.Models_MakesureClose, Resources.Zalrilia_Resource.Models_Tips, false);
                });
            }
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
                    // Runs on a background task and passes true as isupdate, unlike the
                    // message-driven loads, which pass false.
                    ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            UpdatePositions(UserManager.CurrentTradeAccount, true);
                        });
                });
            }
        }

        #endregion

        #region 刷新并更新

        /// <summary>
        /// 刷新内容
        /// </summary>
        public override void RefreshContent()
        {
            // Executing the command starts a task that in turn starts the loading task inside
            // UpdatePositions, so the method returns before any data is loaded.
            RefreshCommand.Execute(null);
        }
        /// <summary>
        /// 判断市价平仓是否可用
        /// </summary>
        /// <returns></returns>
        private bool CanMarketClose()
        {
            // The permission is queried even when nothing is selected; the selection check
            // afterwards turns the result into false in that case.
            bool result = _systemService.CurrentAccountIsHavePower(TradeTreeMenu.BondTrade, UserManager.CurrentTradeAccount);
            return CurrentHoldingSummaryItem != null ? result : false;
        }
        /// <summary>
        /// 注册消息
        /// </summary>
        public override void RegisterMessage()
        {
            // The first load happens before the handlers are subscribed. The handlers use the
            // one-argument overload, so message-driven reloads pass false as isupdate.
            UpdatePositions(UserManager.CurrentTradeAccount);
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, UpdatePositions);
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, UpdatePositions);
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote, quoteList =>
            {
                // A null or empty quote list is ignored and null entries are skipped, so
                // UpdateClosePriceFloatPL never gets a null quote from here.
                if (quoteList == null || !quoteList.Any())
                {
                    return;
                }
                foreach (QuoteGoods quote in quoteList)
                {
                    if (quote != null)
                    {
                        UpdateClosePriceFloatPL(quote);
                    }
                }
            });
        }
        //更新仓位
        private void UpdatePositions(TradeAccount account)
        {
            UpdatePositions(account, false);
        }
        //更新仓位
        private void UpdatePositions(TradeAccount account, bool isupdate)
        {
            ThreadExtensions.TryStartNew(Task.Factory, () =>
                {
                    try
                    {
                        // The setter runs on the background task. An existing selection is kept
                        // even if the new collection does not contain it; only a null selection is
                        // replaced by the first item, which stays null for an empty list.
                        HoldingSummaries = UserManager.GetHoldingSummaries(account, isupdate);
                        if (HoldingSummaries != null)
                        {
                            if (CurrentHoldingSummaryItem == null)
                            {
                                CurrentHoldingSummaryItem = HoldingSummaries.FirstOrDefault();
                            }
                        }
                        // Goods are looked up by the exchange of UserManager.CurrentTradeAccount,
                        // not the account argument, and each one goes through the same per-quote
                        // update as live quotes, so values are filled right after loading.
                        ObservableCollection<QuoteGoods> quoteGoodses = _goodsService.GetGoodsInfoListByExchangeId(UserManager.CurrentTradeAccount.ExchangeId);
                        if (quoteGoodses != null && quoteGoodses.Any())
                        {
                            foreach (QuoteGoods quote in quoteGoodses)
                            {
                                UpdateClosePriceFloatPL(quote);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // The error is re-raised on the UI dispatcher as a new Exception carrying
                        // only the message, so the original type and stack trace are not kept.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            throw new Exception(exception.Message);
                        }));
                    }

                });
        }
        /// <summary>
        /// 修改行情时更新参照价格浮动盈亏
        /// </summary>
        /// <param name="quoteGoods"></param>
        private void UpdateClosePriceFloatPL(QuoteGoods quoteGoods)
        {
            if (HoldingSummaries == null)
            {
                return;
            }
            //当前商品的持仓单
            IEnumerable<HoldingSummary> selectHoldingSummaries = HoldingSummaries.Where(order => order.GoodsCode == quoteGoods.GoodsCode);

            // Open orders come from UserManager's cache for the current account; without them no
            // non-bid summary can be updated, so the method stops.
            ObservableCollection<OpenOrder> openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
            if (openOrders == null)
            {
                return;
            }
            IEnumerable<OpenOrder> selectOpenOrders = openOrders.Where(order => order.GoodsCode == quoteGoods.GoodsCode);
            //从静态缓存更新当前账户下该商品的持仓单
            foreach (HoldingSummary holdingSummary in selectHoldingSummaries)
            {
                //相同商品，相同买卖方向的持仓单
                Direction holdingDirection = holdingSummary.OpenDirection;
                // Bid-mode summaries take their profit and loss from the order service, with Buy
                // mapped to 0 and any other direction to 1; total profit and close price are left
                // as they are.
                if (holdingSummary.GoodsTradeMode == TradeModeType.BidGoods)
                {
                    int direction = holdingDirection == Direction.Buy ? 0 : 1;
                    holdingSummary.PLFloat = _orderService.GetBidPLFloateSum(UserManager.CurrentTradeAccount, holdingSummary.GoodsCode, direction);
                    continue;
                }
                // Other summaries match open orders with the same goods code and direction. With
                // no match, the summary keeps its previous values.
                List<OpenOrder> openOrderList = selectOpenOrders.Where(hold => hold.OpenDirection == holdingDirection).ToList();
                if (!openOrderList.Any())
                {
                    continue;
                }
                //浮动盈亏
                holdingSummary.PLFloat = openOrderList.Sum(order => order.PLFloat);
                // PLFloat is the sum over the matched orders; for example two buy orders with 10
                // and -4 give 6. Total profit is summed the same way, but only when
                // ShowTotalProfit is on.
                if (ApplicationParameter.ShowTotalProfit)
                {
                    holdingSummary.TotalProfit = openOrderList.Sum(order => order.TotalProfit);
                }
                // The close price comes from the first matched order alone; prices on the other
                // orders are not compared.
                OpenOrder openOrder = openOrderList.FirstOrDefault();
                if (openOrder != null)
                {
                    holdingSummary.ClosePrice = openOrder.ClosePrice;
                }
            }
        }

        #endregion
    }
}
