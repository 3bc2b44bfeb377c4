using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;
using Application = System.Windows.Application;
using Zalrilia_Resource = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource;

namespace Zalrilia.ClientTerminal.Trade.ViewModels
{
    /// <summary>
    /// The view model sends its change notifications through MvvmLight's Set and
    /// RaisePropertyChanged. Many setters cascade into other setters, so the order of assignments
    /// in the constructors and in SetMarketOrBid decides the final values of Lot, MaxLot,
    /// ExecutePrice and CurrentOrderType.
    /// </summary>
    public class CloseOrderViewModel : ViewModelBase
    {
        #region 字段

        /// <summary>
        /// Only the holding-summary constructor sets this true. TradeCloseModeChange reads it with
        /// HoldingSummary to take AvailQty straight from the summary for bid goods instead of
        /// searching the cached summaries.
        /// </summary>
        public bool IsHoldingSummary { get; set; }
        public HoldingSummary HoldingSummary { get; set; }
        /// <summary>
        /// InValid is the only entry OrderModes offers. PostOrder copies this value into the order
        /// only for bid goods and sends a cast -1 otherwise.
        /// </summary>
        private OrderMode _orderMode = OrderMode.InValid;
        /// <summary>
        /// Starts at 5 and keeps that value unless GetGoodsPips replaces it for market-making
        /// goods. PostOrder sends it as AllowTradeSub, truncated to int on the market path.
        /// </summary>
        private decimal _pips = 5;
        private Visibility _isTimeVisibility = Visibility.Collapsed;
        /// <summary>
        /// Starts at 10 and is overwritten with the ref output of the market-goods query in
        /// GetGoodsPips.
        /// </summary>
        private decimal _incrementPips = 10;
        /// <summary>
        /// The IsBidMarket setter picks one of these two heights every time it runs, so
        /// _windowHeight keeps its initial 510 only until the first goods is applied.
        /// </summary>
        const int c_bidWindowHeight = 500;
        const int c_makeMarketHeight = 460;
        private bool _isAllowPips = true;
        /// <summary>
        /// Read once per instance. For bid goods whose BidPattern is not 1, a value of 0 shows the
        /// buy/sell buttons and 1 hides them. Any other value leaves the previous visibility
        /// unchanged.
        /// </summary>
        private readonly int BidMarketHideType = ApplicationParameter.BidMarketHideType;
        /// <summary>
        /// Each constructor sets this before CurrentGoods is assigned, because SetMarketOrBid reads
        /// it to choose ReverseClose or PriceClose on bid goods and MakeMarket or
        /// StopLossProfitClose on market-making goods.
        /// </summary>
        private bool _isInitMarket = true;//初始化标志是市价还是竞价
        private ExpirationType _currentExpirationType;//长效类型
        private IOrderService _orderService;//委托下单接口
        private QuoteGoods _currentGoods;//品种
        private OrderType _currentOrderType;//委托类型
        private decimal _executePrice;//成交价格
        private bool _executePriceGotFocus;
        private bool _isValidated;
        private Visibility _limitOrderGridVisibility;
        private Visibility _marketOrderGridVisibility;
        private OpenOrder _openOrder;//平仓时的持仓订单对象
        /// <summary>
        /// GetLimitOrderListNum replaces the whole collection with a fresh copy from UserManager on
        /// each call.
        /// </summary>
        private ObservableCollection<LimitOrder> _limitOrders = new ObservableCollection<LimitOrder>();//挂单的盘口数据
        private bool canProfitCharChange;
        private bool canLossCharChange;
        /// <summary>
        /// Upper bound that LotVailedString checks Lot against. The OpenOrder setter,
        /// DirectionChange, TradeCloseModeChange, SetMakeMarketPropety and SetInitDatas all
        /// recompute it, and each of them then sets Lot equal to it, so the default is always to
        /// close the full quantity.
        /// </summary>
        private decimal _maxLot;//最大平仓量
        private List<QuoteGoods> _closeGoodses = new List<QuoteGoods>();//持仓品种
        private decimal _minPips;
        private decimal _marketPrice;
        /// <summary>
        /// PostOrder sends the opposite side: a held Sell produces a Buy order and a held Buy
        /// produces a Sell order.
        /// </summary>
        private Direction _openDirection;//平仓方向  如果是平多则是BUY,如果平空则是SELL
        private bool _isAllowEnsturt;
        private IGoodsService _goodsService;
        private bool _isOrderTypeEnable;

        private decimal _entructPriceRange;//平仓范围
        private bool _isExpiration = true;

        private bool _isLotEnable = true;
        private string _busyTips;
        /// <summary>
        /// Lot must be an exact multiple of this step. For example, 1.25 % 0.01 is 0 and passes,
        /// while 1.255 leaves a remainder and is rejected with the two-decimal message.
        /// </summary>
        const decimal c_LotBit = (decimal)0.01;

        private decimal _stopLoss;
        private decimal _stopProfit;

