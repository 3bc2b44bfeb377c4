/*
 * Drives a WPF dialog that places an opening order on one goods item. It works in one of two
 * modes: a market-goods mode, with Market and CommonLimit orders, or a bid-market mode, with
 * MarketOpenOrder and LimitOpenOrder against the goods' bid and ask books. Setting CurrentGoods is
 * the hub of the flow. It picks the mode through SetMarketOrBid, loads lot limits from cached
 * parameter rules on a background task, and seeds the quote and entrust prices. The
 * OrderDirection, ExecutePrice and Lot setters re-raise the validation, limit and margin
 * properties that depend on them. Real-time quotes arrive through Messenger.Default and refresh
 * prices for the matching goods code. The OK command validates through the string-returning
 * *Vailed properties, then posts an EntrustOrder on a background task under a countdown timer that
 * blocks closing, and marshals the result back through the application dispatcher.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;
using LogHelper = Zalrilia.PC.Common.Helpers.LogHelper;
using Resource = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource;

#endregion

namespace Zalrilia.ClientTerminal.Trade.ViewModels
{
    /// <summary>
    /// Keeps all dialog state in its own fields and reads the current account from UserManager and
    /// the rules from CacheManager. Most getters recompute from that state on every read, so
    /// raising a property change is how stale text and limits get refreshed in the view.
    /// </summary>
    public class OpenOrderViewModel : ViewModelBase
    {
        #region 私有变量

        /// <summary>
        /// Both services are resolved from SimpleIoc in the constructor, after InitializeParameters
        /// has already run.
        /// </summary>
        private IGoodsService _goodsService = null;
        private IOrderService _orderService = null;
        private bool _oKButtonEnabled = true;
        private string _busyTips;
        private ExpirationType _currentExpirationType;
        private QuoteGoods _currentGoods;
        /// <summary>
        /// Starts true, so the buy side is the preselected side; writing it through IsBidDirection
        /// also sets OrderDirection to Buy or Sell.
        /// </summary>
        private bool __isBidDirection = true;
        private bool _isSellDirection;
        private Direction _orderDirection;
        private OrderType _currentOrderType;
        private bool _executePriceUpdateFlag;
        private ObservableCollection<QuoteGoods> _goodsList;
        private bool _isBusy;
        private static Dictionary<string, ParameterRule> dicIncreaseRule = new Dictionary<string, ParameterRule>();
        private OrderMode _orderMode = OrderMode.InValid;
        private List<Member> _member;
        /// <summary>
        /// Records whether the dialog opened for a market order; SetMarketOrBid maps true to Market
        /// or MarketOpenOrder and false to CommonLimit or LimitOpenOrder, depending on the goods'
        /// trade mode.
        /// </summary>
        private bool _isInitMarket = true;
        private bool _isBidMarket = false;
        /// <summary>
        /// Read once from ApplicationParameter when the view model is built;
        /// SellRadioButtonVisibility treats 0 as show and 1 as hide for bid goods that are not
        /// BidPattern 1.
        /// </summary>
        private readonly int BidMarketHideType = ApplicationParameter.BidMarketHideType;
        private decimal _maxNum;
        private bool _isValidated;
        private Visibility _limitOrderGridVisibility;
        private decimal _maxLot1;
        private static object _lockObject = new object();
        private decimal _lot;
        private Visibility _marketOrderGridVisibility;
        /// <summary>
        /// Default allowed pips of 5, kept for bid goods and replaced by the server value in
        /// GetGoodsPips for market goods.
        /// </summary>
        private decimal _pips = 5m;
        private decimal _minPips;
        private decimal _incrementPips = 5;
        /// <summary>
        /// Starts at -1 until the CurrentGoods setter or QueryRules loads a real maximum open lot.
        /// </summary>
        private decimal _maxLot = -1m;
        private bool _isAllowPips;
        private Visibility _isTimeVisibility = Visibility.Collapsed;
        private DateTime _vailedDateTime = DateTime.Now;
        private string _priceVailedString = string.Empty;
        private string _maxNumString = null;
        /// <summary>
        /// Grid row index for the pips controls, switched between 10 and 12 by MemberVisibility.
        /// </summary>
        private int _setPipsRow = 10;
        private Visibility _memberVisibility = Visibility.Collapsed;
        private bool _memberIsEnable = true;
        private Visibility _priceTipsvVisibility = Visibility.Collapsed;
        private string _expirationVailed;
        private double _priceMinUnit;
        private List<SpecialMember> _specMemberCodes;
        private SpecialMember _currentSpecCode;
        private Visibility _upPriceVisibility;
        private Visibility _fallPriceVisibility;
        private decimal _stopLoss;
        private bool _stopLossChecked;
        private decimal _stopProfit;
        private bool _stopProfitChecked;
        private const decimal _memberPips = 30m;
        private const decimal c_memberDefautLot = 1m;
        private const decimal c_LotBit = 0.01M;
        private Visibility _sellRadioButtonVisibility;
        private Visibility _bidVisibility = Visibility.Collapsed;
        private Visibility _marketVisibility;
        private bool _isOrderTypeEnable = true;
        private decimal _minLot;
        private decimal _entructPriceRange;
        private decimal _maxLimit;
        private decimal _minLimit;
        private List<Commission> _bidCommissions;
        private List<Commission> _askCommissions;
        private decimal _quotePrice;
        private double _windowHeight = 480;
        private decimal _slTriggerPrice;
        private bool _spStrategyEnable;
        private bool _slStrategyEnable;
        private bool _spEnable;
        private bool _slEnable;
        private decimal _sPTriggerPrice;
        private StrategyType _strategyType = StrategyType.None;

        #endregion

        #region 构造函数

        /// <summary>
        /// The order of steps matters. InitializeParameters gives Lot, price and expiration their
        /// defaults before any goods exists, and _isInitMarket is set before CurrentGoods because
        /// SetMarketOrBid reads it to choose the order type. When quoteGoods is passed, the list is
        /// narrowed to goods in the same MarketId and the item with the same code is preselected.
        /// Otherwise the first goods of the account's exchange is chosen.
        /// </summary>
        public OpenOrderViewModel(QuoteGoods quoteGoods, OrderType orderType = OrderType.Market)
        {
            InitializeParameters();
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();
            if (orderType == OrderType.Market)
                _isInitMarket = true;
            else
                _isInitMarket = false;

            // This value can be replaced moments later, when the CurrentGoods setter runs
            // SetMarketOrBid for bid or market goods.
            CurrentOrderType = orderType;
            IsAllowPips = true;

            if (UserManager.CurrentTradeAccount != null)
            {
                // Without a current trade account the list stays null and no goods is selected, so
                // GoodsVailedString reports the missing selection.
                GoodsList =
                    _goodsService.GetGoodsInfoListByExchangeId(UserManager.CurrentTradeAccount.ExchangeId);

                if (quoteGoods != null)
                {
                    GoodsList =
                        GoodsList.Where((QuoteGoods good) =>
                            good.GoodsParameters.MarketId == quoteGoods.GoodsParameters.MarketId).ToObservableCollection();
                }

                // FirstOrDefault yields null when the passed code is not in the filtered list,
                // which leaves CurrentGoods null.
                if (GoodsList != null && GoodsList.Any(z => z != null))
                    CurrentGoods =
                        quoteGoods == null
                            ? GoodsList.FirstOrDefault()
                            : GoodsList.FirstOrDefault(goods => goods.GoodsCode == quoteGoods.GoodsCode);
            }

            // IsInvestorAccount depends only on UserManager, so one raise here is enough for the
            // view.
            RaisePropertyChanged(() => IsInvestorAccount);
            // Quote registration happens after goods selection, so the first pushed quote list is
            // matched against the chosen goods code.
            RegisterReceiveRealTimeQuote();
            // Only market goods query server pips here; bid goods keep the default Pips of 5.
            if (quoteGoods != null && quoteGoods.GoodsParameters.TradeMode == TradeModeType.MarketGoods)
            {
                GetGoodsPips(quoteGoods);
            }

            // ExpirationTypes is built from CurrentGoods; with no goods its getter catches the
            // failure, logs it and returns an empty dictionary, so the expiration stays at Today
            // from InitializeParameters.
            if (ExpirationTypes != null && ExpirationTypes.Count > 0)
                CurrentExpirationType = ExpirationTypes.Keys.First();
        }

        /// <summary>
        /// Non-empty only when no goods is selected; VailedFormData checks it first, so this
        /// message hides every other one.
        /// </summary>
        public string GoodsVailedString
        {
            get
            {
                if (CurrentGoods == null)
                    return Resource.GoodsSelect_Vailed;
                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the message on every read and stores it in _priceVailedString, which
        /// PriceTipsContainerVisibility reads. Later checks overwrite earlier ones. For a
        /// LimitOpenOrder at price -5 with LowPrice 90, the must-be-above-zero text is replaced by
        /// the range text that shows 90.
        /// </summary>
        public string PriceVailedString
        {
            get
            {
                _priceVailedString = String.Empty;

                // A price whose text is longer than 26 characters skips every other check and
                // returns the length message alone.
                if (ExecutePrice.ToString().Length > 26)
                {
                    _priceVailedString = Resource.PriceLengIsNotInLimit;
                }
                else
                {
                    if (CurrentGoods == null)
                    {
                        _priceVailedString = string.Empty;
                    }
                    if (CurrentOrderType == OrderType.CommonLimit)
                    {
                        if (ExecutePrice <= 0)
                            _priceVailedString = Resource.ExecutePrice_Vailed_UpZero;

                        if (ExecutePrice > MinLimit && ExecutePrice < MaxLimit)
                            _priceVailedString = Resource.Trade_EntrustPriceIsNotRangTip;
                    }
                    else if (CurrentOrderType == OrderType.LimitOpenOrder)
                    {
                        if (ExecutePrice <= 0)
                            _priceVailedString = Resource.ExecutePrice_Vailed_UpZero;

                        // Each bound applies only when it is positive, so a zero FallsPrice or
                        // RaisesPrice turns off that side. Reading LowPrice and UpPrice also
                        // updates their visibility properties.
                        if (ExecutePrice < LowPrice && LowPrice > 0)
                            _priceVailedString = String.Format(Resource.ExecutePrice_Vailed_Limite, LowPriceDisplay);
                        else if (ExecutePrice > UpPrice && UpPrice > 0)
                            _priceVailedString = String.Format(Resource.ExecutePrice_Vailed_Limite, UpPriceDisplay);
                    }
                    // Raised here because the container's visibility is derived from the string
                    // that was just stored.
                    RaisePropertyChanged(() => PriceTipsContainerVisibility);
                }
                return _priceVailedString;
            }
        }

        /// <summary>
        /// Upper lot bound used by LotVailedString; GetMaxNum sets it to the smaller of the
        /// affordable lots and MaxLot, or to 0 when that falls below MinLot.
        /// </summary>
        public decimal MaxNum
        {
            get { return _maxNum; }
            set { Set(() => MaxNum, ref _maxNum, value); }
        }

        public string MaxNumString
        {
            get { return _maxNumString; }
            set { Set(() => MaxNumString, ref _maxNumString, value); }
        }

        /// <summary>
        /// Lots affordable from the first funds account's available margin, computed in GetMaxNum
        /// and never left negative.
        /// </summary>
        public decimal MaxLot1
        {
            get
            {
                return _maxLot1;
            }
            set
            {
                Set(() => MaxLot1, ref _maxLot1, value);
            }
        }

        /// <summary>
        /// Filled only as a side effect of reading LotVailedString; it is empty whenever a lot
        /// message is returned.
        /// </summary>
        public string TipReferMargin
        {
            get;
            set;
        }

        /// <summary>
        /// Each check may overwrite the previous message, so the last failing check wins. For an
        /// investor with Lot 0.005, MinLot 1 and MaxNum 3, the two-decimal message is replaced by
        /// the lot-count message and then by the minimum-lot message, which is the one returned.
        /// </summary>
        public string LotVailedString
        {
            get
            {
                if (CurrentGoods == null)
                    return string.Empty;
                string strResult = "";
                TipReferMargin = string.Empty;
                if (Lot.ToString().Length > 26)
                {
                    strResult = Resource.NumLenthIsNotInLimit;
                }
                else
                {
                    // Decimal remainder is exact, so 1.25 passes and 1.255 fails the two-decimal
                    // rule.
                    if (Lot % c_LotBit != 0)
                    {
                        strResult = Resource.Trade_OnlyTwoDecimalPlaces;
                    }

                    if (MinLot != 0 && Lot % MinLot != 0)
                    {
                        strResult = String.Format(Resource.Trade_LotCountIncorrect, MinLot);
                    }
                    // Member accounts skip the range check. Others get it only when MinLot is at
                    // most MaxNum, so once GetMaxNum has set MaxNum to 0 no minimum or maximum
                    // message appears.
                    if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.MemberTradeAccount)
                    {
                        if (MinLot <= MaxNum)
                        {
                            if (Lot < MinLot)
                            {
                                strResult = String.Format(Resource.Lot_Open_UpOfMinOpenLot, MinLot);
                            }
                            if (Lot > MaxNum)
                            {
                                strResult = String.Format(Resource.Lot_Open_DownOfMaxOpenLot, MaxNum);
                            }
                        }
                    }

                    #region 银行交易数量是否大于0

                    // A zero or negative lot overrides every earlier message.
                    if (Lot <= 0)
                    {
                        strResult = Resource.Lot_Vailed_MustUpOfZero;
                    }

                    #endregion

                    #region 提示参考保证金数
                    // With no error, the reference margin is Lot times the one-lot margin from
                    // CalculationMargin: 2 lots at a one-lot margin of 100 show 200. It is shown
                    // only for non-member accounts or in the bid market.
                    if (strResult == null || strResult == "")
                    {
                        if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.MemberTradeAccount || IsBidMarket)
                        {
                            decimal referMargin = CalculationMarginLot(CurrentGoods);
                            TipReferMargin = String.Format(Resource.Trade_ReferenceMargin, referMargin);
                            RaisePropertyChanged(() => TipReferMargin);
                        }
                    }
                    else
                    {
                        TipReferMargin = String.Empty;
                        RaisePropertyChanged(() => TipReferMargin);
                    }

                    #endregion
                }

                return strResult;
            }
        }

        /// <summary>
        /// Row index bound by the view; MemberVisibility sets it so the pips row moves below the
        /// member selector when that selector is shown.
        /// </summary>
        public int SetPipsRow
        {
            get { return _setPipsRow; }
            set { Set(() => SetPipsRow, ref _setPipsRow, value); }
        }

        public Visibility MemberVisibility
        {
            get { return _memberVisibility; }
            set
            {
                Set(() => MemberVisibility, ref _memberVisibility, value);
                if (value == Visibility.Visible)
                {
                    SetPipsRow = 12;
                }
                else
                {
                    SetPipsRow = 10;
                }
            }
        }

        public bool MemberIsEnable
        {
            get { return _memberIsEnable; }
            set { Set(() => MemberIsEnable, ref _memberIsEnable, value); }
        }

        public Visibility PriceTipsvVisibility
        {
            get { return _priceTipsvVisibility; }
            set { Set(() => PriceTipsvVisibility, ref _priceTipsvVisibility, value); }
        }

        /// <summary>
        /// Visible only when the last PriceVailedString read found no error, so the price hint
        /// gives way to an error message.
        /// </summary>
        public Visibility PriceTipsContainerVisibility
        {
            get
            {
                if (_priceVailedString == string.Empty)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only Market orders with pips allowed are checked, and only a negative Pips value fails.
        /// </summary>
        public string PipsVailed
        {
            get
            {
                if (CurrentOrderType == OrderType.Market && IsAllowPips && Pips < 0)
                {
                    return Resource.Pips_MoreThenZero;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Member accounts outside the bid market need only a selected special member, and their
        /// stop settings are not checked here. For CommonLimit orders the stops must lie beyond the
        /// bounds: a buy needs StopProfit above MaxProfit and StopLoss below MaxLoss, a sell the
        /// reverse. Both must also be positive and at most 16 characters long.
        /// </summary>
        public string ProfitLossPipsSpecCodeVailed
        {
            get
            {
                //代客的点差和止盈止损
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount && !IsBidMarket)
                {
                    if (CurrentSpecCode == null)
                        return Resource.Order_MemberSelect;
                    else
                        return string.Empty;
                }
                if (CurrentOrderType == OrderType.Market)
                {
                    if (IsAllowPips && Pips < 0)
                    {
                        return Resource.Pips_MoreThenZero;
                    }
                    else if (IsAllowPips && Pips < 0)
                    {
                        return Resource.Trade_AllowSpreadsGreatZero;
                    }
                }
                else if (CurrentOrderType == OrderType.CommonLimit)
                {
                    if (StopProfitChecked)
                    {

                        if (OrderDirection == Direction.Sell)
                        {
                            if (StopProfit >= MaxProfit)
                                return Resource.Trade_ProfitIsOut;
                        }
                        else if (StopProfit <= MaxProfit)
                            return Resource.Trade_ProfitIsOut;
                        if (StopProfit <= 0)
                            return Resource.Trade_ProfitLessThanZero;
                        decimal tempProfit = StopProfit;
                        if (tempProfit.ToString().Length > 16)
                        {
                            return Resource.Trade_StopProfitLengthNotThan16;
                        }
                    }
                    if (StopLossChecked)
                    {

                        if (OrderDirection == Direction.Sell)
                        {
                            if (StopLoss <= MaxLoss)
                                return Resource.Trade_StopIsOut;
                        }
                        else if (StopLoss >= MaxLoss)
                            return Resource.Trade_StopIsOut;
                        if (StopLoss <= 0)
                            return Resource.Trade_StopLessThanZero;
                        if (StopLoss.ToString().Length > 16)
                        {
                            return Resource.Trade_StopLessLengthNotThan16;
                        }
                    }
                }
                return String.Empty;
            }
        }

        #endregion

        #region 重置可以下单数量

        /// <summary>
        /// Runs on the background task started by the CurrentGoods setter; the MaxLot and MinLot it
        /// sets feed GetMaxNum, which runs right after it on the same task.
        /// </summary>
        private void QueryRules(QuoteGoods goods)
        {
            // Rules apply only when cached rules exist. Only investor accounts or the bid market
            // read limits, with a rule value above 0 taking priority over the goods' own open
            // limits.
            if (goods.GoodsParameters != null && CacheManager.CacheParameterRule.Any())
            {
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount || IsBidMarket)
                {
                    ParameterRule rule =
                        CacheManager.CacheParameterRule.FirstOrDefault((ParameterRule k) =>
                            k.GoodsCode == goods.GoodsCode);
                    if (rule != null && rule.MaxLot > 0)
                    {
                        MaxLot = rule.MaxLot;
                    }
                    else
                    {
                        MaxLot = goods.GoodsParameters.MaxOpenNumber;
                    }
                    if (rule != null && rule.MinLot > 0)
                    {
                        MinLot = rule.MinLot;
                    }
                    else
                    {
                        MinLot = goods.GoodsParameters.MinOpenNumber;
                    }
                }

                // Lot is reset to MinLot whenever any rules are cached, including member accounts,
                // where MinLot keeps whatever value it already had.
                Lot = MinLot;
            }
        }

        /// <summary>
        /// Bid-market lots affordable from available margin: the margin divided by one lot's cost,
        /// which is price times AgreeUnit plus the open charge. With margin 10000, price 50,
        /// AgreeUnit 10 and a scale charge of 0.001, the charge is 0.5 and the result is 10000 /
        /// 500.5, about 19.98. A null goods or a missing account gives 0.
        /// </summary>
        private decimal MaxLotByInterest(QuoteGoods goods)
        {
            if (goods == null)
            {
                return 0;
            }
            decimal availmargin = 0;
            decimal result = 0;

            if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.FundsAccounts != null)
            {
                availmargin = UserManager.CurrentTradeAccount.FundsAccounts[0].AvailMargin;
                ParameterRule parameterRule = null;
                decimal dcOpenMarginAccount = 0;
                decimal execprice = 0;
                // MarketOpenOrder prices the lot at the goods' RaisesPrice for a buy and
                // FallsPrice for a sell; every other type uses the entered price.
                execprice = CurrentOrderType == OrderType.MarketOpenOrder ? OrderDirection == Direction.Buy ? UpPrice : LowPrice : _executePrice;
                if (ExecutePrice.ToString().Length <= 26)
                {
                    parameterRule = CacheManager.CacheParameterRule.Find((ParameterRule k) => k.GoodsCode == goods.GoodsCode);
                    // A scale charge is price times AgreeUnit times the absolute rate; otherwise
                    // it is the absolute fixed amount per lot. No matching rule leaves the
                    // rule-level charge at 0.
                    if (parameterRule != null)
                    {
                        dcOpenMarginAccount = parameterRule.OpenChargeType == ChargeModeType.Scale ? execprice * goods.GoodsParameters.AgreeUnit * Math.Abs(parameterRule.OpenCharge) : Math.Abs(parameterRule.OpenCharge);
                    }
                    // Investor accounts in the bid market pay the goods-level open charge on top
                    // of the rule-level charge.
                    if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount && IsBidMarket)
                    {
                        dcOpenMarginAccount += goods.GoodsParameters.OpenChargeType == ChargeModeType.Scale ? execprice * goods.GoodsParameters.AgreeUnit * Math.Abs(goods.GoodsParameters.OpenCharge) : Math.Abs(goods.GoodsParameters.OpenCharge);
                    }
                }
                // A zero price, such as a limit order with no price yet, cannot be divided by, so
                // the result falls back to MaxLot.
                if (execprice != 0)
                {
                    result = availmargin / (execprice * goods.GoodsParameters.AgreeUnit + dcOpenMarginAccount);
                    if (MinLot != 0 && MinLot >= 1)
                    {
                        // Keeps the larger of the whole-number floor and the largest MinLot
                        // multiple not above the result. For 19.98: MinLot 1.5 gives 19.5 over 19,
                        // while MinLot 2 gives 18, so 19 is kept. With MinLot below 1 this step is
                        // skipped.
                        result = result - (result % MinLot) > Math.Floor(result) ? result - result % MinLot : Math.Floor(result);
                    }
                    // Rounds to two decimals away from zero, so an unfloored 19.98001998 becomes
                    // 19.98.
                    result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    result = MaxLot;
                }
            }

            return result;
        }

        /// <summary>
        /// One lot's margin at the order's price, rounded to two decimals. Market types take the
        /// goods quote (AskPrice for a sell, BidPrice for a buy), and limit types take the entered
        /// price. A scale margin is price times rate times AgreeUnit: price 100, rate 0.1 and
        /// AgreeUnit 10 give 100. It returns 0 for null goods or a price whose text is longer than
        /// 26 characters.
        /// </summary>
        private decimal CalculationMargin(QuoteGoods goods)
        {
            if (goods == null) return 0;
            ParameterRule parameterRule = null;
            decimal result = 0;
            if (ExecutePrice.ToString().Length <= 26)
            {
                parameterRule = CacheManager.CacheParameterRule.Find((ParameterRule k) => k.GoodsCode == goods.GoodsCode);
                bool temp = CurrentOrderType == OrderType.Market || CurrentOrderType == OrderType.MarketOpenOrder;
                decimal execprice = temp ? OrderDirection == Direction.Sell ? goods.AskPrice : goods.BidPrice : _executePrice;
                if (parameterRule != null)
                {
                    result = parameterRule.MarketMarginType == ChargeModeType.Scale ? execprice * parameterRule.MarketMargin * goods.GoodsParameters.AgreeUnit : parameterRule.MarketMargin;
                }

                // Investor accounts outside the bid market pay the goods-level margin on top of
                // the rule-level margin.
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount && !IsBidMarket)
                {

                    result += goods.GoodsParameters.MarketMarginType == ChargeModeType.Scale ? execprice * goods.GoodsParameters.MarketMargin * goods.GoodsParameters.AgreeUnit : goods.GoodsParameters.MarketMargin;
                }
            }
            return Decimal.Round(result, 2);
        }

        /// <summary>
        /// The margin of the whole order, used only for the reference-margin hint in
        /// LotVailedString.
        /// </summary>
        private decimal CalculationMarginLot(QuoteGoods goods)
        {
            return Lot * CalculationMargin(goods);
        }

        #endregion

        #region 验证方法

        /// <summary>
        /// Holds an expiration message set through this property; VailedFormData checks it after
        /// the stop and member checks.
        /// </summary>
        public string ExpirationVailed
        {
            get { return _expirationVailed; }
            set { Set(() => ExpirationVailed, ref _expirationVailed, value); }
        }

        /// <summary>
        /// The first non-empty message wins, in this order: goods, price, lot, stops and member,
        /// expiration, pips. Each getter runs a second time when its text is copied into errorMsg,
        /// which repeats side effects such as the TipReferMargin update.
        /// </summary>
        private bool VailedFormData(out string errorMsg)
        {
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
            if (!string.IsNullOrWhiteSpace(ProfitLossPipsSpecCodeVailed))
            {
                errorMsg = ProfitLossPipsSpecCodeVailed;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(ExpirationVailed))
            {
                errorMsg = ExpirationVailed;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(PipsVailed))
            {
                errorMsg = PipsVailed;
                return false;
            }
            errorMsg = string.Empty;
            return true;
        }

        #endregion

        /// <summary>
        /// Price step of 10 to the power of minus the figures; SetEntrustPrice sets it only when
        /// the figures lie between -19 and 19.
        /// </summary>
        public double PriceMinUnit
        {
            get { return _priceMinUnit; }
            set { Set(() => PriceMinUnit, ref _priceMinUnit, value); }
        }

        #region 代客的双向点差

        /// <summary>
        /// Loaded once by MakeMarketMemberTrade; null means the list has not been queried yet.
        /// </summary>
        public List<SpecialMember> SpecMemberCodes
        {
            get { return _specMemberCodes; }
            set { Set(() => SpecMemberCodes, ref _specMemberCodes, value); }
        }

        /// <summary>
        /// Changing the selection re-raises the stop and member message; PostOrder sends the
        /// selected TradeCode as SpecialAccount.
        /// </summary>
        public SpecialMember CurrentSpecCode
        {
            get { return _currentSpecCode; }
            set
            {
                Set(() => CurrentSpecCode, ref _currentSpecCode, value);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        public Visibility UpPriceVisibility
        {
            get { return _upPriceVisibility; }
            set { Set(() => UpPriceVisibility, ref _upPriceVisibility, value); }
        }

        public Visibility FallPriceVisibility
        {
            get { return _fallPriceVisibility; }
            set { Set(() => FallPriceVisibility, ref _fallPriceVisibility, value); }
        }

        #endregion

        /// <summary>
        /// Also true when no trade account is loaded.
        /// </summary>
        public bool IsInvestorAccount
        {
            get
            {
                return UserManager.CurrentTradeAccount == null || UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount;
            }
        }

        /// <summary>
        /// Glyph shown beside MaxProfit: a sell's stop-profit must be below it and a buy's above
        /// it, matching ProfitLossPipsSpecCodeVailed.
        /// </summary>
        public string ProfitChar
        {
            get
            {
                switch (OrderDirection)
                {
                    case Direction.Sell:
                        return "＜";
                    case Direction.Buy:
                        return "＞";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Glyph shown beside MaxLoss, with directions opposite to ProfitChar.
        /// </summary>
        public string LossChar
        {
            get
            {
                switch (OrderDirection)
                {
                    case Direction.Sell:
                        return "＞";
                    case Direction.Buy:
                        return "＜";
                    default:
                        return "";
                }
            }
        }

        #region 止盈止损

        public decimal StopLoss
        {
            get { return _stopLoss; }
            set
            {
                Set(() => StopLoss, ref _stopLoss, value);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        /// <summary>
        /// Every toggle, on or off, seeds StopLoss one price step past the displayed bound so it
        /// passes validation. For a buy with MaxLoss 99.88 and 2 figures the value is 99.88 - 0.01
        /// = 99.87, and for a sell it is 99.89. It parses the formatted DisplayMaxLoss back through
        /// double, so the seed starts from the rounded display value.
        /// </summary>
        public bool StopLossChecked
        {
            get { return _stopLossChecked; }
            set
            {
                Set(() => StopLossChecked, ref _stopLossChecked, value);
                switch (OrderDirection)
                {
                    case Direction.Buy:
                        StopLoss = (decimal)(double.Parse(DisplayMaxLoss) - MinUint);
                        break;
                    case Direction.Sell:
                        StopLoss = (decimal)(double.Parse(DisplayMaxLoss) + MinUint);
                        break;
                }
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        /// <summary>
        /// Each write re-raises the stop validation so its message follows the typed value.
        /// </summary>
        public decimal StopProfit
        {
            get { return _stopProfit; }
            set
            {
                Set(() => StopProfit, ref _stopProfit, value);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        /// <summary>
        /// Seeds StopProfit one step past DisplayMaxProfit in the direction validation requires:
        /// above it for a buy and below it for a sell, on every toggle.
        /// </summary>
        public bool StopProfitChecked
        {
            get { return _stopProfitChecked; }
            set
            {
                Set(() => StopProfitChecked, ref _stopProfitChecked, value);
                switch (OrderDirection)
                {
                    case Direction.Buy:
                        StopProfit = (decimal)(double.Parse(DisplayMaxProfit) + MinUint);
                        break;
                    case Direction.Sell:
                        StopProfit = (decimal)(double.Parse(DisplayMaxProfit) - MinUint);
                        break;
                }
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        /// <summary>
        /// The stop-loss bound around ExecutePrice, in price units scaled by the goods' figures.
        /// For a buy with figures 2, BuyptSub 5, SellptSub 3, LimitslBuyptSub 10 and price 100, the
        /// offset is 12/100, giving 99.88. For a sell, (3 - 5 - 10)/100 = -0.12, giving 100.12.
        /// Figures outside -19..19 give the bare price, and no goods gives 0.
        /// </summary>
        public decimal MaxLoss
        {
            get
            {
                if (OrderDirection == Direction.Buy)
                {
                    if (_currentGoods == null || _currentGoods.GoodsParameters == null)
                        return 0;
                    if (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                    {
                        decimal result = (_currentGoods.GoodsParameters.BuyptSub -
                                          _currentGoods.GoodsParameters.SellptSub + _currentGoods.GoodsParameters.LimitslBuyptSub) / (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures);
                        return (ExecutePrice - result);
                    }
                    else
                        return ExecutePrice;
                }
                else
                {
                    if (_currentGoods == null || _currentGoods.GoodsParameters == null)
                        return 0;
                    if (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                    {
                        decimal result = (_currentGoods.GoodsParameters.SellptSub -
                                          _currentGoods.GoodsParameters.BuyptSub - _currentGoods.GoodsParameters.LimitslSellptSub) / (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures);
                        return (ExecutePrice - result);
                    }
                    else
                        return ExecutePrice;
                }
            }
        }

        /// <summary>
        /// Formatted with the goods' PriceFormat; the StopLossChecked setter parses this text back
        /// into a number.
        /// </summary>
        public string DisplayMaxLoss
        {
            get
            {
                return MaxLoss.ToString(PriceFormat);
            }
        }

        public string DisplayMaxProfit
        {
            get
            {
                return MaxProfit.ToString(PriceFormat);
            }
        }

        /// <summary>
        /// The stop-profit bound: a buy adds LimittpBuyptSub scaled by figures and a sell subtracts
        /// LimittpSellptSub. With figures 2, a sub of 15 and price 100 this gives 100.15 for a buy
        /// and 99.85 for a sell.
        /// </summary>
        public decimal MaxProfit
        {
            get
            {
                if (OrderDirection == Direction.Buy)
                {
                    if (_currentGoods == null || _currentGoods.GoodsParameters == null)
                        return 0;
                    if (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                        return ExecutePrice + _currentGoods.GoodsParameters.LimittpBuyptSub / (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures);
                    else
                        return ExecutePrice;
                }
                else
                {
                    if (_currentGoods == null || _currentGoods.GoodsParameters == null)
                        return 0;
                    if (CurrentGoods.GoodsParameters.HqExchFigures < 20 && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                    {
                        decimal result = _currentGoods.GoodsParameters.LimittpSellptSub / (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures);
                        return (ExecutePrice - result);
                    }
                    else
                        return ExecutePrice;
                }
            }
        }

        #endregion

        /// <summary>
        /// Fetches the server's allowed pips for a market goods. The returned value becomes both
        /// Pips and the MinPips floor, and the ref argument supplies the spin step IncrementPips.
        /// The assignments run through the dispatcher, so the bound properties change on the UI
        /// thread.
        /// </summary>
        private void GetGoodsPips(QuoteGoods quoteGood)
        {
            ThreadExtensions.TryStartNew(Task.Factory, () =>
            {
                IsBusy = true;
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                 {
                     decimal increasePips = 0;
                     Pips = _goodsService.QueryMarketGoodsArgues(quoteGood.GoodsCode, ref increasePips);
                     IncrementPips = increasePips;
                     MinPips = Pips;
                 }));
            },
            () =>
            {
                IsBusy = false;
            });
        }

        #region Command

        #region 格式化价格

        /// <summary>
        /// Format string from the goods, or F0 without goods; every *Display price and the
        /// commission rows use it.
        /// </summary>
        public string PriceFormat
        {
            get
            {
                if (CurrentGoods != null)
                    return CurrentGoods.FormatPrice;
                else
                    return "F0";
            }
        }

        #endregion

        /// <summary>
        /// One unit of the last quoted digit, 1 / 10^figures: figures 3 give 0.001 and no goods
        /// gives 1. There is no -19..19 range check here, unlike Figures.
        /// </summary>
        public double MinUint
        {
            get
            {
                int figure = 0;
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null)
                {
                    figure = CurrentGoods.GoodsParameters.HqExchFigures;
                }
                return 1 / Math.Pow(10, figure);
            }
        }

        /// <summary>
        /// Builds a new command on each read; it closes the dialog with a false result and sends
        /// nothing.
        /// </summary>
        public RelayCommand<Window> CancelCommand
        {
            get
            {
                return new RelayCommand<Window>(dialog => { dialog.DialogResult = false; });
            }
        }

        public bool OKButtonEnabled
        {
            get { return _oKButtonEnabled; }
            set { Set(() => OKButtonEnabled, ref _oKButtonEnabled, value); }
        }

        /// <summary>
        /// Validates on the UI thread, then posts on a background task. The server's answer is
        /// handled back on the dispatcher: a success shows a message and logs the order, and an
        /// error code shows the mapped error and re-enables OK.
        /// </summary>
        public RelayCommand<Window> OKCommand
        {
            get
            {
                return new RelayCommand<Window>((dialog) =>
                {
                    // Disabled at once so a second click cannot submit while this one runs; it
                    // comes back only on a validation failure, a non-zero error code or an
                    // exception.
                    OKButtonEnabled = false;
                    string messageInfo = string.Empty;
                    bool result = VailedFormData(out messageInfo);
                    if (result)
                    {
                        IsBusy = true;
                        BusyTips = Resource.Busy_Summit_Wait;
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            EntrustOrder order;
                            try
                            {
                                // The timer starts before posting so the countdown text and the
                                // blocked close cover the whole request; the finally block stops
                                // it whatever the outcome.
                                InitTimer();
                                int errorCode = PostOrder(out order);
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // An error code of 0 means the server accepted the order.
                                    if (errorCode == 0)
                                    {
                                        // Limit orders stay pending after acceptance, so a notice
                                        // carrying the login code is sent on OrderNoticeEvent to
                                        // refresh the current entrusts.
                                        if (CurrentOrderType == OrderType.LimitOpenOrder || CurrentOrderType == OrderType.CommonLimit)
                                        {
                                            ThreadExtensions.TryStartNew(Task.Factory, () =>
                                            {
                                                //刷新当前委托
                                                Messenger.Default.Send(UserManager.CurrentTradeAccount.LoginCode, MessengerTokens.OrderNoticeEvent);
                                            });
                                        }
                                        MessageBoxHelper.ShowSuccess(Resource.Order_Success_Result, Resource.Open_MessageBox_Title);
                                        LogManager.WriteEntrustLog(order, CurrentGoods.Name);
                                    }
                                    else
                                    {
                                        ErrorManager.ShowReturnError(errorCode, Resource.MessageBox_Error_Title);
                                        OKButtonEnabled = true;
                                    }
                                    // The dialog closes with a true result after any server
                                    // answer, accepted or not, provided it is still loaded.
                                    if (dialog.IsLoaded)
                                    {
                                        dialog.DialogResult = true;
                                    }

                                    IsBusy = false;
                                }));
                            }
                            catch (Exception ex)
                            {
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    if (dialog.IsLoaded)
                                    {
                                        dialog.DialogResult = true;
                                    }

                                    IsBusy = false;
                                    OKButtonEnabled = true;

                                    throw new Exception(ex.Message);
                                }));
                            }
                            finally
                            {
                                DisposeTimer();
                            }
                        });
                    }
                    else
                    {
                        // A validation failure shows only the first message from VailedFormData
                        // and leaves the dialog open for correction.
                        MessageBoxHelper.ShowInfo(messageInfo, Resource.MessageBox_Error_Title);
                        OKButtonEnabled = true;
                    }
                });
            }
        }

        /// <summary>
        /// Reuses InitializeParameters, so a reset restores one lot, a zero price and Today's
        /// expiration without changing the goods or direction.
        /// </summary>
        public RelayCommand ResetCommand
        {
            get
            {
                return new RelayCommand(InitializeParameters);
            }
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// A new side changes the quote, the limit band and the stop bounds. SetEntrustPrice
        /// recomputes the band for that side, and UpdateQuotePrice picks that side's price; in the
        /// bid market it also overwrites ExecutePrice with the best opposite price.
        /// </summary>
        public Direction OrderDirection
        {
            set
            {
                Set(() => OrderDirection, ref _orderDirection, value);
                RaisePropertyChanged(() => MarketPrice);
                SetEntrustPrice();
                UpdatePLRange();
                UpdateQuotePrice();
                RaisePropertyChanged(() => PriceVailedString);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
            get { return _orderDirection; }
        }

        /// <summary>
        /// The goods' FallsPrice. Reading it also shows or hides the fall-price label, and its
        /// value is 0 without goods, which turns off the lower-bound check.
        /// </summary>
        public decimal LowPrice
        {
            get
            {
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null)
                {
                    FallPriceVisibility = Visibility.Visible;
                    return CurrentGoods.GoodsParameters.FallsPrice;
                }
                else
                {
                    FallPriceVisibility = Visibility.Collapsed;
                    return 0;
                }
            }
        }

        /// <summary>
        /// The goods' RaisesPrice, with the same label side effect; 0 turns off the upper-bound
        /// check and the MarketOpenOrder buy price in MaxLotByInterest.
        /// </summary>
        public decimal UpPrice
        {
            get
            {
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null)
                {
                    UpPriceVisibility = Visibility.Visible;
                    return CurrentGoods.GoodsParameters.RaisesPrice;
                }
                else
                {
                    UpPriceVisibility = Visibility.Collapsed;
                    return 0;
                }
            }
        }

        public string UpPriceDisplay
        {
            get
            {
                return UpPrice.ToString(PriceFormat);
            }
        }

        public string LowPriceDisplay
        {
            get
            {
                return LowPrice.ToString(PriceFormat);
            }
        }

        public ExpirationType CurrentExpirationType
        {
            get { return _currentExpirationType; }
            set { Set(() => CurrentExpirationType, ref _currentExpirationType, value); }
        }

        public string BusyTips
        {
            get { return _busyTips; }
            set { Set(() => BusyTips, ref _busyTips, value); }
        }

        /// <summary>
        /// OrderTypes depends on this flag, so it is re-raised on every change.
        /// </summary>
        public bool IsBidMarket
        {
            get
            {
                return _isBidMarket;
            }
            set
            {
                Set(() => IsBidMarket, ref _isBidMarket, value);
                RaisePropertyChanged(() => OrderTypes);
            }
        }

        /// <summary>
        /// True maps to Buy and false to Sell through OrderDirection; the lot text is re-raised
        /// because the one-lot margin depends on the side's price.
        /// </summary>
        public bool IsBidDirection
        {
            get { return __isBidDirection; }
            set
            {
                Set(() => IsBidDirection, ref __isBidDirection, value);
                if (__isBidDirection)
                {
                    OrderDirection = Direction.Buy;
                }
                else
                {
                    OrderDirection = Direction.Sell;
                }
                RaisePropertyChanged(() => LotVailedString);
            }
        }

        /// <summary>
        /// Outside the bid market the sell option is always shown. For bid goods with BidPattern 1
        /// it is hidden. Otherwise BidMarketHideType 0 shows it, 1 hides it, and any other value
        /// keeps the last stored visibility.
        /// </summary>
        public Visibility SellRadioButtonVisibility
        {
            get
            {
                if (IsBidMarket)
                {
                    if (CurrentGoods.BidPattern == 1)
                    {
                        _sellRadioButtonVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        if (BidMarketHideType == 0)
                        {
                            _sellRadioButtonVisibility = Visibility.Visible;
                        }

                        if (BidMarketHideType == 1)
                        {
                            _sellRadioButtonVisibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    _sellRadioButtonVisibility = Visibility.Visible;
                }
                return _sellRadioButtonVisibility;
            }
            set
            {
                Set(() => SellRadioButtonVisibility, ref _sellRadioButtonVisibility, value);
            }
        }

        public bool IsSellDirection
        {
            get { return _isSellDirection; }
            set { Set(() => IsSellDirection, ref _isSellDirection, value); }
        }

        /// <summary>
        /// Loads the picture from the GoodsImages folder under SysConfigFolderPath, named by goods
        /// code and the configured extension; a missing file gives null.
        /// </summary>
        public BitmapImage ImageSource
        {
            get
            {
                if (System.IO.File.Exists(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension))
                {
                    return new BitmapImage(new Uri(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension));
                }
                else
                {
                    return null;
                }
            }
        }

        public Visibility ImageVisibility
        {
            get
            {
                if (System.IO.File.Exists(UserManager.SysConfigFolderPath + "\\GoodsImages\\" + _currentGoods.GoodsCode + "." + ApplicationParameter.ImageExtension))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Selecting goods drives the whole dialog. It sets the mode and order type, clears and
        /// reloads the books, and starts a background load of lot limits. It then refreshes the
        /// quote and limit band and seeds the entrust price: bid goods take the top of the opposite
        /// book, and market goods take CurrentPrice. A null value or goods without parameters skips
        /// the mode, book and limit setup.
        /// </summary>
        public QuoteGoods CurrentGoods
        {
            get { return _currentGoods; }
            set
            {
                // The field is written directly rather than through Set, and the CurrentGoods
                // change is raised only inside the branch for goods with parameters.
                _currentGoods = value;
                if (CurrentGoods != null && CurrentGoods.GoodsParameters != null)
                {
                    var tasgoods =
                        CacheManager.CacheGoodsBaseInfos.FirstOrDefault(
                            goods => goods.GoodsCode == CurrentGoods.GoodsCode);
                    RaisePropertyChanged(() => CurrentGoods);
                    RaisePropertyChanged(() => ImageVisibility);
                    RaisePropertyChanged(() => ImageSource);

                    // Cleared so a previous goods' book is not shown; the lists are rebuilt below
                    // for bid goods.
                    AskCommissions = null;
                    BidCommissions = null;
                    // Must run before the rest, because it sets IsBidMarket, and that flag decides
                    // every later branch and the margin rules.
                    SetMarketOrBid();

                    if (tasgoods != null)
                    {
                        #region 初始化最小下单数量和最大下单数量
                        // MaxLot comes from the cached goods first, so a bound exists before the
                        // background QueryRules replaces it.
                        MaxLot = tasgoods.GoodsParameters.MaxOpenNumber;

                        // QueryRules runs before GetMaxNum on the same task, because GetMaxNum
                        // compares against the MaxLot and MinLot that QueryRules sets.
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            IsBusy = true;
                            QueryRules(tasgoods);

                            GetMaxNum(tasgoods);

                        },
                        () =>
                        {
                            IsBusy = false;
                        });
                        #endregion
                    }
                }

                RaisePropertyChanged(() => GoodsVailedString);
                RaisePropertyChanged(() => PriceFormat);
                RaisePropertyChanged(() => Figures);
                RaisePropertyChanged(() => SellRadioButtonVisibility);

                UpdateQuotePrice();

                SetEntrustPrice();
                if (_currentGoods == null)
                    return;
                if (IsBidMarket)
                {
                    RaisePropertyChanged(() => UpPriceDisplay);
                    RaisePropertyChanged(() => LowPriceDisplay);
                    if (CurrentGoods.BidList != null)
                        BidCommissions = SortCommissions(true, CurrentGoods.BidList);
                    if (CurrentGoods.AskList != null)
                        AskCommissions = SortCommissions(false, CurrentGoods.AskList);
                    // A buy takes the first ask level as its price and a sell the first bid level;
                    // empty books leave both prices unchanged.
                    if (IsBidDirection)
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
                    // MarketOpenOrder clears QuotePrice, and PostOrder sends that value as the
                    // entrust price for market types.
                    if (CurrentOrderType == OrderType.MarketOpenOrder)
                    {
                        QuotePrice = 0;
                    }
                }
                else
                {
                    // Setting ExecutePrice re-runs the stop bounds, price validation, affordable
                    // lots and lot text for the new goods.
                    ExecutePrice = _currentGoods.CurrentPrice;
                }
            }
        }

        /// <summary>
        /// Market and MarketOpenOrder show the market grid, and CommonLimit and LimitOpenOrder show
        /// the limit grid. Both validation texts are re-raised because their rules differ by order
        /// type.
        /// </summary>
        public OrderType CurrentOrderType
        {
            get { return _currentOrderType; }
            set
            {
                Set(() => CurrentOrderType, ref _currentOrderType, value);
                if (value == OrderType.Market || value == OrderType.MarketOpenOrder)
                {
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                }
                else if (value == OrderType.CommonLimit || value == OrderType.LimitOpenOrder)
                {
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                }
                RaisePropertyChanged(() => PriceVailedString);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
            }
        }

        public string TradeCode
        {
            get { return UserManager.CurrentTradeAccount.TradeCode; }
        }

        /// <summary>
        /// A sell shows the ask display and a buy the bid display, matching the prices
        /// CalculationMargin and UpdateQuotePrice use.
        /// </summary>
        public string MarketPrice
        {
            get
            {
                if (_orderDirection == Direction.Sell)
                {
                    return CurrentGoods.AskPriceDisplay;
                }
                return CurrentGoods.BidPriceDisplay;
            }
        }

        public TradeAccount CurrentTradeAccount
        {
            get { return UserManager.CurrentTradeAccount; }
        }

        decimal _executePrice;
        /// <summary>
        /// Values whose text is longer than 26 characters are stored but trigger no recalculation.
        /// Other values refresh the stop bounds, validations, affordable lots and lot text, since
        /// MaxLotByInterest and CalculationMargin read the entered price.
        /// </summary>
        public decimal ExecutePrice
        {
            get { return _executePrice; }
            set
            {
                Set(() => ExecutePrice, ref _executePrice, value);
                if (_executePrice.ToString().Length <= 26)
                {
                    UpdatePLRange();
                    RaisePropertyChanged(() => PriceVailedString);
                    RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
                    GetMaxNum(CurrentGoods);
                    RaisePropertyChanged(() => LotVailedString);
                }
            }
        }

        /// <summary>
        /// A new dictionary is built on each read. Bid goods get a single type, and others get the
        /// configured comma list. A parse failure or a missing goods is logged and returns whatever
        /// was added so far.
        /// </summary>
        public Dictionary<ExpirationType, string> ExpirationTypes
        {
            get
            {
                var dic = new Dictionary<ExpirationType, string>();
                try
                {
                    ExpirationType type;
                    if (CurrentGoods.GoodsParameters.TradeMode == TradeModeType.BidGoods)
                    {
                        // Bid goods offer only the expiration type whose value is 0.
                        // Other modes take the comma-separated list from configuration. A parse
                        // failure is logged and yields the entries parsed so far.
                        type = (ExpirationType)Enum.Parse(typeof(ExpirationType), "0", true);
                        dic.Add(type, EnumHelper.Discription(type));
                    }
                    else
                    {
                        var list = ApplicationParameter.BillExpirationType.Split(',');
                        for (int i = 0; i < list.Length; i++)
                        {
                            type = (ExpirationType)Enum.Parse(typeof(ExpirationType), list[i], true);
                            dic.Add(type, EnumHelper.Discription(type));

                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteInfo(ex.Message);
                }

                return dic;

            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        /// <summary>
        /// Looks the label up in a freshly built ExpirationTypes; a current type absent from it
        /// raises KeyNotFoundException.
        /// </summary>
        public string ExpirationTypeString
        {
            get { return ExpirationTypes[_currentExpirationType]; }
        }

        public ObservableCollection<QuoteGoods> GoodsList
        {
            get { return _goodsList; }
            set { Set(() => GoodsList, ref _goodsList, value); }
        }

        public bool IsValidated
        {
            get { return _isValidated; }
            set
            {
                Set(() => IsValidated, ref _isValidated, value);
            }
        }

        /// <summary>
        /// On the limit grid, the price hint is hidden when both limit-open subs are 0 or the goods
        /// has no current price, because the band would then collapse onto the quote.
        /// </summary>
        public Visibility LimitOrderGridVisibility
        {
            get { return _limitOrderGridVisibility; }
            set
            {
                Set(() => LimitOrderGridVisibility, ref _limitOrderGridVisibility, value);
                if (LimitOrderGridVisibility == Visibility.Visible)
                {
                    if (CurrentGoods != null && CurrentGoods.GoodsParameters != null)
                    {
                        GoodsParameters goodsParameters = CurrentGoods.GoodsParameters;
                        if ((goodsParameters.LimitOpenBuyptSub == 0 && goodsParameters.LimitOpenSellptSub == 0)
                            || (CurrentGoods.CurrentPrice == 0))
                            PriceTipsvVisibility = Visibility.Collapsed;
                        else
                            PriceTipsvVisibility = Visibility.Visible;
                    }
                }
                else
                {
                    PriceTipsvVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Lot validation is refreshed only while both the lot and the price are at most 26
        /// characters as text.
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set
            {
                Set(() => Lot, ref _lot, value);
                if (_lot.ToString().Length > 26 || _executePrice.ToString().Length > 26)
                {
                    return;
                }
                RaisePropertyChanged(() => LotVailedString);
            }
        }

        public Visibility MarketOrderGridVisibility
        {
            get { return _marketOrderGridVisibility; }
            set { Set(() => MarketOrderGridVisibility, ref _marketOrderGridVisibility, value); }
        }

        public Visibility BidVisibility
        {
            get { return _bidVisibility; }
            set { Set(() => BidVisibility, ref _bidVisibility, value); }
        }

        public Visibility MarketVisibility
        {
            get { return _marketVisibility; }
            set { Set(() => MarketVisibility, ref _marketVisibility, value); }
        }

        public bool IsOrderTypeEnable
        {
            get { return _isOrderTypeEnable; }
            set { Set(() => IsOrderTypeEnable, ref _isOrderTypeEnable, value); }
        }

        /// <summary>
        /// Offers only InValid; PostOrder sends OrderMode only in the bid market and forces InValid
        /// elsewhere.
        /// </summary>
        public Dictionary<OrderMode, string> OrderModes
        {
            get
            {
                Dictionary<OrderMode, string> dic = new Dictionary<OrderMode, string>
                {
                    {OrderMode.InValid, Resource.Trade_No}
                };
                return dic;
            }
        }

        public OrderMode OrderMode
        {
            get { return _orderMode; }
            set { Set(() => OrderMode, ref _orderMode, value); }
        }

        /// <summary>
        /// The getter also sets IsOrderTypeEnable. Member accounts outside the bid market get
        /// Market only, with the selector locked. Other market accounts get Market and CommonLimit.
        /// Bid goods get MarketOpenOrder and LimitOpenOrder, locked when BidPattern is 1.
        /// </summary>
        public Dictionary<OrderType, string> OrderTypes
        {
            get
            {
                if (!IsBidMarket)
                {
                    if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount)
                    {
                        Dictionary<OrderType, string> dic = new Dictionary<OrderType, string>
                        {

                            {OrderType.Market, Resource.OrderType_Enum_MarketOpen}
                        };
                        IsOrderTypeEnable = false;
                        return dic;
                    }
                    else
                    {
                        Dictionary<OrderType, string> dic = new Dictionary<OrderType, string>
                        {

                            {OrderType.Market, Resource.OrderType_Enum_MarketOpen},
                            {OrderType.CommonLimit, Resource.OrderType_Enum_LimitOpen}
                        };
                        IsOrderTypeEnable = true;
                        return dic;
                    }
                }
                else
                {
                    Dictionary<OrderType, string> dic = new Dictionary<OrderType, string>
                    {

                        {OrderType.MarketOpenOrder, Resource.OrderType_Enum_MarketOpen},
                        {OrderType.LimitOpenOrder, Resource.OrderType_Enum_LimitOpen}
                    };
                    if (CurrentGoods != null && CurrentGoods.BidPattern == 1)
                    {
                        IsOrderTypeEnable = false;
                    }
                    else
                    {
                        IsOrderTypeEnable = true;
                    }
                    return dic;
                }
            }
        }

        /// <summary>
        /// Sent as AllowTradeSub for market types when IsAllowPips is set; both pips messages are
        /// re-raised on change.
        /// </summary>
        public decimal Pips
        {
            get { return _pips; }
            set
            {
                Set(() => Pips, ref _pips, value);
                RaisePropertyChanged(() => ProfitLossPipsSpecCodeVailed);
                RaisePropertyChanged(() => PipsVailed);
            }
        }

        /// <summary>
        /// Lower bound for the pips spinner, taken from the server value in GetGoodsPips.
        /// </summary>
        public decimal MinPips
        {
            get { return _minPips; }
            set
            {
                Set(() => MinPips, ref _minPips, value);
            }
        }

        public decimal IncrementPips
        {
            get { return _incrementPips; }
            set
            {
                Set(() => IncrementPips, ref _incrementPips, value);
            }
        }

        /// <summary>
        /// The largest lot from the rule or the goods parameters; GetMaxNum caps MaxNum by it, and
        /// MaxLotByInterest falls back to it at price 0.
        /// </summary>
        public decimal MaxLot
        {
            get { return _maxLot; }
            set { Set(() => MaxLot, ref _maxLot, value); }
        }

        /// <summary>
        /// The smallest lot and the lot step; LotVailedString requires Lot to be a multiple of it,
        /// and MaxLotByInterest floors to it.
        /// </summary>
        public decimal MinLot
        {
            get { return _minLot; }
            set { Set(() => MinLot, ref _minLot, value); }
        }

        public bool IsAllowPips
        {
            get { return _isAllowPips; }
            set { Set(() => IsAllowPips, ref _isAllowPips, value); }
        }

        /// <summary>
        /// Glyph for the entrust price: a sell price should be at or above the range and a buy
        /// price at or below it.
        /// </summary>
        public string EntructPriceChar
        {
            get
            {
                switch (OrderDirection)
                {
                    case Direction.Sell:
                        return "≥";
                    case Direction.Buy:
                        return "≤";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Written without Set, so only the display string is raised, and it is raised on every
        /// write.
        /// </summary>
        public decimal EntructPriceRange
        {
            get { return _entructPriceRange; }
            set
            {
                _entructPriceRange = value;
                RaisePropertyChanged(() => EntructPriceRangeDisplay);
            }
        }

        public string EntructPriceRangeDisplay
        {
            get
            {
                return EntructPriceRange.ToString(PriceFormat);
            }
        }

        public decimal MaxLimit
        {
            get { return _maxLimit; }
            set
            {
                Set(() => MaxLimit, ref _maxLimit, value);
                RaisePropertyChanged(() => DisplayMaxLimit);
            }
        }

        /// <summary>
        /// Shows a dash when the limit is not positive, such as before any quote has set the band.
        /// </summary>
        public string DisplayMaxLimit
        {
            get
            {
                if (MaxLimit <= 0)
                    return "-";
                return MaxLimit.ToString(PriceFormat);
            }
        }

        public decimal MinLimit
        {
            get { return _minLimit; }
            set
            {
                Set(() => MinLimit, ref _minLimit, value);
                RaisePropertyChanged(() => DisplayMinLimit);
            }
        }

        /// <summary>
        /// Cleanup from ViewModelBase unregisters this instance from the messenger, which ends the
        /// quote updates. The command cannot execute while GetCanClose is false during a post.
        /// </summary>
        public RelayCommand ClosedCommand
        {
            get
            {
                return new RelayCommand(() =>
                  {
                      Cleanup();
                  }
                , () => GetCanClose());
            }
        }

        public string DisplayMinLimit
        {
            get
            {
                if (MinLimit <= 0)
                    return "-";
                return MinLimit.ToString(PriceFormat);
            }
        }

        public List<Commission> BidCommissions
        {
            get { return _bidCommissions; }
            set { Set(() => BidCommissions, ref _bidCommissions, value); }
        }

        public List<Commission> AskCommissions
        {
            get { return _askCommissions; }
            set { Set(() => AskCommissions, ref _askCommissions, value); }
        }

        public string QuotePriceDisplay
        {
            get { return QuotePrice.ToString(PriceFormat); }
        }

        public decimal QuotePrice
        {
            get { return _quotePrice; }
            set
            {
                Set(() => QuotePrice, ref _quotePrice, value);
                RaisePropertyChanged(() => QuotePriceDisplay);
            }
        }

        public double WindowHeight
        {
            get { return _windowHeight; }
            set { Set(() => WindowHeight, ref _windowHeight, value); }
        }

        /// <summary>
        /// Only the bid market mirrors the value into StopProfitChecked; elsewhere the box is
        /// forced off. Either way the StopProfitChecked setter reseeds StopProfit.
        /// </summary>
        public bool SpStrategyEnable
        {
            get { return _spStrategyEnable; }
            set
            {
                Set(() => SpStrategyEnable, ref _spStrategyEnable, value);
                if (!IsBidMarket)
                    StopProfitChecked = false;
                else
                    StopProfitChecked = value;
            }
        }

        /// <summary>
        /// Same rule as SpStrategyEnable, for the stop-loss box and StopLoss.
        /// </summary>
        public bool SlStrategyEnable
        {
            get { return _slStrategyEnable; }
            set
            {
                Set(() => SlStrategyEnable, ref _slStrategyEnable, value);
                if (!IsBidMarket)
                    StopLossChecked = false;
                else
                    StopLossChecked = value;
            }
        }

        public bool SpEnable
        {
            get { return _spEnable; }
            set
            {
                Set(() => SpEnable, ref _spEnable, value);
            }
        }

        public bool SlEnable
        {
            get { return _slEnable; }
            set
            {
                Set(() => SlEnable, ref _slEnable, value);
            }
        }

        public decimal SlTriggerPrice
        {
            get { return _slTriggerPrice; }
            set
            {
                Set(() => SlTriggerPrice, ref _slTriggerPrice, value);
            }
        }

        public decimal SPTriggerPrice
        {
            get { return _sPTriggerPrice; }
            set
            {
                Set(() => SPTriggerPrice, ref _sPTriggerPrice, value);
            }
        }

        /// <summary>
        /// Maps each strategy to the stop boxes. None and CurrentPriceSL clear both, MovingStopLoss
        /// enables only stop-loss, and EntrustStopPL and MarketStopPL enable both. Other values
        /// change nothing.
        /// </summary>
        public StrategyType StrategyType
        {
            get { return _strategyType; }
            set
            {
                Set(() => StrategyType, ref _strategyType, value);
                switch (value)
                {
                    case StrategyType.None:
                    case StrategyType.CurrentPriceSL:
                        SpStrategyEnable = false;
                        SlStrategyEnable = false;
                        break;
                    case StrategyType.MovingStopLoss:
                        SpStrategyEnable = false;
                        SlStrategyEnable = true;
                        break;
                    case StrategyType.EntrustStopPL:
                    case StrategyType.MarketStopPL:
                        SpStrategyEnable = true;
                        SlStrategyEnable = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Built on each read; CurrentPriceSL is handled by the setter but is not offered in this
        /// list.
        /// </summary>
        public Dictionary<StrategyType, string> StrategyTypes
        {
            get
            {
                Dictionary<StrategyType, string> dic = new Dictionary<StrategyType, string>
                {
                    {StrategyType.None, Resource.Trade_No},
                    {StrategyType.MovingStopLoss, Resource.Trade_MobileStop},
                    {StrategyType.EntrustStopPL, Resource.Trade_CurrentPrice_Stop_Profit},
                    {StrategyType.MarketStopPL, Resource.Trade_MarkettPrice_Stop_Profit},
                };
                return dic;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Only member accounts query special members. The list is fetched once and kept in
        /// SpecMemberCodes. The first entry is selected on the UI thread, and an empty list prompts
        /// the user. The member record is then fetched once, and its RelateSpecMemFlag decides
        /// whether the member selector is shown. Other accounts hide the selector.
        /// </summary>
        private void MakeMarketMemberTrade()
        {
            // 报价分两种情况，主账户和代客账户
            if (UserManager.CurrentTradeAccount != null &&
                UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount)
            {
                BusyTips = Resource.Open_Busy_QuetyMember;
                IsBusy = true;
                ThreadExtensions.TryStartNew(Task.Factory, () =>
                                                            {
                                                                try
                                                                {
                                                                    //首先查询代客
                                                                    if (SpecMemberCodes == null)
                                                                    {
                                                                        SpecMemberCodes =
                                                                            _orderService.GetSpecMemCodes(
                                                                                UserManager.
                                                                                    CurrentTradeAccount.
                                                                                    LoginCode,
                                                                                UserManager.
                                                                                    CurrentTradeAccount
                                                                                    .MemberCode);

                                                                    }
                                                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                                        {
                                                                            CurrentSpecCode = SpecMemberCodes.FirstOrDefault();

                                                                            IsBusy = false;
                                                                            // 没有代客提示
                                                                            if (SpecMemberCodes.Count <= 0)
                                                                            {
                                                                                MessageBoxHelper.ShowQuestion(
                                                                                    Resource.
                                                                                        MemberOpen_QuetySpecMember,
                                                                                    Resource.
                                                                                        Open_MessageBox_Title);
                                                                            }
                                                                        }));
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                                        {
                                                                            IsBusy = false;
                                                                            throw new Exception(ex.Message);
                                                                        }));
                                                                }

                                                                // Runs on the task thread after the try/catch, and
                                                                // only while _member is still null, so the member
                                                                // lookup happens at most once per dialog.
                                                                if (_member == null)
                                                                {
                                                                    _member = _orderService.GetMember(
                                                                        UserManager.CurrentTradeAccount.
                                                                            LoginCode,
                                                                        UserManager.CurrentTradeAccount.
                                                                            MemberCode);
                                                                    if (_member != null && _member.Count > 0)
                                                                    {
                                                                        Member member = _member[0];
                                                                        if (member.RelateSpecMemFlag == 0)
                                                                        {
                                                                            MemberVisibility =
                                                                                Visibility.Collapsed;
                                                                        }
                                                                        else
                                                                        {
                                                                            MemberVisibility = Visibility.Visible;
                                                                        }
                                                                    }

                                                                }
                                                            });
            }
            else
            {
                MemberVisibility = Visibility.Collapsed;
            }
        }

        internal void InitializeParameters()
        {
            // Resets to one lot, no price, and today's validity. Setting ExecutePrice re-runs the
            // limit and margin checks.
            Lot = 1;
            IsBusy = false;
            ExecutePrice = 0;
            _executePriceUpdateFlag = false;
            CurrentExpirationType = ExpirationType.Today;
        }

        #endregion

        #region 消息注册

        /// <summary>
        /// Listens on the ReceiveRealTimeQuote token for this instance; the registration stays
        /// until Cleanup runs through ClosedCommand.
        /// </summary>
        private void RegisterReceiveRealTimeQuote()
        {
            Messenger.Default.Register<List<QuoteGoods>>(this, MessengerTokens.ReceiveRealTimeQuote,
                                                         quoteList =>
                                                         {
                                                             UpdateData(quoteList);
                                                         }
            );
        }

        /// <summary>
        /// Acts only on entries whose code matches the current goods; null or empty lists and a
        /// missing goods are ignored. Bid goods rebuild both books and the quote price. Market
        /// goods refresh the quote and limit band but leave ExecutePrice, so a typed limit price
        /// survives quote changes.
        /// </summary>
        private void UpdateData(List<QuoteGoods> quoteList)
        {
            if (CurrentGoods == null)
                return;
            if (quoteList == null || !quoteList.Any())
                return;
            foreach (QuoteGoods goodses in quoteList)
            {
                if (goodses != null && goodses.GoodsCode == CurrentGoods.GoodsCode)
                {
                    if (IsBidMarket)
                    {
                        if (goodses.BidList != null)
                            BidCommissions = SortCommissions(true, goodses.BidList);
                        if (goodses.AskList != null)
                            AskCommissions = SortCommissions(false, goodses.AskList);

                        if (IsBidDirection)
                        {
                            if (_currentGoods.AskList != null && _currentGoods.AskList.Any())
                            {
                                QuotePrice = _currentGoods.AskList[0].Price;
                            }
                        }
                        else
                        {
                            if (_currentGoods.BidList != null && _currentGoods.BidList.Any())
                            {
                                QuotePrice = _currentGoods.BidList[0].Price;
                            }
                        }
                        // MarketOpenOrder keeps QuotePrice at 0, as in the CurrentGoods setter and
                        // UpdateQuotePrice.
                        if (CurrentOrderType == OrderType.MarketOpenOrder)
                        {
                            QuotePrice = 0;
                        }
                    }
                    else
                    {
                        UpdateQuotePrice();
                        SetEntrustPrice();
                    }
                    // Lot text is re-raised because the reference margin of market orders follows
                    // the new quote.
                    RaisePropertyChanged(() => LotVailedString);
                }
            }
        }

        /// <summary>
        /// Numbers the levels 1..n in their incoming order and stamps each with the goods'
        /// LastSettlement and PriceFormat; the items themselves are changed, not copied. The ask
        /// side is reversed, so three asks indexed 1, 2, 3 are listed 3, 2, 1, with the best ask at
        /// the bottom.
        /// </summary>
        private List<Commission> SortCommissions(bool bid, Commission[] commissions)
        {
            List<Commission> commissionList = new List<Commission>();
            int index = 1;
            foreach (var item in commissions)
            {
                item.Index = index;
                item.LastSettlement = CurrentGoods.LastSettlement;
                item.FormatString = PriceFormat;
                commissionList.Add(item);
                index++;
            }
            if (!bid)
            {
                commissionList = commissionList.OrderByDescending(item => item.Index).ToList();
            }
            return commissionList;
        }

        #endregion

        #region 最大限制范围

        /// <summary>
        /// Computes the affordable lots and the MaxNum bound for non-member accounts or the bid
        /// market; member accounts outside the bid market keep their old values. The bid market
        /// uses MaxLotByInterest, or MaxLot for a LimitOpenOrder with no price yet. Market goods
        /// divide the available margin by the one-lot margin.
        /// </summary>
        private void GetMaxNum(QuoteGoods currentGoods)
        {
            if (UserManager.CurrentTradeAccount.AccountType != ClientAccountType.MemberTradeAccount || IsBidMarket)
            {
                if (currentGoods != null)
                {
                    if (UserManager.CurrentTradeAccount != null && UserManager.CurrentTradeAccount.FundsAccounts != null && UserManager.CurrentTradeAccount.FundsAccounts.Any())
                    {
                        FundsAccount fund = UserManager.CurrentTradeAccount.FundsAccounts[0];
                        if (IsBidMarket)
                        {
                            if (fund.AvailMargin <= 0)
                            {
                                MaxLot1 = 0;
                            }
                            else if (CurrentOrderType == OrderType.LimitOpenOrder && _executePrice == 0)
                            {
                                MaxLot1 = MaxLot;
                            }
                            else
                            {
                                MaxLot1 = MaxLotByInterest(currentGoods);
                            }
                        }
                        else
                        {
                            decimal referMargin = CalculationMargin(currentGoods);
                            if (fund != null && fund.AvailMargin > 0 && referMargin != 0)
                            {
                                // With available margin 1000 and a one-lot margin of 300, the
                                // result is 3.33 lots after rounding to two decimals away from
                                // zero.
                                MaxLot1 = Math.Round(fund.AvailMargin / referMargin, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                MaxLot1 = 0;
                            }
                        }
                    }
                    // Continuing the example: with MaxLot 10, MaxNum becomes 3.33; with MinLot 5,
                    // MaxNum drops to 0, which also turns off the range messages in
                    // LotVailedString.
                    MaxLot1 = MaxLot1 < 0 ? 0 : MaxLot1;
                    MaxNum = MaxLot1 >= 0 && MaxLot1 < MaxLot ? MaxLot1 : MaxLot;
                    MaxNum = MaxNum >= MinLot ? MaxNum : 0;
                }
            }
        }

        #endregion

        #region 下单请求处理

        /// <summary>
        /// Builds the EntrustOrder from the dialog state and returns the service's error code, with
        /// 0 for accepted. The built order is handed back through out so the caller can log it on
        /// success.
        /// </summary>
        private int PostOrder(out EntrustOrder order)
        {
            var entrustOrder = new EntrustOrder
            {
                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                GoodsCode = CurrentGoods.GoodsCode,
                AccountType = UserManager.CurrentTradeAccount.AccountType,
                OrderType = CurrentOrderType,
                BuyOrSell = OrderDirection,
                EntrustQuantity = Lot,
            };
            #region 级别判断
            if (CurrentOrderType == OrderType.Market || CurrentOrderType == OrderType.MarketOpenOrder)
            {
                if (IsAllowPips)
                {
                    // The cast truncates fractional pips, so 5.7 allowed pips are sent as 5.
                    entrustOrder.AllowTradeSub = (int)Pips;
                }
            }

            // Market types send QuotePrice, which is 0 for a MarketOpenOrder, and limit types send
            // the entered ExecutePrice.
            entrustOrder.EntrustPrice = CurrentOrderType == OrderType.Market || CurrentOrderType == OrderType.MarketOpenOrder
                                            ? QuotePrice
                                            : ExecutePrice;
            if (CurrentOrderType == OrderType.CommonLimit || CurrentOrderType == OrderType.LimitOpenOrder)
            {
                entrustOrder.SLPrice = StopLossChecked ? StopLoss : 0;
                entrustOrder.SPPrice = StopProfitChecked ? StopProfit : 0;
                // The bid market sends a stop price only when its box is checked and its strategy
                // side is enabled. Trigger prices need only the checked box.
                if (IsBidMarket)
                {
                    entrustOrder.SLPrice = StopLossChecked && SlEnable ? StopLoss : 0;
                    entrustOrder.SPPrice = StopProfitChecked && SpEnable ? StopProfit : 0;
                    entrustOrder.SlTriggerPrice = StopLossChecked ? SlTriggerPrice : 0;
                    entrustOrder.SpTriggerPrice = StopProfitChecked ? SPTriggerPrice : 0;
                }
            }
            // PtSub adds the trader's pips for the side to the goods' ptSub for the same side, and
            // CurtQuotePrice records the quote the order saw.
            GoodsPips pips = UserManager.GetTraderGoodsPips(UserManager.CurrentTradeAccount.TradeCode, CurrentGoods.GoodsCode);
            if (OrderDirection == Direction.Sell)
            {
                entrustOrder.PtSub = pips.AskPips + CurrentGoods.GoodsParameters.SellptSub;
                entrustOrder.CurtQuotePrice = CurrentGoods.AskPrice;
            }
            else
            {
                entrustOrder.PtSub = pips.BidPips + CurrentGoods.GoodsParameters.BuyptSub;
                entrustOrder.CurtQuotePrice = CurrentGoods.BidPrice;
            }

            #endregion
            #region 银行做市
            if (IsBidMarket)
            {
                entrustOrder.OrderMode = OrderMode;
                entrustOrder.TradeCloseMode = TradeCloseMode.IsVailed; //为"-1"是成交后存止盈止损单
            }
            else
            {
                entrustOrder.OrderMode = OrderMode.InValid;
                entrustOrder.TradeCloseMode = TradeCloseMode.IsVailed;
            }
            #endregion
            entrustOrder.ValidType = CurrentExpirationType;
            // Member accounts outside the bid market send the selected special member; validation
            // requires CurrentSpecCode for exactly these accounts.
            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount && !IsBidMarket)
            {
                entrustOrder.SpecialAccount = CurrentSpecCode.TradeCode;
            }

            order = entrustOrder;
            return _orderService
                   .EntrustOrder(entrustOrder,
                                 UserManager.CurrentTradeAccount.LoginCode);
        }

        #endregion

        #region 设置下单价格

        /// <summary>
        /// Sets the allowed entrust band around the quote for market goods, using the side's
        /// limit-open sub scaled by figures. With bid 100.00, ask 100.05, figures 2 and a sub of
        /// 20, the band is 99.80 to 100.25. Figures outside -19..19 drop the offset, and the bid
        /// market leaves the band unchanged.
        /// </summary>
        private void SetEntrustPrice()
        {
            if (_currentGoods != null && _currentGoods.GoodsParameters != null)
            {
                bool c_Garth = CurrentGoods.GoodsParameters.HqExchFigures < 20 &&
                               CurrentGoods.GoodsParameters.HqExchFigures > -20;
                if (!IsBidMarket)
                {
                    if (_orderDirection == Direction.Sell)
                    {
                        MaxLimit = (c_Garth
                                       ? _currentGoods.GoodsParameters.LimitOpenSellptSub /
                                         (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures)
                                       : 0) +
                                   Math.Max(CurrentGoods.AskPrice, CurrentGoods.BidPrice);
                        MinLimit = Math.Min(CurrentGoods.AskPrice, CurrentGoods.BidPrice) -
                                   (c_Garth
                                        ? (_currentGoods.GoodsParameters.LimitOpenSellptSub) /
                                          (decimal)
                                          Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures)
                                        : 0);

                    }
                    else
                    {
                        MaxLimit = (c_Garth
                                       ? _currentGoods.GoodsParameters.LimitOpenBuyptSub /
                                         (decimal)Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures)
                                       : 0) +
                                   (Math.Max(_currentGoods.BidPrice, _currentGoods.AskPrice));
                        MinLimit = (c_Garth
                                       ? (-_currentGoods.GoodsParameters.LimitOpenBuyptSub) /
                                         (decimal)
                                         Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures)
                                       : 0) +
                                   (Math.Min(_currentGoods.BidPrice, _currentGoods.AskPrice));

                    }

                    RaisePropertyChanged(() => PriceVailedString);
                }

                // PriceMinUnit is updated only for figures in range, so out-of-range goods keep
                // the previous step.
                if (c_Garth)
                    PriceMinUnit = 1 / Math.Pow(10, (double)_currentGoods.GoodsParameters.HqExchFigures);
            }
        }

        /// <summary>
        /// Only re-raises the bound texts and glyphs, which all derive from ExecutePrice and
        /// OrderDirection.
        /// </summary>
        private void UpdatePLRange()
        {
            RaisePropertyChanged(() => DisplayMaxLoss);
            RaisePropertyChanged(() => DisplayMaxProfit);
            RaisePropertyChanged(() => LossChar);
            RaisePropertyChanged(() => ProfitChar);
            RaisePropertyChanged(() => EntructPriceChar);
        }

        #endregion

        #region 报价/市场下单处理

        /// <summary>
        /// Reads the goods' trade mode to set the mode flags, visibilities and the starting order
        /// type. It then syncs the two order grids to the resulting CurrentOrderType.
        /// </summary>
        private void SetMarketOrBid()
        {
            if (CurrentGoods == null || CurrentGoods.GoodsParameters == null)
            {
                BidVisibility = Visibility.Collapsed;
                MarketVisibility = Visibility.Visible;
                IsBidMarket = false;
            }
            else
            {
                switch (CurrentGoods.GoodsParameters.TradeMode)
                {
                    case TradeModeType.BidGoods:
                        BidVisibility = Visibility.Visible;
                        MarketVisibility = Visibility.Collapsed;
                        IsBidMarket = true;
                        RaisePropertyChanged(() => OrderTypes);
                        // Bid goods use the bid-market order types, MarketOpen and
                        // LimitOpen, and loads both sides of the book.
                        CurrentOrderType = _isInitMarket ? OrderType.MarketOpenOrder : OrderType.LimitOpenOrder;
                        if (CurrentGoods.BidList != null)
                            BidCommissions = SortCommissions(true, CurrentGoods.BidList);
                        if (CurrentGoods.AskList != null)
                            AskCommissions = SortCommissions(false, CurrentGoods.AskList);
                        break;

                    case TradeModeType.MarketGoods:
                        IsBidMarket = false;
                        // Market goods load the special-member data for member accounts before the
                        // order types are re-raised.
                        MakeMarketMemberTrade();
                        BidVisibility = Visibility.Collapsed;
                        MarketVisibility = Visibility.Visible;
                        RaisePropertyChanged(() => OrderTypes);

                        CurrentOrderType = _isInitMarket ? OrderType.Market : OrderType.CommonLimit;
                        break;

                    default:
                        MarketVisibility = Visibility.Visible;
                        BidVisibility = Visibility.Collapsed;
                        IsBidMarket = true;
                        break;
                }
            }

            // Repeats the grid choice made by the CurrentOrderType setter, so the grids match even
            // when the order type did not change and Set raised nothing.
            switch (CurrentOrderType)
            {
                case OrderType.Market:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;

                case OrderType.CommonLimit:
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                    break;

                case OrderType.MarketOpenOrder:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;

                case OrderType.LimitOpenOrder:
                    MarketOrderGridVisibility = Visibility.Collapsed;
                    LimitOrderGridVisibility = Visibility.Visible;
                    break;

                default:
                    MarketOrderGridVisibility = Visibility.Visible;
                    LimitOrderGridVisibility = Visibility.Collapsed;
                    break;
            }
        }

        #endregion

        #region 更新现价

        /// <summary>
        /// Refreshes QuotePrice for the current side. In the bid market it also overwrites
        /// ExecutePrice with the best opposite level, while for market goods only the displayed
        /// quote changes. It does nothing without goods or an account.
        /// </summary>
        private void UpdateQuotePrice()
        {
            if (CurrentGoods == null || UserManager.CurrentTradeAccount == null)
                return;
            // 报价时下单价格
            if (IsBidMarket)
            {
                if (OrderDirection == Direction.Buy)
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
                if (CurrentOrderType == OrderType.MarketOpenOrder)
                {
                    QuotePrice = 0;
                }
            }
            else // 现价
            {
                QuotePrice = OrderDirection == Direction.Sell
                                 ? CurrentGoods.AskPrice
                                 : CurrentGoods.BidPrice;
            }
        }

        #endregion

        /// <summary>
        /// CurrentGoods is set first and runs SetMarketOrBid, then the order type is forced to
        /// Market afterwards, even for bid goods.
        /// </summary>
        public void Initialzation(QuoteGoods goods, Direction direction)
        {
            CurrentGoods = goods;
            OrderDirection = direction;
            CurrentOrderType = OrderType.Market;
        }

        /// <summary>
        /// The goods' quote figures when they lie between -19 and 19; otherwise 0.
        /// </summary>
        public int Figures
        {
            get
            {
                if (
                    CurrentGoods != null
                    && CurrentGoods.GoodsParameters != null
                    && CurrentGoods.GoodsParameters.HqExchFigures < 20
                    && CurrentGoods.GoodsParameters.HqExchFigures > -20)
                    return CurrentGoods.GoodsParameters.HqExchFigures;
                else
                    return 0;
            }
        }

        #region 界面可关闭属性

        #region 组件属性

        private bool _canClose = true;

        /// <summary>
        /// CanExecute for ClosedCommand; InitTimer makes it false and DisposeTimer makes it true
        /// again.
        /// </summary>
        private bool GetCanClose()
        {
            return _canClose;
        }

        #endregion

        #region 定时器开关

        private System.Timers.Timer _timer;
        private int _countTime = 0;

        /// <summary>
        /// Counts down once a second from ApplicationParameter.ServerTimeOut and shows the
        /// remaining seconds in BusyTips. It blocks ClosedCommand until DisposeTimer runs.
        /// </summary>
        private void InitTimer()
        {
            _countTime = ApplicationParameter.ServerTimeOut;
            _timer = new System.Timers.Timer(1000);
            _timer.AutoReset = true;
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();

            // 初始显示
            BusyTips = string.Format(Resource.Busy_Summit_Wait, _countTime);
            _canClose = false;
            ClosedCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread and updates
        /// BusyTips from there.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _countTime--;
            BusyTips = string.Format(Resource.Busy_Summit_Wait, _countTime);
        }

        /// <summary>
        /// Detaches the handler before Close so no late tick changes BusyTips, then re-enables
        /// closing.
        /// </summary>
        private void DisposeTimer()
        {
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