        private bool _stopLossChecked;
        private bool _stopProfitChecked;
        private double _windowHeight = 510;
        private decimal _openLot;
        private decimal _quotePrice;
        /// <summary>
        /// The CurrentOrderType setter switches this between 8 for the market grid and 6 for the
        /// limit grid.
        /// </summary>
        private int _countRow = 8;
        private decimal _lot;
        private Visibility _marketVisibility;
        private bool _isBusy;
        private bool _tradeCloseModeIsEnable = true;
        decimal _minLot;
        /// <summary>
        /// Seconds left on the submit countdown. InitTimer sets it from
        /// ApplicationParameter.ServerTimeOut and each timer tick lowers it by one.
        /// </summary>
        private int _countTime;
        private bool _isAllowOpen;
        private Visibility _bidRadioButtonVisibility;
        private TradeCloseMode _tradeCloseMode;
        private Dictionary<TradeCloseMode, string> _tradeCloseModes;
        private string _title = Zalrilia_Resource.ClosePage_Title;
        private Visibility _upPriceVisibility;
        private Visibility _fallPriceVisibility;
        private bool _reverseOpenChecked;
        private Visibility _bidVisibility = Visibility.Collapsed;
        private bool _isBidMarket;
        private bool _isGoodsEnable;
        private bool _isDirectionEnable;
        private const decimal _memberPips = 30;//成交席位价差
        private double _priceMinUnit;
        private List<Commission> _bidCommissions;
        private List<Commission> _askCommissions;
        private Thickness _sellRadioButtonMargin = new Thickness(20, 0, 0, 0);
        /// <summary>
        /// A new timer is created for each submission by InitTimer and is stopped and closed in the
        /// finally block of OKCommand's task.
        /// </summary>
        private Timer _timer;
        private bool _isReverseVisible = true;
        /// <summary>
        /// Backs ClosedCommand's CanExecute. It is false from InitTimer to DisposeTimer, so the
        /// dialog cannot be closed while an order is in flight.
        /// </summary>
        private bool _canClose = true;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="holdingSummary"></param>
        /// <param name="orderType"></param>
        public CloseOrderViewModel(HoldingSummary holdingSummary, OrderType orderType = OrderType.MakeMarket)
        {
            // Holding-summary entry point. The goods list holds only the summary's goods, and the
            // reverse-open option is hidden.
            IsHoldingSummary = true;
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            IsReverseVisible = false;
            HoldingSummary = holdingSummary;
            // The requested type is stored before CurrentGoods is set. _isInitMarket then records
            // whether a market close was asked for, and SetMarketOrBid turns that into the
            // concrete type for the goods' trade mode.
            CurrentOrderType = orderType;
            _isInitMarket = orderType == OrderType.MakeMarket;
            // Uses the goods object the summary carries. If it has none, the goods is looked up by
            // code through IGoodsService.
            if (holdingSummary != null && holdingSummary.QuoteGoods != null)
            {
                CloseGoodses.Add(holdingSummary.QuoteGoods);
                CurrentGoods = holdingSummary.QuoteGoods;
            }
            else
            {
                var goods = _goodsService.GetQuoteGoodsByCode(holdingSummary.GoodsCode);
                CloseGoodses.Add(goods);
                CurrentGoods = goods;
            }
            // Bid goods lock the order-type selector. The other trade modes leave
            // IsOrderTypeEnable at its default.
            if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
            {
                IsOrderTypeEnable = false;
            }
            // Assigned after CurrentGoods, so the summary's Lot replaces any total that
            // SetInitDatas took from the cache. TradeCloseMode below can still recompute both
            // values.
            MaxLot = holdingSummary.Lot;
            Lot = MaxLot;
            // The OpenDirection setter runs DirectionChange, which may put the top-of-book price
            // into ExecutePrice for bid goods. The next line sets the summary's close price
            // afterwards, so that price wins.
            OpenDirection = holdingSummary.OpenDirection;
            ExecutePrice = holdingSummary.ClosePrice;
            RegisterReceiveRealTimeQuote();
            // Only market-making goods query pips from the service. Other goods keep the defaults
            // of 5 and 10.
            if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
            {
                GetGoodsPips(CurrentGoods);
            }
            // A single CloseAll entry is offered. Setting TradeCloseMode runs
            // TradeCloseModeChange, and with OpenOrder null that recomputes MaxLot from the cached
            // open orders and resets Lot, as long as the account's exchange is in the cache.
            TradeCloseModes = new Dictionary<TradeCloseMode, string>()
                {
                    {TradeCloseMode.CloseAll,Zalrilia_Resource.Trade_Unlimit}
                };
            TradeCloseMode = TradeCloseMode.CloseAll;
        }
        /// <summary>
        /// 获取单个品种的挂单数量
        /// </summary>
        /// <param name="BidOrAsk"></param>
        /// <param name="GoodsCode"></param>
        /// <returns></returns>
        public decimal GetLimitOrderListNum(Direction BidOrAsk, string GoodsCode)
        {
            // Swaps the side before filtering. Passing Sell counts resting Buy orders, and passing
            // Buy or any other value counts Sell orders.
            if (BidOrAsk == Direction.Sell)
            {
                BidOrAsk = Direction.Buy;
            }
            else
            {
                BidOrAsk = Direction.Sell;
            }
            // Refreshes LimitOrders from UserManager, which raises a change notification, before
            // filtering.
            LimitOrders = UserManager.GetLimitOrders(UserManager.CurrentTradeAccount, false);

            // Only Pending or PartialDeal orders on this goods and the swapped side count.
            // Stop-loss, take-profit, trailing, break-even and the listed close-type orders are
            // excluded, so only plain resting orders remain.
            var limitOrderList = LimitOrders.Where(x =>
            {
                if (x.Status == OrderStatus.Pending || x.Status == OrderStatus.PartialDeal)
                {
                    return x.GoodsCode == GoodsCode
                        && x.OpenDirection == BidOrAsk
                        && x.EntrustOrderType != EntrustOrderType.StopLoss
                        && x.EntrustOrderType != EntrustOrderType.MoveStopLoss
                        && x.EntrustOrderType != EntrustOrderType.StopProfit
                        && x.EntrustOrderType != EntrustOrderType.FloatingStopLoss//浮动止损
                        && x.EntrustOrderType != EntrustOrderType.IfTouchedStopLoss//跟踪
                        && x.EntrustOrderType != EntrustOrderType.MoveStopProfit
                        && x.EntrustOrderType != EntrustOrderType.BreakEven
                        && x.EntrustOrderType != EntrustOrderType.IntimePricedClose//即刻报价
                        && x.EntrustOrderType != EntrustOrderType.CoveringClose//保值平仓
                        && x.EntrustOrderType != EntrustOrderType.CoveringPriceClose;//保值报价

                }
                return false;
            });

            // Sums the untraded quantity of each match. For example, two matches with 2 and 0.5
            // untraded return 2.5, and no matches return 0.
            decimal limitOrderNum = 0;//挂单手数
            if (limitOrderList != null && limitOrderList.Any())
            {
                foreach (var limitOrder in limitOrderList)
                {
                    limitOrderNum += limitOrder.UnTradeQty;
                }
            }
            return limitOrderNum;
        }
        /// <summary>
        /// 适用于资金账号，构造函数
        /// </summary>
        /// <param name="IsHoldingsummaries"></param>
        /// <param name="orderType"></param>
        public CloseOrderViewModel(bool IsHoldingsummaries, QuoteGoods selectQuoteGoods, OrderType orderType = OrderType.MakeMarket)
        {
            // Account-wide entry point. The goods list is built from every holding, and
            // IsHoldingsummaries decides whether the user may switch goods.
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            IsReverseVisible = false;
            CurrentOrderType = orderType;
            IsHoldingSummary = false;
            HoldingSummary = null;
            _isInitMarket = orderType == OrderType.MakeMarket;
            // Fund accounts build the list from their open orders and other accounts from holding
            // summaries. Distinct drops repeats as judged by QuoteGoods equality, so two buy
            // orders on one goods give one entry.
            if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.FundAccount)
            {
                var openOrders = UserManager.GetOpenOrders(UserManager.CurrentTradeAccount, false);
                var quoteGoodses = openOrders.Select(holding => holding.QuoteGoods).Distinct();
                CloseGoodses = new List<QuoteGoods>(quoteGoodses);
            }
            else
            {
                var holdingSummaries = UserManager.GetHoldingSummaries(UserManager.CurrentTradeAccount, false);
                var quoteGoodses = holdingSummaries.Select(holding => holding.QuoteGoods).Distinct();
                CloseGoodses = new List<QuoteGoods>(quoteGoodses);
            }
            // Both flags are set before CurrentGoods. The goods setter then runs
            // SetMakeMarketPropety when goods are selectable, and DirectionChange recomputes lots
            // because the direction is selectable.
            IsGoodsEnable = IsHoldingsummaries;
            IsDirectionEnable = true;
            // With a preselected goods, the list is narrowed to that goods' market. CurrentGoods
            // becomes the matching code, or else the first goods left, or null if the filter
            // leaves nothing.
            if (selectQuoteGoods != null)
            {
                CloseGoodses = CloseGoodses.Where(good => good.GoodsParameters.MarketId == selectQuoteGoods.GoodsParameters.MarketId).ToList();

                CurrentGoods = CloseGoodses.FirstOrDefault(goods => goods != null && goods.GoodsCode == selectQuoteGoods.GoodsCode) ?? CloseGoodses.FirstOrDefault();
            }
            else
            {
                CurrentGoods = CloseGoodses.FirstOrDefault();
            }
            if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
            {
                IsOrderTypeEnable = false;
            }
            RegisterReceiveRealTimeQuote();
            // Pips are queried for the passed-in goods, not for CurrentGoods. When no goods is
            // passed, Pips and IncrementPips keep their defaults.
            if (selectQuoteGoods != null && selectQuoteGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
            {
                GetGoodsPips(selectQuoteGoods);
            }
            // ExpirationTypes builds a new dictionary on every read. Its first key becomes the
            // default validity type.
            if (ExpirationTypes != null && ExpirationTypes.Count > 0)
            {
                CurrentExpirationType = ExpirationTypes.Keys.First();
            }
            TradeCloseModes = new Dictionary<TradeCloseMode, string>()
                {
                    {TradeCloseMode.CloseAll,Zalrilia_Resource.Trade_Unlimit}
                };
            TradeCloseMode = TradeCloseMode.CloseAll;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="openOrder"></param>
        /// <param name="orderType"></param>
        public CloseOrderViewModel(OpenOrder openOrder, OrderType orderType = OrderType.MakeMarket)
        {
            // Entry point for closing one open order. When openOrder is null, only the two
            // services are resolved and everything else stays at its default.
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();

            IsReverseVisible = false;
            IsHoldingSummary = false;
            HoldingSummary = null;
            if (openOrder != null)
            {
                // The OpenOrder setter sets MaxLot to AvailQty and Lot to MaxLot. It runs before
                // CurrentGoods, so MaxLoss, MaxProfit and SetInitDatas can see the order.
                OpenOrder = openOrder;
                _isInitMarket = orderType == OrderType.MakeMarket;
                CurrentOrderType = orderType;
                IsDirectionEnable = false;
                // The checked setters first overwrite the price with the current limit plus or
                // minus one tick. The order's own stop values are therefore assigned after the
                // flag is set; in the other order they would be lost.
                if (openOrder.StopProfit > 0)
                {
                    StopProfitChecked = true;
                    StopProfit = openOrder.StopProfit;
                }
                if (OpenOrder.StopLoss > 0)
                {
                    StopLossChecked = true;
                    StopLoss = openOrder.StopLoss;
                }
                // Set while IsDirectionEnable is false and no goods is set, so DirectionChange
                // returns without touching lots. The goods setter can then use the direction to
                // pick a depth price.
                OpenDirection = openOrder.OpenDirection;

                if (openOrder != null && openOrder.QuoteGoods != null)
                {
                    CloseGoodses.Add(openOrder.QuoteGoods);
                    CurrentGoods = openOrder.QuoteGoods;
                }
                else
                {
                    var goods = _goodsService.GetQuoteGoodsByCode(openOrder.GoodsCode);
                    CloseGoodses.Add(goods);
                    CurrentGoods = goods;
                }
                // Bid goods lock the order-type selector and other goods enable it. The
                // market-goods branch below can lock it again.
                if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
                {
                    IsOrderTypeEnable = false;
                }
                else
                {
                    IsOrderTypeEnable = true;
                }

                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
                {
                    // Fund accounts, and orders that already have a related stop order, cannot
                    // switch the order type on market-making goods.
                    if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.FundAccount)
                    {
                        IsOrderTypeEnable = false;
                    }
                    else if (openOrder.RelateOrderID > 0)//设置了止盈等委托单，电子行市价不允许改单
                    {
                        IsOrderTypeEnable = false;
                        //如果持仓订单已经有止盈，止损，止盈止损设置
                        Task.Factory.TryStartNew(() =>
                        {
                            var limitOrders = UserManager.GetLimitOrders(UserManager.CurrentTradeAccount, false);
                            if (limitOrders != null)
                            {
                                var limitOrder = limitOrders.FirstOrDefault(item => item.OrderNumber == openOrder.RelateOrderID);
                                if (limitOrder != null)
                                {
                                    CurrentExpirationType = limitOrder.VailType;
                                    IsExpiration = false;
                                }
                            }
                        });
                    }
                }

                Title = string.Format(Zalrilia_Resource.ClosePage_Tilte_OrderNum, openOrder.OrderNumber);
                // The order's close price is assigned after the goods. The task started by the
                // CurrentGoods setter may still assign ExecutePrice again when it runs.
                ExecutePrice = OpenOrder.ClosePrice;

                RegisterReceiveRealTimeQuote();
                // Sets MinLot from the cached rules for investor accounts or bid goods before the
                // lot is validated.
                QueryRules(CurrentGoods);
                if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
                {
                    GetGoodsPips(CurrentGoods);
                }
            }
        }

        private void GetGoodsPips(QuoteGoods quoteGood)
        {
            // IsBusy is set inside the task, the query itself runs on the UI thread through
            // Dispatcher.BeginInvoke, and the second delegate given to TryStartNew sets IsBusy
            // back to false.
            Task.Factory.TryStartNew(() =>
            {
                IsBusy = true;
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    decimal incrementPips = 0;
                    // The service returns the base pips and writes the increment through the ref
                    // argument. MinPips copies the returned Pips.
                    Pips = _goodsService.QueryMarketGoodsArgues(quoteGood.GoodsCode, ref incrementPips);
                    IncrementPips = incrementPips;
                    MinPips = Pips;
                }));
            }, () => { IsBusy = false; });
        }

        #endregion

        #region 数据验证
        /// <summary>
        /// 品种验证
        /// </summary>
        public string GoodsVailedString
        {
            get
            {
                // VailedFormData checks this first, so a missing goods hides every other message.
                if (CurrentGoods == null)
                {
                    return Zalrilia_Resource.GoodsSelect_Vailed;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 委托类型是否可选
        /// </summary>
        public bool IsOrderTypeEnable
        {
            get { return _isOrderTypeEnable; }
            set { Set(() => IsOrderTypeEnable, ref _isOrderTypeEnable, value); }
        }

        /// <summary>
        /// 价格验证
        /// </summary>
        public string PriceVailedString
        {
            get
            {
                // The first check applies to every order type. Range checks apply only to
                // PriceClose, and a limit of 0 means there is no bound. For example, with LowPrice
                // 10 and UpPrice 12, an ExecutePrice of 9.5 returns the lower-limit message
                // showing LowPriceDisplay.
                if (ExecutePrice.ToString().Length > 26)
                {
                    return Zalrilia_Resource.PriceLengIsNotInLimit;
                }
                if (CurrentOrderType == OrderType.PriceClose)
                {
                    if (ExecutePrice <= 0)
                    {
                        return Zalrilia_Resource.ExecutePrice_Vailed_UpZero;
                    }
                    // Reading LowPrice and UpPrice also updates FallPriceVisibility and
                    // UpPriceVisibility as a side effect.
                    if (ExecutePrice < LowPrice && LowPrice > 0)
                    {
                        return string.Format(Zalrilia_Resource.ExecutePrice_Vailed_DownOfLimit, LowPriceDisplay);
                    }
                    if (ExecutePrice > UpPrice && UpPrice > 0)
                    {
                        return string.Format(Zalrilia_Resource.ExecutePrice_Vailed_UpOfLimit, UpPriceDisplay);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 手数验证
        /// </summary>
        public string LotVailedString
        {
            get
            {
                // The checks run in order: string length, two-decimal step, MaxLot, positive
                // value, then the minimum-lot rules. For example, Lot 3 with MaxLot 2 reports the
                // holding limit before anything else.
                if (CurrentGoods == null)
                {
                    return string.Empty;
                }
                if (Lot.ToString().Length > 26)
                {
                    return Zalrilia_Resource.NumLenthIsNotInLimit;
                }
                if (Lot % c_LotBit != 0)
                {
                    return Zalrilia_Resource.Trade_OnlyTwoDecimalPlaces;
                }
                if (Lot > MaxLot)
                {
                    return string.Format(Zalrilia_Resource.Lot_Vailed_CloseLotLessHoldLot, MaxLot);
                }
                if (Lot <= 0)
                {
                    return Zalrilia_Resource.Lot_Vailed_MustUpOfZero;
                }
                // For investor accounts and bid goods, QueryRules refreshes MinLot on every
                // evaluation, so this getter has side effects whenever the binding reads it.
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount || IsBidMarket)
                {
                    QueryRules(CurrentGoods);
                    if (Lot < MinLot)
                    {
                        return string.Format(Zalrilia_Resource.Lot_Vailed_CloseLotBigMinLot, MinLot);
                    }
                    // MinLot 0 skips the modulus, which avoids the DivideByZeroException that
                    // decimal % 0 throws. For example, MinLot 0.5 and Lot 1.2 leave a remainder of
                    // 0.2 and are rejected.
                    if (MinLot != 0 && Lot % MinLot != 0)
                    {
                        return string.Format(Zalrilia_Resource.Trade_LotCountIncorrect, MinLot);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 止损止盈及差价验证
        /// </summary>
        public string ProfitLossPipsVailed
        {
            get
            {
                // Market orders only check that the pips are not negative, and only when automatic
                // adjustment is allowed. PriceClose and ReverseClose fall through to no error.
                if (CurrentOrderType == OrderType.MakeMarket)
                {
                    if (IsAllowPips && Pips < 0)
                    {
                        return Zalrilia_Resource.Pips_MoreThenZero;
                    }
                }
                else if (CurrentOrderType == OrderType.StopLossProfitClose)
                {
                    if (!StopProfitChecked && !StopLossChecked)
                    {
                        return Zalrilia_Resource.Trade_SetProfitAndStop;
                    }
                    // A held Sell needs StopProfit below MaxProfit, and any other direction needs
                    // it above. For example, held Buy, BidPrice 100.00, LimittpSellptSub 50 and 2
                    // figures give MaxProfit 100.50: 100.50 fails and 100.51 passes.
                    if (StopProfitChecked)
                    {
                        if (OpenDirection == Direction.Sell)
                        {
                            if (StopProfit >= MaxProfit)
                            {
                                return Zalrilia_Resource.Trade_ProfitIsOut;
                            }
                        }
                        else if (StopProfit <= MaxProfit)
                        {
                            return Zalrilia_Resource.Trade_ProfitIsOut;
                        }
                        if (StopProfit <= 0)
                        {
                            return Zalrilia_Resource.Trade_ProfitLessThanZero;
                        }
                        if (StopProfit.ToString().Length > 16)
                        {
                            return Zalrilia_Resource.Trade_StopProfitLengthNotThan16;
                        }
                    }
                    // The mirror rule applies to the loss: a held Sell needs StopLoss above
                    // MaxLoss, and any other direction needs it below. The zero and 16-character
                    // checks come after the limit check.
                    if (StopLossChecked)
                    {
                        if (OpenDirection == Direction.Sell)
                        {
                            if (StopLoss <= MaxLoss)
                            {
                                return Zalrilia_Resource.Trade_StopIsOut;
                            }
                        }
                        else if (StopLoss >= MaxLoss)
                        {
                            return Zalrilia_Resource.Trade_StopIsOut;
                        }
                        if (StopLoss <= 0)
                        {
                            return Zalrilia_Resource.Trade_StopLessThanZero;
                        }
                        if (StopLoss.ToString().Length > 16)
                        {
                            return Zalrilia_Resource.Trade_StopLessLengthNotThan16;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 有效期验证
        /// </summary>
        public string ExpirationVailed
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 验证表单数据
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        private bool VailedFormData(out string errorMsg)
        {
            // Returns the first failing message in a fixed order: goods, price, lot, stops,
            // expiry. Each failing getter is evaluated twice, once for the test and once for the
            // copy, so LotVailedString may run QueryRules twice.
            if (!string.IsNullOrEmpty(GoodsVailedString))
            {
                errorMsg = GoodsVailedString;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(PriceVailedString))
            {
                errorMsg = PriceVailedString;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(LotVailedString))
            {
                errorMsg = LotVailedString;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(ProfitLossPipsVailed))
            {
                errorMsg = ProfitLossPipsVailed;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(ExpirationVailed))
            {
                errorMsg = ExpirationVailed;
                return false;
            }
            errorMsg = string.Empty;
            return true;
        }
        #endregion

        #region 界面属性

        #region 挂单对象属性
        /// <summary>
        /// 挂单集合
        /// </summary>
        public ObservableCollection<LimitOrder> LimitOrders
        {
            get { return _limitOrders; }
            // The setter is private and raises the notification itself, because it replaces the
            // collection reference instead of editing its items.
            private set
            {
                _limitOrders = value;
                RaisePropertyChanged(() => LimitOrders);
            }

        }
        #endregion

        #region 品种
        /// <summary>
        /// 可选择的品种
        /// </summary>
        public List<QuoteGoods> CloseGoodses
        {
            get { return _closeGoodses; }
            set { Set(() => CloseGoodses, ref _closeGoodses, value); }
        }
        #endregion

        #region 询价
        /// <summary>
        /// 对方该报价时
        /// </summary>
        public string EntructPriceChar
        {
            get
            {
                // Shows ≤ for a held Sell and ≥ for a held Buy. Any other direction gives an empty
                // string.
                switch (OpenDirection)
                {
                    case Direction.Sell:
                        return "≤";
                    case Direction.Buy:
                        return "≥";
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion

        #region 长效类型

        /// <summary>
        /// 长效单
        /// </summary>
        public bool IsExpiration
        {
            get { return _isExpiration; }
            set
            {
                Set(() => IsExpiration, ref _isExpiration, value);
            }
        }

        /// <summary>
        /// 平仓范围价格
        /// </summary>
        public decimal EntructPriceRange
        {
            get { return _entructPriceRange; }
            set
            {
                // The setter raises only the display property, so bindings must use
                // EntructPriceRangeDisplay to see changes.
                _entructPriceRange = value;
                RaisePropertyChanged(() => EntructPriceRangeDisplay);
            }
        }
        /// <summary>
        /// 平仓价格Display
        /// </summary>
        public string EntructPriceRangeDisplay
        {
            get
            {
                // Uses the goods' own price format, or F0 when no goods is selected.
                return EntructPriceRange.ToString(PriceFormat);
            }
        }
        #endregion

        #region 跌价板
        /// <summary>
        /// 跌价板显示
        /// </summary>
        public string LowPriceDisplay
        {
            get { return LowPrice.ToString(DisplayFormat); }
        }
        /// <summary>
        /// 平多跌价
        /// </summary>
        public decimal LowPrice
        {
            get
            {
                // Any nonzero FallsPrice counts as a limit, including a negative one. UpPrice
                // below counts only values above zero.
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null && CurrentGoods.GoodsParameters.FallsPrice != 0)
                {
                    FallPriceVisibility = Visibility.Visible;
                    return CurrentGoods.GoodsParameters.FallsPrice;
                }
                FallPriceVisibility = Visibility.Collapsed;
                return 0;
            }
        }
        #endregion

        #region 涨价板
        /// <summary>
        /// 涨价板显示
        /// </summary>
        public decimal UpPrice
        {
            get
            {
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null && CurrentGoods.GoodsParameters.RaisesPrice > 0)
                {
                    UpPriceVisibility = Visibility.Visible;
                    return CurrentGoods.GoodsParameters.RaisesPrice;
                }
                UpPriceVisibility = Visibility.Collapsed;
                return 0;
            }
        }

        /// <summary>
        /// 平空涨价
        /// </summary>
        public string UpPriceDisplay
        {
            get
            {
                return UpPrice.ToString(DisplayFormat);
            }
        }
        #endregion

        /// <summary>
        /// 申买申卖数量
        /// </summary>
        public bool IsLotEnable
        {
            get { return _isLotEnable; }
            set { Set(() => IsLotEnable, ref _isLotEnable, value); }
        }

        /// <summary>
        /// 价格格式化字符串
        /// </summary>
        public string PriceFormat
        {
            get
            {
                // Falls back to F0, a whole-number format, when no goods is selected, so display
                // properties do not fail before a goods is chosen.
                if (CurrentGoods != null)
                {
                    return CurrentGoods.FormatPrice;
                }
                return "F0";
            }
        }
        /// <summary>
        /// 窗体高度
        /// </summary>
        public double WindowHeight
        {
            get { return _windowHeight; }
            set
            {
                Set(() => WindowHeight, ref _windowHeight, value);
            }
        }
        public string BusyTips
        {
            get { return _busyTips; }
            set { Set(() => BusyTips, ref _busyTips, value); }
        }
        /// <summary>
        /// 行数
        /// </summary>
        public int CountRow
        {
            get { return _countRow; }
            set { Set(() => CountRow, ref _countRow, value); }
        }

        #region 止损止赢
        /// <summary>
        /// 止损价格
        /// </summary>
        public decimal StopLoss
        {
            get { return _stopLoss; }
            set
            {
                // Re-raises ProfitLossPipsVailed so the stop validation message follows each edit.
                Set(() => StopLoss, ref _stopLoss, value);
                RaisePropertyChanged(() => ProfitLossPipsVailed);
            }
        }
        /// <summary>
        /// 止盈价格
        /// </summary>
        public decimal StopProfit
        {
            get { return _stopProfit; }
            set
            {
                Set(() => StopProfit, ref _stopProfit, value);
                RaisePropertyChanged(() => ProfitLossPipsVailed);
            }
        }
        /// <summary>
        /// 止损选中
        /// </summary>
        public bool StopLossChecked
        {
            get { return _stopLossChecked; }
            set
            {
                // Every toggle, on or off, resets StopLoss to one tick past the limit. For
                // example, held Buy, MaxLoss 99.50 and PriceMinUnit 0.01 give 99.49, which passes
                // the StopLoss < MaxLoss rule. A held Sell gets MaxLoss plus one tick.
                Set(() => StopLossChecked, ref _stopLossChecked, value);
                switch (OpenDirection)
                {
                    case Direction.Sell:
                        StopLoss = (MaxLoss + (decimal)(double)PriceMinUnit);
                        break;
                    case Direction.Buy:
                        StopLoss = (MaxLoss - (decimal)(double)PriceMinUnit);
                        break;
                }
                SetUpdateProfitLossPrice();
            }
        }
        /// <summary>
        /// 止盈选中
        /// </summary>
        public bool StopProfitChecked
        {
            get { return _stopProfitChecked; }
            set
            {
                // Every toggle resets StopProfit to one tick inside the valid side. A held Sell
                // gets MaxProfit minus the tick and a held Buy gets MaxProfit plus the tick, so
                // the default always passes ProfitLossPipsVailed.
                Set(() => StopProfitChecked, ref _stopProfitChecked, value);
                switch (OpenDirection)
                {
                    case Direction.Sell:
                        StopProfit = (MaxProfit - (decimal)(double)PriceMinUnit);
                        break;
                    case Direction.Buy:
                        StopProfit = (MaxProfit + (decimal)(double)PriceMinUnit);
                        break;
                }
                SetUpdateProfitLossPrice();
            }
        }
        /// <summary>
        /// 止损极限
        /// </summary>
        public decimal MaxLoss
        {
            get
            {
                // Returns 0 when there is no single open order, no goods parameters, or bid goods,
                // so the account-wide dialogs never have stop limits.
                if (OpenOrder == null) return 0;
                if (CurrentGoods == null || CurrentGoods.GoodsParameters == null)
                    return 0;
                //竞价不能设止损止盈
                if (!IsBidMarket)
                {
                    // The offset is scaled by 10^figures only when HqExchFigures is between -20
                    // and 20. Outside that range no offset is applied and the limit is the raw
                    // quote.
                    var isTrimmed = (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20);
                    if (OpenOrder.OpenDirection == Direction.Buy)
                    {
                        // Held Buy: ask minus the scaled offset. For example, AskPrice 100.20,
                        // LimitslSellptSub 30 and 2 figures give 100.20 − 0.30 = 99.90. Held Sell
                        // uses the bid plus LimitslBuyptSub.
                        return CurrentGoods.AskPrice - (isTrimmed ? CurrentGoods.GoodsParameters.LimitslSellptSub / (decimal)Math.Pow(10, CurrentGoods.GoodsParameters.HqExchFigures) : 0);
                    }
                    return CurrentGoods.BidPrice + (isTrimmed ? CurrentGoods.GoodsParameters.LimitslBuyptSub / (decimal)Math.Pow(10, CurrentGoods.GoodsParameters.HqExchFigures) : 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// 止赢极限
        /// </summary>
        public decimal MaxProfit
        {
            get
            {
                if (OpenOrder == null) return 0;
                if (CurrentGoods == null || CurrentGoods.GoodsParameters == null)
                    return 0;
                //竞价不能设止损止盈
                if (!IsBidMarket)
                {
                    var isTrimmed = (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20);
                    if (OpenOrder.OpenDirection == Direction.Buy)
                    {
                        // Held Buy: bid plus LimittpSellptSub scaled. Held Sell: ask minus
                        // LimittpBuyptSub scaled, the same shape as MaxLoss with the sides
                        // swapped.
                        return CurrentGoods.BidPrice + (isTrimmed ? CurrentGoods.GoodsParameters.LimittpSellptSub / (decimal)Math.Pow(10, CurrentGoods.GoodsParameters.HqExchFigures) : 0);
                    }
                    return CurrentGoods.AskPrice - (isTrimmed ? CurrentGoods.GoodsParameters.LimittpBuyptSub / (decimal)Math.Pow(10, CurrentGoods.GoodsParameters.HqExchFigures) : 0);
                }
                return 0;
            }
        }
        /// <summary>
        /// 止赢极限
        /// </summary>
        public string DisplayMaxProfit
        {
            get { return MaxProfit.ToString(DisplayFormat); }
        }
        /// <summary>
        /// 止损极限
        /// </summary>
        public string DisplayMaxLoss
        {
            get { return MaxLoss.ToString(DisplayFormat); }
        }
        /// <summary>
        /// 止赢极限
        /// </summary>
        public string ProfitChar
        {
            get
            {
                switch (OpenDirection)
                {
                    case Direction.Sell:
                        return "＜";
                    case Direction.Buy:
                        return "＞";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 止损极限
        /// </summary>
        public string LossChar
        {
            get
            {
                switch (OpenDirection)
                {
                    case Direction.Sell:
                        return "＞";
                    case Direction.Buy:
                        return "＜";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 是否止损或止赢选中
        /// </summary>
        void SetUpdateProfitLossPrice()
        {
            // Refreshes the limit displays only for StopLossProfitClose with goods parameters
            // present. It runs on every matching quote push and every checkbox toggle.
            if (CurrentOrderType == OrderType.StopLossProfitClose &&
                    _currentGoods != null &&
                    _currentGoods.GoodsParameters != null)
            {
                RaisePropertyChanged(() => DisplayMaxProfit);
                RaisePropertyChanged(() => DisplayMaxLoss);
            }
        }
        #endregion



        #region 成交
        /// <summary>
        /// 交易账号
        /// </summary>
        public string TradeCode
        {
            get
            {
                if (UserManager.CurrentTradeAccount == null)
                    return string.Empty;
                return UserManager.CurrentTradeAccount.TradeCode;
            }
        }
        #region 开持仓手数
        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<Window> CancelCommand
        {
            // Builds a new command on each read. It closes the window by setting DialogResult to
            // true, the same result a successful order gives.
            get { return new RelayCommand<Window>((view) => { view.DialogResult = true; }); }
        }
        #endregion
        #region 长效类型

        /// <summary>
        /// 长效类型
        /// </summary>
        public ExpirationType CurrentExpirationType
        {
            get { return _currentExpirationType; }
            set
            {
                Set(() => CurrentExpirationType, ref _currentExpirationType, value);
            }
        }

        #endregion

        /// <summary>
        /// 开仓手数
        /// </summary>
        public decimal OpenLot
        {
            get { return _openLot; }
            set
            {
                Set(() => OpenLot, ref _openLot, value);
            }
        }

        /// <summary>
        /// 卖出模式是否可以改变
        /// </summary>
        public bool TradeCloseModeIsEnable
        {
            get { return _tradeCloseModeIsEnable; }
            set { Set(() => TradeCloseModeIsEnable, ref _tradeCloseModeIsEnable, value); }
        }

        /// <summary>
        /// 图片
        /// </summary>
        public BitmapImage ImageSource
        {
            get
            {
                // The image path is built from SysConfigFolderPath, a GoodsImages folder, the
                // goods code and the configured extension. A missing file yields null, and
                // ImageVisibility collapses the image.
                if (File.Exists(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension))
                {
                    return new BitmapImage(new Uri(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension));
                }
                return null;
            }
        }
        /// <summary>
        /// 图片是否显示
        /// </summary>
        public Visibility ImageVisibility
        {
            get
            {
                if (File.Exists(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 平仓品种
        /// </summary>
        public QuoteGoods CurrentGoods
        {
            get { return _currentGoods; }
            set
            {
                // SetMarketOrBid must run first, because it sets IsBidMarket and the order type
                // that SetInitDatas reads.
                Set(() => CurrentGoods, ref _currentGoods, value);
                SetMarketOrBid();
                SetInitDatas(value);
                RaisePropertyChanged(() => Figures);
                RaisePropertyChanged(() => GoodsVailedString);
                RaisePropertyChanged(() => ImageVisibility);
                RaisePropertyChanged(() => ImageSource);
                RaisePropertyChanged(() => BidRadioButtonVisibility);

                // The quote and depth refresh runs in a task. Bid goods take the top of book from
                // the goods' depth (a held Sell takes the best ask, anything else the best bid);
                // market goods copy the quote into ExecutePrice.
                Task.Factory.TryStartNew(() =>
             {
                 UpdateQuotePrice();
                 if (_currentGoods == null) return;
                 if (IsBidMarket)
                 {
                     if (CurrentGoods.BidList != null) BidCommissions = SortCommissions(true, CurrentGoods.BidList);
                     if (CurrentGoods.AskList != null) AskCommissions = SortCommissions(false, CurrentGoods.AskList);
                     if (OpenDirection == Direction.Sell)//持仓平仓方向卖出，显示买价,选择委托价为对方买价
                     {
                         if (_currentGoods.AskList != null && _currentGoods.AskList.Any())
                         {
                             ExecutePrice = _currentGoods.AskList[0].Price;
                             QuotePrice = _currentGoods.AskList[0].Price;
                         }
                     }
                     else
                     {
                         if (_currentGoods.BidList != null && _currentGoods.BidList.Any())
                         {
                             ExecutePrice = _currentGoods.BidList[0].Price;
                             QuotePrice = _currentGoods.BidList[0].Price;
                         }
                     }
                     // ReverseClose clears the displayed quote after the depth price was written,
                     // so only ExecutePrice keeps that price.
                     if (CurrentOrderType == OrderType.ReverseClose)
                     {
                         QuotePrice = 0 ;//反向开仓市价的时候，最新价为空
                     }
                     RaisePropertyChanged(() => UpPriceDisplay);
                     RaisePropertyChanged(() => LowPriceDisplay);
                     return;
                 }
                 // For market goods, UpdateQuotePrice has already chosen the quote: BidPrice for a
                 // held Sell and AskPrice otherwise. That quote becomes the default execution
                 // price.
                 ExecutePrice = QuotePrice;
             });
            }
        }
        /// <summary>
        /// 当前委托单的类型
        /// </summary>
        public OrderType CurrentOrderType
        {
            get { return _currentOrderType; }
            set
            {
                // The lot is made editable again on every change. The limit types later lock it
                // unless the goods is bid goods.
                Set(() => CurrentOrderType, ref _currentOrderType, value);
                IsLotEnable = true;
                if (value == OrderType.MakeMarket || value == OrderType.ReverseClose)//市价是这个窗口
                {
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    CountRow = 8;
                }
                else if (value == OrderType.StopLossProfitClose || value == OrderType.PriceClose)//报价是这窗口
                {
                    // The limit types reset Lot to MaxLot, so switching order type discards a
                    // partial lot entered by the user. Values outside the four handled types leave
                    // the grids unchanged.
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                    CountRow = 6;
                    Lot = MaxLot;
                    IsLotEnable = IsBidMarket;
                }
                // The stop validation depends on the order type, so it is re-raised after every
                // change.
                RaisePropertyChanged(() => ProfitLossPipsVailed);
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { Set(() => Title, ref _title, value); }
        }
        /// <summary>
        /// 最新报价
        /// </summary>
        public string QuotePriceDisplay
        {
            get { return QuotePrice.ToString(PriceFormat); }
        }
        /// <summary>
        /// 最新报价
        /// </summary>
        public decimal QuotePrice
        {
            get { return _quotePrice; }
            set
            {
                Set(() => QuotePrice, ref _quotePrice, value);
                RaisePropertyChanged(() => QuotePriceDisplay);
            }
        }
        public int Figures
        {
            get
            {
                // Returns the exchange figures only inside the same -20 to 20 range used for
                // PriceMinUnit and the stop limits, otherwise 0.
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null && CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                    return CurrentGoods.GoodsParameters.HqExchFigures;
                return 0;
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public decimal ExecutePrice
        {
            get { return _executePrice; }
            set
            {
                // Re-raises PriceVailedString so the range message follows each price change.
                Set(() => ExecutePrice, ref _executePrice, value);
                RaisePropertyChanged(() => PriceVailedString);
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public RelayCommand ExecutePriceGotFocusCommand
        {
            get
            {
                return new RelayCommand(() =>
                    _executePriceGotFocus = true);
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public RelayCommand ExecutePriceLostFocusCommand
        {
            get
            {
                return new RelayCommand(() =>
                    _executePriceGotFocus = false);
            }
        }
        /// <summary>
        /// 界面关闭事件
        /// </summary>
        public RelayCommand CloseRelayCommand
        {
            get
            {
                // Closing the window only unsubscribes from quotes. ClosedCommand is the one that
                // runs Cleanup.
                return new RelayCommand(() =>
                {
                    UnRegisterMessge();
                });
            }
        }
        /// <summary>
        /// 取消消息注册
        /// </summary>
        public void UnRegisterMessge()
        {
            // Removes only this instance's List<QuoteGoods> registration on the real-time quote
            // token.
            Messenger.Default.Unregister<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote);
        }
        #endregion
        #endregion

        #region 长效类型
        /// <summary>
        /// 长效类型
        /// </summary>
        public Dictionary<ExpirationType, string> ExpirationTypes
        {
            get
            {
                // Any exception, such as an entry Enum.Parse rejects, a repeated key in
                // Dictionary.Add, or a null goods, is logged. The getter then returns the entries
                // added before the failure.
                var expirationTypes = new Dictionary<ExpirationType, string>();
                try
                {
                    ExpirationType expirationType;
                    // Bid goods get only the enum value parsed from "0". Other goods
                    // use the comma-separated list in BillExpirationType.
                    if (CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)//会员制只能当日有效
                    {
                        expirationType = (ExpirationType)Enum.Parse(typeof(ExpirationType), "0", true);
                        expirationTypes.Add(expirationType, expirationType.Discription());
                    }
                    else
                    {
                        // Each comma-separated item is parsed case-insensitively. A repeated item
                        // makes Add throw, which ends the loop early.
                        var types = ApplicationParameter.BillExpirationType.Split(',');
                        for (int i = 0; i < types.Length; i++)
                        {
                            expirationType = (ExpirationType)Enum.Parse(typeof(ExpirationType), types[i], true);
                            expirationTypes.Add(expirationType, expirationType.Discription());
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteInfo(ex.Message);
                }
                return expirationTypes;
            }
        }
        #endregion

        #region 申买申卖

        /// <summary>
        /// 挂单部分的可见性 市价界面上显示
        /// </summary>
        public Visibility LimitOrderGridVisibility
        {
            get { return _limitOrderGridVisibility; }
            set
            {
                Set(() => LimitOrderGridVisibility, ref _limitOrderGridVisibility, value);
            }
        }
        /// <summary>
        /// 申买申卖仓数
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set
            {
                // Re-raises LotVailedString, which also refreshes MinLot through QueryRules for
                // investor accounts and bid goods.
                Set(() => Lot, ref _lot, value);
                RaisePropertyChanged(() => LotVailedString);
            }
        }
        /// <summary>
        /// 申买申卖部分的可见性 挂单界面上显示
        /// </summary>
        public Visibility MarketOrderGridVisibility
        {
            get { return _marketOrderGridVisibility; }
            set
            {
                Set(() => MarketOrderGridVisibility, ref _marketOrderGridVisibility, value);
            }
        }
        /// <summary>
        /// 竞价区显示
        /// </summary>
        public Visibility BidVisibility
        {
            get { return _bidVisibility; }
            set { Set(() => BidVisibility, ref _bidVisibility, value); }
        }

        /// <summary>
        /// 市价区显示
        /// </summary>
        public Visibility MarketVisibility
        {
            get { return _marketVisibility; }
            set { Set(() => MarketVisibility, ref _marketVisibility, value); }
        }
        #endregion
        #region 命令
        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }
        /// <summary>
        /// 委托命令
        /// </summary>
        public RelayCommand<Window> OKCommand
        {
            get
            {
                return new RelayCommand<Window>(dialog =>
                {
                    // Validation runs on the UI thread. When it fails, only an info box is shown
                    // and the dialog stays open.
                    var errorMsg = string.Empty;
                    bool isPassed = VailedFormData(out errorMsg);
                    if (isPassed)
                    {
                        IsBusy = true;
                        // Submission runs in a task. PostOrder waits for the service, and UI
                        // updates are queued back through the dispatcher.
                        Task.Factory.TryStartNew(() =>
                        {
                            EntrustOrder order;
                            try
                            {
                                // Starts the countdown and disables ClosedCommand before the
                                // request is sent.
                                InitTimer();
                                var errorCode = PostOrder(out order);
                                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    IsBusy = false;
                                    // An error code of 0 means success: the entrust log is
                                    // written, a success box is shown, and OrderNoticeEvent is
                                    // broadcast with the login code so holdings refresh.
                                    if (errorCode == 0)
                                    {
                                        LogManager.WriteEntrustLog(order, ((Goods)CurrentGoods).Name);

                                        MessageBoxHelper.ShowSuccess(
                                            Zalrilia_Resource.Order_Success_Result,
                                            Zalrilia_Resource.CloseTips_Title);
                                        Task.Factory.TryStartNew(() =>
                                        {
                                            //收盘后，委托下单，刷新持仓数据 OrderNoticeEvent为刷新数据信息
                                            Messenger.Default.Send(UserManager.CurrentTradeAccount.LoginCode,
                                                MessengerTokens.OrderNoticeEvent);
                                        });
                                    }
                                    else
                                    {
                                        // Every failure except a request timeout also broadcasts
                                        // the refresh, so the holdings match what the server
                                        // accepted.
                                        if (errorCode != ExceptionManager.OrderReqeustTimeOutError)
                                        {
                                            Task.Factory.TryStartNew(() =>
                                            {
                                                //收盘后，委托下单，刷新持仓数据 OrderNoticeEvent为刷新数据信息
                                                Messenger.Default.Send(UserManager.CurrentTradeAccount.LoginCode,
                                                    MessengerTokens.OrderNoticeEvent);
                                            });
                                        }
                                        ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.MessageBox_Error_Title);
                                    }
                                    // The dialog is closed whether the order succeeded or failed,
                                    // but only if it is still loaded.
                                    if (dialog.IsLoaded)
                                        dialog.DialogResult = true;
                                }));
                            }
                            catch (Exception ex)
                            {
                                // On an exception, the queued callback closes the dialog, clears
                                // IsBusy and throws a new Exception with the original message on
                                // the dispatcher thread.
                                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                    if (dialog.IsLoaded)
                                        dialog.DialogResult = true;
                                    IsBusy = false;
                                    throw new Exception(ex.Message);
                                }));
                            }
                            finally
                            {
                                // BeginInvoke only queues the UI callback, so DisposeTimer may run
                                // before that callback does. It runs on both the success and the
                                // exception path.
                                DisposeTimer();
                            }
                        });
                        return;
                    }
                    MessageBoxHelper.ShowInfo(errorMsg, Zalrilia_Resource.MessageBox_Error_Title);
                });
            }
        }

        /// <summary>
        /// 交易员或者管理员最大可以平的手数
        /// </summary>
        public decimal MaxLot
        {
            get { return _maxLot; }
            set
            {
                Set(() => MaxLot, ref _maxLot, value);
            }
        }

        /// <summary>
        /// 交易员或者管理员最小可以平的手数
        /// </summary>
        public decimal MinLot
        {
            get { return _minLot; }
            set
            {
                Set(() => MinLot, ref _minLot, value);
            }
        }

        /// <summary>
        /// 平仓持仓订单
        /// </summary>
        public OpenOrder OpenOrder
        {
            get { return _openOrder; }
            set
            {
                // A null order leaves MaxLot and Lot as they were. Otherwise the available
                // quantity becomes the cap and the default lot.
                Set(() => OpenOrder, ref _openOrder, value);
                if (_openOrder != null)
                {
                    MaxLot = _openOrder.AvailQty;
                    Lot = MaxLot;
                }
            }
        }
        /// <summary>
        /// 市价订单的交易类型
        /// </summary>
        public Dictionary<OrderType, string> OrderTypes
        {
            get
            {
                // A new dictionary is built on every read. Market goods offer MakeMarket and
                // StopLossProfitClose, and bid goods offer ReverseClose and PriceClose. The
                // IsBidMarket setter raises this property so the list switches with the goods.
                if (!IsBidMarket)
                {
                    return new Dictionary<OrderType, string>()
                    {
                        {OrderType.MakeMarket,OrderType.MakeMarket.Discription()},
                        {OrderType.StopLossProfitClose,Zalrilia_Resource.OrderType_Enum_LimitClose}
                    };
                }
                else
                {
                    return new Dictionary<OrderType, string>()
                    {
                        {OrderType.ReverseClose,Zalrilia_Resource.OrderType_Enum_MarketClose},
                        {OrderType.PriceClose,Zalrilia_Resource.OrderType_Enum_LimitClose}
                    };
                }
            }
        }
        /// <summary>
        /// 上下差价
        /// </summary>
        public decimal Pips
        {
            get { return _pips; }
            set { Set(() => Pips, ref _pips, value); }
        }
        /// <summary>
        /// 最小差价
        /// </summary>
        public decimal MinPips
        {
            get { return _minPips; }
            set { Set(() => MinPips, ref _minPips, value); }
        }
        /// <summary>
        /// 增量差价
        /// </summary>
        public decimal IncrementPips
        {
            get { return _incrementPips; }
            set { Set(() => IncrementPips, ref _incrementPips, value); }
        }
        protected string DisplayFormat
        {
            get
            {
                if (CurrentGoods == null) return "F0";
                return CurrentGoods.FormatPrice;
            }
        }
        /// <summary>
        /// 允许自动调整差价
        /// </summary>
        public bool IsAllowPips
        {
            get { return _isAllowPips; }
            set { Set(() => IsAllowPips, ref _isAllowPips, value); }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public RelayCommand ClosedCommand
        {
            get
            {
                // CanExecute reads _canClose, so the command is disabled from InitTimer until
                // DisposeTimer.
                return new RelayCommand(() =>
                    {
                        Cleanup();
                    }, () => GetCanClose());
            }
        }

        /// <summary>
        /// 允许自动挪价
        /// </summary>
        public bool IsAllowOpen
        {
            get { return _isAllowOpen; }
            set { Set(() => IsAllowOpen, ref _isAllowOpen, value); }
        }
        public List<decimal> PipsInts
        {
            get
            {
                // Yields the eleven values 0, 10, 20 up to 100.
                var list = new List<decimal>();
                for (int i = 0; i < 11; i++)
                {
                    list.Add(i * 10);
                }
                return list;
            }
        }
        #endregion

        #region 竞价

        /// <summary>
        /// 成交方向
        /// </summary>
        public Direction OpenDirection
        {
            get { return _openDirection; }
            set
            {
                // DirectionChange runs on every assignment, even when the value is unchanged.
                Set(() => OpenDirection, ref _openDirection, value);
                DirectionChange();
            }
        }
        /// <summary>
        /// 买卖按钮是否显
        /// </summary>
        public Visibility BidRadioButtonVisibility
        {
            get
            {
                // The getter computes the visibility and stores it in the field.
                // SellRadioButtonMargin reads that stored value, so it is correct only after this
                // getter has run.
                if (IsBidMarket)
                {
                    // A BidPattern of 1 always hides the buttons. Other patterns defer to
                    // BidMarketHideType.
                    if (CurrentGoods.BidPattern == 1)
                    {
                        _bidRadioButtonVisibility = Visibility.Collapsed;

                    }
                    else
                    {
                        if (BidMarketHideType == 0)
                        {
                            _bidRadioButtonVisibility = Visibility.Visible;
                        }
                        if (BidMarketHideType == 1)
                        {
                            _bidRadioButtonVisibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    _bidRadioButtonVisibility = Visibility.Visible;
                }
                return _bidRadioButtonVisibility;
            }

            set
            {
                // The setter also refreshes the margin so the layout follows the button
                // visibility.
                Set(() => BidRadioButtonVisibility, ref _bidRadioButtonVisibility, value);
                RaisePropertyChanged(() => SellRadioButtonMargin);
            }
        }

        /// <summary>
        /// 买卖按钮左侧距离
        /// </summary>
        public Thickness SellRadioButtonMargin
        {
            get
            {
                // The left margin is 20 when the buttons are visible and 0 when they are
                // collapsed. A Hidden value keeps the previous margin.
                if (_bidRadioButtonVisibility == Visibility.Visible)
                {
                    _sellRadioButtonMargin = new Thickness(20, 0, 0, 0);
                }
                if (_bidRadioButtonVisibility == Visibility.Collapsed)
                {
                    _sellRadioButtonMargin = new Thickness(0);
                }

                return _sellRadioButtonMargin;
            }

            set
            {
                Set(() => SellRadioButtonMargin, ref _sellRadioButtonMargin, value);
            }
        }

        /// <summary>
        /// 反向开仓类型
        /// </summary>
        public TradeCloseMode TradeCloseMode
        {
            get { return _tradeCloseMode; }
            set
            {
                // TradeCloseModeChange runs on every assignment, which recomputes MaxLot and Lot
                // when no single open order is set.
                Set(() => TradeCloseMode, ref _tradeCloseMode, value);
                TradeCloseModeChange();
            }
        }

        /// <summary>
        /// 反向开仓类型
        /// </summary>
        public Dictionary<TradeCloseMode, string> TradeCloseModes
        {
            get { return _tradeCloseModes; }
            set { Set(() => TradeCloseModes, ref _tradeCloseModes, value); }
        }

        /// <summary>
        /// 停牌单类型
        /// </summary>
        public Dictionary<OrderMode, string> OrderModes
        {
            get
            {
                return new Dictionary<OrderMode, string>
                {
                    {OrderMode.InValid, Zalrilia_Resource.Trade_No }
                };
            }
        }
        /// <summary>
        /// 停牌单类型
        /// </summary>
        public OrderMode OrderMode
        {
            get { return _orderMode; }
            set
            {
                Set(() => OrderMode, ref _orderMode, value);
            }
        }

        /// <summary>
        /// 涨价板
        /// </summary>
        public Visibility UpPriceVisibility
        {
            get { return _upPriceVisibility; }
            set { Set(() => UpPriceVisibility, ref _upPriceVisibility, value); }
        }
        /// <summary>
        /// 跌价板
        /// </summary>
        public Visibility FallPriceVisibility
        {
            get { return _fallPriceVisibility; }
            set { Set(() => FallPriceVisibility, ref _fallPriceVisibility, value); }
        }
        /// <summary>
        /// 反向开仓
        /// </summary>
        public bool ReverseOpenChecked
        {
            get
            {
                return _reverseOpenChecked;
            }
            set
            {
                Set(() => ReverseOpenChecked, ref _reverseOpenChecked, value);
            }
        }

        /// <summary>
        /// 反向开仓
        /// </summary>
        public bool IsReverseVisible
        {
            get
            {
                return _isReverseVisible;
            }
            set
            {
                Set(() => IsReverseVisible, ref _isReverseVisible, value);
            }
        }
        
        #endregion

        #region 行情
        /// <summary>
        /// 注册报价接收
        /// </summary>
        void RegisterReceiveRealTimeQuote()
        {
            // Registers this instance with the ReceiveRealTimeQuote token. Each push is passed to
            // UpdateData until one of the unregister methods runs.
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote,
                quoteList =>
                {
                    UpdateData(quoteList);
                });
        }
        /// <summary>
        /// 接收到推送的报价时，刷新界面数据
        /// </summary>
        /// <param name="quoteList"></param>
        void UpdateData(List<QuoteGoods> quoteList)
        {
            // Only pushes for the current goods are handled. Market-making goods recompute the
            // quote from bid and ask.
            if (CurrentGoods == null) return;
            if (quoteList == null || !quoteList.Any()) return;
            // Only pushes whose code matches the current goods are handled. Several matching
            // entries in one push are each processed.
            foreach (var quote in quoteList)
            {
                if (quote != null && quote.GoodsCode == CurrentGoods.GoodsCode)
                {
                    if (CurrentGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
                    {
                        UpdateQuotePrice();
                    }
                    else
                    {
                        // The depth lists are rebuilt from the pushed quote, but QuotePrice is
                        // read from the current goods' own lists: a held Buy takes the best bid,
                        // anything else the best ask.
                        if (quote.BidList != null) BidCommissions = SortCommissions(true, quote.BidList);
                        if (quote.AskList != null) AskCommissions = SortCommissions(false, quote.AskList);
                        if (OpenDirection == Direction.Buy)
                        {
                            if (_currentGoods.BidList != null && _currentGoods.BidList.Any())
                                QuotePrice = _currentGoods.BidList[0].Price;
                        }
                        else if (_currentGoods.AskList != null && _currentGoods.AskList.Any())
                            QuotePrice = _currentGoods.AskList[0].Price;
                    }
                    // Refreshes the stop limit displays, which move with each new bid and ask.
                    SetUpdateProfitLossPrice();
                }
            }
        }
        #endregion

        #region 竞价
        /// <summary>
        /// 竞价品种
        /// </summary>
        public bool IsBidMarket
        {
            get { return _isBidMarket; }
            set
            {
                // The window height follows the mode on every assignment: 500 for bid goods and
                // 460 otherwise.
                Set(() => IsBidMarket, ref _isBidMarket, value);
                if (value)
                {
                    WindowHeight = c_bidWindowHeight;
                }
                else
                {
                    WindowHeight = c_makeMarketHeight;
                }
                RaisePropertyChanged(() => OrderTypes);
            }
        }
        /// <summary>
        /// 品种是否可以更改
        /// </summary>
        public bool IsGoodsEnable
        {
            get { return _isGoodsEnable; }
            set { Set(() => IsGoodsEnable, ref _isGoodsEnable, value); }
        }
        /// <summary>
        /// 成交方向是否可以更改
        /// </summary>
        public bool IsDirectionEnable
        {
            get { return _isDirectionEnable; }
            set { Set(() => IsDirectionEnable, ref _isDirectionEnable, value); }
        }

        /// <summary>
        /// 品种单位跳
        /// </summary>
        public double PriceMinUnit
        {
            get { return _priceMinUnit; }
            set
            {
                Set(() => PriceMinUnit, ref _priceMinUnit, value);
            }
        }

        /// <summary>
        /// 买价集合
        /// </summary>
        public List<Commission> BidCommissions
        {
            get { return _bidCommissions; }
            set { Set(() => BidCommissions, ref _bidCommissions, value); }
        }
        /// <summary>
        /// 卖价集合
        /// </summary>
        public List<Commission> AskCommissions
        {
            get { return _askCommissions; }
            set { Set(() => AskCommissions, ref _askCommissions, value); }
        }


        /// <summary>
        /// 根据买卖价进行排序规则
        /// </summary>
        /// <param name="bid"></param>
        /// <param name="commissions"></param>
        /// <returns></returns>
        List<Commission> SortCommissions(bool bid, Commission[] commissions)
        {
            // Numbers the entries from 1 in array order and writes LastSettlement and the price
            // format onto the items themselves. The ask side is reversed: asks a, b, c get indexes
            // 1, 2, 3 and come back as c, b, a. An empty array gives an empty list.
            var cis = new List<Commission>();
            int i = 1;
            foreach (var item in commissions)
            {
                item.Index = i;
                item.LastSettlement = CurrentGoods.LastSettlement;
                item.FormatString = PriceFormat;
                cis.Add(item);
                i++;
            }
            if (!bid)
            {
                cis = cis.OrderByDescending(item => item.Index).ToList();
            }
            return cis;
        }
        #endregion

        #region 现在和竞价无关的方法
        /// <summary>
        /// 设置品种为报价还市价
        /// </summary>
        void SetMarketOrBid()
        {
            // With no goods or no parameters, the dialog falls back to the market layout and
            // leaves the order type unchanged.
            if (CurrentGoods == null || CurrentGoods.GoodsParameters == null)
            {
                MarketVisibility = Visibility.Visible;
                MarketOrderGridVisibility = Visibility.Visible;
                LimitOrderGridVisibility = Visibility.Collapsed;
                BidVisibility = Visibility.Collapsed;
                IsBidMarket = false;
                return;
            }
            //计算跳动一位的值
            if (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
            {
                // One price tick is 10^-figures. For example, 2 figures give 0.01 and 0 figures
                // give 1. Outside the -20 to 20 range the previous tick is kept.
                PriceMinUnit = 1 / Math.Pow(10, _currentGoods.GoodsParameters.HqExchFigures);
            }
            switch (CurrentGoods.GoodsParameters.TradeMode)
            {
                case TradeModeType.BidGoods://竞价
                    BidVisibility = Visibility.Visible;
                    MarketVisibility = Visibility.Collapsed;
                    if (CurrentGoods.BidList != null) BidCommissions = SortCommissions(true, CurrentGoods.BidList);
                    if (CurrentGoods.AskList != null) AskCommissions = SortCommissions(false, CurrentGoods.AskList);
                    IsBidMarket = true;
                    // BidPattern 1 forces PriceClose and locks the close-mode selector. Other
                    // patterns follow _isInitMarket.
                    if (CurrentGoods != null && CurrentGoods.GoodsParameters.BidPattern == 1)
                    {
                        CurrentOrderType = OrderType.PriceClose;
                        TradeCloseModeIsEnable = false;
                    }
                    else
                    {
                        CurrentOrderType = _isInitMarket ? OrderType.ReverseClose : OrderType.PriceClose;
                        TradeCloseModeIsEnable = true;
                    }

                    break;
                case TradeModeType.MarketGoods://电子行市
                    BidVisibility = Visibility.Collapsed;
                    MarketVisibility = Visibility.Visible;
                    IsBidMarket = false;
                    // On market-making goods the initial mode maps to a market close or a
                    // stop-loss/take-profit close. This assignment runs the CurrentOrderType
                    // setter, which resets Lot and the grid visibility.
                    CurrentOrderType = _isInitMarket ? OrderType.MakeMarket : OrderType.StopLossProfitClose;
                    break;
                // Other trade modes keep the current order type, so the grid switch below relies
                // on its value.
                default:
                    MarketVisibility = Visibility.Visible;
                    BidVisibility = Visibility.Collapsed;
                    IsBidMarket = false;
                    break;
            }
            //切换窗口
            switch (this.CurrentOrderType)
            {
                // The grids are set again from the final order type. This also covers the default
                // branch above, where the CurrentOrderType setter did not run.
                case OrderType.MakeMarket:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;
                case OrderType.StopLossProfitClose:
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                    break;
                case OrderType.ReverseClose:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;
                case OrderType.PriceClose:
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                    break;
                default:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;
            }
        }
        /// <summary>
        /// 方向改变时的一些操作
        /// </summary>
        void DirectionChange()
        {
            // Lots are recomputed only when the user can change the direction. Constructors that
            // fix the direction keep their own lot values.
            if (IsDirectionEnable)
            {
                //如果不是平掉所有持仓，则可平持仓数为当前方向持仓
                if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.FundAccount)
                {
                    // Fund accounts add up Lot across the cached open orders for this goods and
                    // direction. With none, the method returns early and skips the bid price
                    // refresh and UpdateQuotePrice.
                    var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                    var openOrdersList = openOrders.Where(holding => holding.GoodsCode == CurrentGoods.GoodsCode
                        && holding.OpenDirection == OpenDirection).ToList();
                    if (!openOrdersList.Any()) return;
                    MaxLot = openOrdersList.Sum(order => order.Lot);
                    Lot = MaxLot;
                }
                else
                {
                    // Other accounts take Lot from the first matching cached summary, and MaxLot
                    // stays unchanged when nothing matches.
                    var holdingSummaries = UserManager.CacheHoldingSummaries(UserManager.CurrentTradeAccount);
                    var holdingDetails =
                        holdingSummaries.Where(holding => holding.GoodsCode == CurrentGoods.GoodsCode && holding.OpenDirection == OpenDirection).ToList();
                    if (holdingDetails.Any())
                    {
                        MaxLot = holdingDetails[0].Lot;
                        Lot = MaxLot;
                    }
                }
            }
            if (_currentGoods == null)
                return;
            //如果为竞价品种，方向改变时重新获取成交价位和范围
            if (IsBidMarket)
            {
                //竞价修改成交平仓范围
                var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                // For bid goods the price is taken again from the depth on the side being closed
                // against, and the close range is rebuilt when matching orders and the account's
                // exchange are both cached.
                var openOrdersList = openOrders.Where(holding => holding.GoodsCode == CurrentGoods.GoodsCode && holding.OpenDirection == OpenDirection).ToList();
                var exchage = CacheManager.CacheExchanges.FirstOrDefault(exchangeItem =>
                    exchangeItem.ExchangeId == UserManager.CurrentTradeAccount.ExchangeId);
                // On bid goods, closing a short starts from the best ask and closing a long from
                // the best bid.
                if (_openDirection == Direction.Sell)
                {
                    if (_currentGoods.AskList != null && _currentGoods.AskList.Any())
                    {
                        ExecutePrice = _currentGoods.AskList[0].Price;
                        QuotePrice = _currentGoods.AskList[0].Price;
                    }
                }
                else
                {
                    if (_currentGoods.BidList != null && _currentGoods.BidList.Any())
                    {
                        ExecutePrice = _currentGoods.BidList[0].Price;
                        QuotePrice = _currentGoods.BidList[0].Price;
                    }
                }
                if (openOrdersList.Any()
                && exchage != null)
                {
                    SetCloseRange(openOrdersList, exchage);
                }
                RaisePropertyChanged(() => PriceVailedString);
            }
            // This runs after the depth price. For any type but ReverseClose it sets QuotePrice
            // back to BidPrice or AskPrice, while ExecutePrice keeps the depth price.
            UpdateQuotePrice();
        }
        /// <summary>
        /// 竞价修改成交平仓范围
        /// </summary>
        /// <param name="holdDetials"></param>
        void SetCloseRange(List<OpenOrder> holdDetials, Exchange exchage)
        {

            // Both parameters are ignored. The mode is reset to CloseAll, which runs
            // TradeCloseModeChange.
            TradeCloseModes = new Dictionary<TradeCloseMode, string>()
                {
                    {TradeCloseMode.CloseAll,Zalrilia_Resource.Trade_Unlimit}
                };
            TradeCloseMode = TradeCloseMode.CloseAll;
        }
        /// <summary>
        /// 交易手段类型改变
        /// </summary>
        void TradeCloseModeChange()
        {
            // Applies only to dialogs without a single open order. If the account's exchange is
            // not cached, the method returns and MaxLot and Lot stay as they were.
            if (CurrentGoods != null && OpenOrder == null)
            {
                var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                var openOrdersList = openOrders.Where(holding => holding.GoodsCode == CurrentGoods.GoodsCode && holding.OpenDirection == OpenDirection).ToList();
                var exchange = CacheManager.CacheExchanges.FirstOrDefault(exchangeItem =>
                        exchangeItem.ExchangeId == UserManager.CurrentTradeAccount.ExchangeId);
                if (exchange == null)
                    return;

                // Splits by whether the open date falls on the exchange's trade date. For example,
                // orders of 1 and 2 opened on that date plus an older order of 3 give CloseToday
                // 3, CloseHistory 3 and CloseAll 6. Close leaves MaxLot as it was.
                switch (_tradeCloseMode)
                {
                    case TradeCloseMode.CloseToday:
                        MaxLot = openOrdersList.Where(todayOrder => exchange.TradeDate.Date.Equals(todayOrder.OpenDate.Date)).Sum(order => order.AvailQty);
                        break;
                    case TradeCloseMode.CloseHistory:
                        MaxLot = openOrdersList.Where(todayOrder => !exchange.TradeDate.Date.Equals(todayOrder.OpenDate.Date)).Sum(order => order.AvailQty);
                        break;
                    case TradeCloseMode.CloseAll:
                        MaxLot = openOrdersList.Sum(order => order.AvailQty);
                        break;
                    case TradeCloseMode.Close:
                        break;
                    default:
                        MaxLot = openOrdersList.Sum(order => order.AvailQty);
                        break;
                }
                // Bid goods replace the computed total with the holding's available
                // quantity.
                if (CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
                {
                    // Bid goods replace the computed sum with AvailQty from the dialog's own
                    // summary, or with the first matching cached summary's AvailQty.
                    if (CurrentGoods != null && IsHoldingSummary && HoldingSummary != null)
                    {
                        MaxLot = HoldingSummary.AvailQty;
                    }
                    else
                    {
                        var holdingSummaries = UserManager.CacheHoldingSummaries(UserManager.CurrentTradeAccount);
                        var holdingDetails =
                            holdingSummaries.Where(
                                holding =>
                                holding.GoodsCode == CurrentGoods.GoodsCode &&
                                holding.OpenDirection == OpenDirection).ToList();
                        if (holdingDetails.Any())
                        {
                            MaxLot = holdingDetails[0].AvailQty;
                        }
                    }
                }
                // Lot always follows the new MaxLot, even when the Close branch left MaxLot
                // unchanged.
                Lot = MaxLot;
            }
        }

        /// <summary>
        /// 默认赋值
        /// </summary>
        /// <param name="selectGoods"></param>
        void SetInitDatas(QuoteGoods selectGoods)
        {
            // A null goods leaves all lot and order-type state unchanged.
            if (selectGoods == null) return;
            // Runs when goods are selectable, or for account-wide bid dialogs. Within the inner
            // branch the goods is not bid goods, so SetMarketOrBid has left IsBidMarket false and
            // MakeMarket is chosen.
            if (IsGoodsEnable || (OpenOrder == null && IsBidMarket))
            {
                RaisePropertyChanged(() => OrderTypes);
                if (CurrentGoods != null && CurrentGoods.GoodsParameters.TradeMode != TradeModeType.BidGoods)
                {
                    CurrentOrderType = IsBidMarket ? OrderType.ReverseClose : OrderType.MakeMarket;
                }
                // SetMakeMarketPropety picks the direction and caps the lot from the cached
                // holdings of this goods.
                SetMakeMarketPropety(selectGoods);
            }
            if (OpenOrder != null && IsBidMarket)
            {
                // A single order on bid goods needs the account's exchange in the cache. Without
                // it, the close mode and lot are left untouched.
                var exchage = CacheManager.CacheExchanges.FirstOrDefault(exchangeItem =>
                    exchangeItem.ExchangeId == UserManager.CurrentTradeAccount.ExchangeId);
                //竞价修改成交平仓范围 持仓明细不传
                if (exchage == null)
                    return;
                TradeCloseModes = new Dictionary<TradeCloseMode, string>()
                {
                    {TradeCloseMode.CloseAll,Zalrilia_Resource.Trade_Unlimit}
                };
                TradeCloseMode = TradeCloseMode.CloseAll;
                // TradeCloseModeChange returned at once because OpenOrder is set, so the cap is
                // set here from the order's available quantity.
                MaxLot = OpenOrder.AvailQty;
                Lot = MaxLot;
            }
        }
        /// <summary>
        /// 获取最小商品数
        /// </summary>
        void QueryRules(QuoteGoods goods)
        {
            // Nothing changes when no goods, no parameters or no cached rules are present. Other
            // account types keep the previous MinLot.
            if (goods != null && goods.GoodsParameters != null && CacheManager.CacheParameterRule.Any())
            {
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount || IsBidMarket)
                {
                    var rule = CacheManager.CacheParameterRule.FirstOrDefault(k => k.GoodsCode == goods.GoodsCode);
                    // A cached rule with a positive MinLot wins. Otherwise the goods'
                    // MinOpenNumber is used.
                    if (rule != null && rule.MinLot > 0)
                    {
                        MinLot = rule.MinLot;
                    }
                    else
                    {
                        MinLot = goods.GoodsParameters.MinOpenNumber;
                    }
                }
            }
        }

        /// <summary>
        /// //市价的时候 资金类型，因为库存中没有明细表，所以要从请求回来的全局缓存方法里面获取持仓
        /// </summary>
        /// <param name="goods"></param>
        void SetMakeMarketPropety(QuoteGoods goods)
        {
            //市价的时候 资金类型，因为库存中没有明细表，所以要从请求回来的全局缓存方法里面获取持仓
            if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.FundAccount)
            {
                var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                var openOrdersList = openOrders.Where(holding => holding.GoodsCode == goods.GoodsCode).ToList();

                if (!openOrdersList.Any()) return;

                // Adds up held lots per side. For example, buys of 1 and 2 with a sell of 0.5 give
                // Buy, MaxLot 3 and a selectable direction. The Buy side wins whenever both sides
                // hold lots.
                decimal buyLot = 0;
                decimal sellLot = 0;
                foreach (var openOrder in openOrdersList)
                {
                    if (openOrder.OpenDirection == Direction.Sell)
                        sellLot += openOrder.Lot;
                    else
                        buyLot += openOrder.Lot;
                }

                if (buyLot > 0)
                {
                    OpenDirection = Direction.Buy;
                    MaxLot = buyLot;
                    Lot = MaxLot;
                }
                else if (sellLot > 0)
                {
                    OpenDirection = Direction.Sell;
                    MaxLot = sellLot;
                    Lot = MaxLot;
                }

                // The direction stays selectable only when both sides hold lots.
                if (sellLot > 0 && buyLot > 0)
                    IsDirectionEnable = true;
                else
                    IsDirectionEnable = false;

                return;
            }

            var holdingSummaries = UserManager.CacheHoldingSummaries(UserManager.CurrentTradeAccount);
            var holdingDetails = holdingSummaries.Where(holding => holding.GoodsCode == goods.GoodsCode).ToList();
            if (!holdingDetails.Any()) return;


            // Non-fund accounts start from the first matching summary's direction, and the
            // OpenDirection setter then runs DirectionChange.
            OpenDirection = holdingDetails[0].OpenDirection;
            //竞价下选择的持仓品种不支持市价，设置为不支持下单类型(市价)
            IsOrderTypeEnable = (!IsBidMarket || CurrentGoods.GoodsParameters.TradeMode != TradeModeType.BidGoods) && IsBidMarket;


            // One summary fixes the direction and two make it selectable. Any other count leaves
            // IsDirectionEnable as it was.
            if (holdingDetails.Count == 1)
            {
                IsDirectionEnable = false;
            }

            if (holdingDetails.Count == 2)
            {
                IsDirectionEnable = true;
            }
        }
        /// <summary>
        /// 更新报价信息
        /// </summary>
        void UpdateQuotePrice()
        {
            if (CurrentGoods == null || UserManager.CurrentTradeAccount == null)
                return;

            // ReverseClose shows no quote. Otherwise a held Sell shows BidPrice and any other
            // direction shows AskPrice.
            if (CurrentOrderType == OrderType.ReverseClose)
            {
                QuotePrice = 0;//反向开仓市价的时候，最新价为空
            }
            else
                QuotePrice = OpenDirection == Direction.Sell ?
                    CurrentGoods.BidPrice : CurrentGoods.AskPrice;
        }
        /// <summary>
        /// 取消接收行情
        /// </summary>
        /// <param name="recepter"></param>
        public static void UnReceiveRealTimeQuote(object recepter)
        {
            // Static, and removes every Messenger registration of the given recipient, not only
            // the quote subscription.
            Messenger.Default.Unregister(recepter);
        }

        /// <summary>
        /// 提交委托
        /// </summary>
        int PostOrder(out EntrustOrder order)
        {
            // EntrustPrice uses ExecutePrice for PriceClose and StopLossProfitClose. The market
            // types use QuotePrice, which is 0 for ReverseClose.
            var entrustOrder = new EntrustOrder
            {
                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                AccountType = UserManager.CurrentTradeAccount.AccountType,
                OrderType = CurrentOrderType,
                EntrustQuantity = Lot,
                GoodsCode = CurrentGoods.GoodsCode
            };
            //竞价类型在报价里面
            entrustOrder.EntrustPrice = (CurrentOrderType == OrderType.PriceClose || CurrentOrderType == OrderType.StopLossProfitClose) ? ExecutePrice : QuotePrice;
            if (CurrentOrderType == OrderType.StopLossProfitClose)//市价部分可以设置止损止盈
            {
                // An unchecked stop is sent as 0. The validity type goes only with stop orders.
                entrustOrder.SLPrice = StopLossChecked ? StopLoss : 0;
                entrustOrder.SPPrice = StopProfitChecked ? StopProfit : 0;
                entrustOrder.ValidType = CurrentExpirationType;
                if (_openOrder != null)
                {
                    // An order that already has a related stop order is sent as a modification
                    // that references that order. Otherwise the stop order references the open
                    // order's own number.
                    if (_openOrder.RelateOrderID > 0)
                    {
                        entrustOrder.OrderType = OrderType.StopLossProfitModify;
                        entrustOrder.RelationTicket = _openOrder.RelateOrderID;
                    }
                    else
                    {
                        //持仓单上的所有设置止盈止损设为该单
                        entrustOrder.RelationTicket = OpenOrder.OrderNumber;
                    }
                }
            }
            else
            {
                // The other order types reference the open order when there is one. Account-wide
                // closes send no RelationTicket.
                if (_openOrder != null)
                {
                    entrustOrder.RelationTicket = OpenOrder.OrderNumber;
                }
            }
            if (CurrentOrderType == OrderType.MakeMarket || CurrentOrderType == OrderType.ReverseClose)
            {
                // Pips are truncated to int and sent as 0 when adjustment is off. For example,
                // Pips 7.9 becomes 7. For bid goods this field is overwritten further down.
                entrustOrder.AllowTradeSub = IsAllowPips ? (int)Pips : 0;//允许挪价
                entrustOrder.ReverseOpenFlag = ReverseOpenChecked ? ReverseOpenFlag.ReverseOpenFlag_True : ReverseOpenFlag.ReverseOpenFlag_False;
            }
            // Fetched per trader and goods. The PtSub assignments below dereference it, so it must
            // not be null.
            var tradeGoodsPips = UserManager.GetTraderGoodsPips(UserManager.CurrentTradeAccount.TradeCode, CurrentGoods.GoodsCode);
            // A single order supplies its settlement member. Fund accounts take it from the first
            // cached open order with the same goods and direction.
            if (OpenOrder != null)
            {
                entrustOrder.SpecialAccount = OpenOrder.SettlementMember;
            }
            //资金账户平仓时委托单获取特殊席位
            else if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.FundAccount)
            {
                var openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                var openOrder = openOrders.FirstOrDefault(holder => holder.GoodsCode == CurrentGoods.GoodsCode
                    && holder.OpenDirection == OpenDirection);
                if (openOrder != null)
                {
                    entrustOrder.SpecialAccount = openOrder.SettlementMember;
                }
            }
            // The order side is opposite to the held side. For example, a held Sell with BidPips 3
            // and BuyptSub 2 gives a Buy order with PtSub 5 and CurtQuotePrice set to the bid.
            if (OpenDirection == Direction.Sell)
            {
                entrustOrder.BuyOrSell = Direction.Buy;
                entrustOrder.PtSub = tradeGoodsPips.BidPips + CurrentGoods.GoodsParameters.BuyptSub;
                entrustOrder.CurtQuotePrice = CurrentGoods.BidPrice;
            }
            else
            {
                entrustOrder.BuyOrSell = Direction.Sell;
                entrustOrder.PtSub = tradeGoodsPips.AskPips + CurrentGoods.GoodsParameters.SellptSub;//差价向下
                entrustOrder.CurtQuotePrice = CurrentGoods.AskPrice;
            }
            // Bid goods carry the close mode, the order mode and a strategy that follows
            // ReverseOpenChecked. The reverse-open price is copied from EntrustPrice.
            if (IsBidMarket)
            {
                entrustOrder.TradeCloseMode = TradeCloseMode;
                entrustOrder.OrderMode = OrderMode;
                entrustOrder.StrategyType = ReverseOpenChecked ? StrategyType.ReverseOpen : (StrategyType)(-1); //自动发送下一张委托单
                entrustOrder.ReverseOpenPrice = entrustOrder.EntrustPrice;//反向开仓价格，跟委托价相同

                // Replaces the value set above with the untruncated Pips, without regard to
                // IsAllowPips.
                entrustOrder.AllowTradeSub = Pips;//差价 -市价同报价类型一致 -允许挪价使用
            }
            else
            {
                // Non-bid goods send both enums cast from -1.
                entrustOrder.OrderMode = (OrderMode)(-1);
                entrustOrder.TradeCloseMode = (TradeCloseMode)(-1);
            }
            order = entrustOrder;
            // The order is returned through the out parameter before the call, and the service's
            // code is returned as is. OKCommand treats 0 as success.
            return _orderService.EntrustOrder(entrustOrder, UserManager.CurrentTradeAccount.LoginCode);
        }

        /// <summary>
        /// 获取是否可以关闭窗口
        /// </summary>
        /// <returns></returns>
        private bool GetCanClose()
        {
            return _canClose;
        }

        #region Timer管理
        void InitTimer()
        {
            // The countdown starts at the configured server timeout and BusyTips shows it at once.
            _countTime = ApplicationParameter.ServerTimeOut;
            // A System.Timers.Timer raises Elapsed on a thread-pool thread each second, so
            // BusyTips is updated off the UI thread.
            _timer = new Timer(1000);

            _timer.AutoReset = true;
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();
            BusyTips = string.Format(Zalrilia_Resource.Busy_Summit_Wait,_countTime);
            // Blocks closing until DisposeTimer sets the flag back.
            _canClose = false;
            ClosedCommand.RaiseCanExecuteChanged();
        }

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Lowers the count by one per tick. For example, a timeout of 30 shows 29 after the
            // first second.
            _countTime--;
            BusyTips = string.Format(Zalrilia_Resource.Busy_Summit_Wait, _countTime);
        }

        void DisposeTimer()
        {
            // Stops the timer, detaches the handler and closes it, then allows closing again. Each
            // submission gets a new timer from InitTimer.
            _timer.Stop();
            _timer.Elapsed -= _timer_Elapsed;
            _timer.Close();
            _canClose = true;
            ClosedCommand.RaiseCanExecuteChanged();
        }
        #endregion
        #endregion
    }
}
