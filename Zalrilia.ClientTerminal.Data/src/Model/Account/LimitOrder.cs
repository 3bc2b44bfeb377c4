/*
 * Holds one pending buy or sell order for the client terminal's views. Properties backed by fields
 * go through Set, so bound views are told when a value changes. The read-only Display and Str
 * properties turn those values into screen text: prices are formatted with PriceFormat from the
 * base class, enum values get their text from EnumHelper.Discription, and labels come from
 * Zalrilia_Resource. Zero stop prices and some entrust order types show as "-" instead of a
 * number. Strategy carries optional moving stop loss, reverse open or stop loss/profit settings,
 * chosen by StrategyID.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using System;
using Zalrilia.ClientTerminal.Resources;
using System.Text;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 挂买卖单数据类型
    /// </summary>
    public class LimitOrder : OrderBase
    {
        /// <summary>
        /// Backing fields for the notifying properties below; their values are written through Set
        /// in the matching setter.
        /// </summary>
        private DateTime _expirationDate;
        private string _goods;
        private decimal _limit;
        private decimal _lot;
        private long _orderNumber;

        private decimal _stopLoss;

        private decimal _stopProfit;



        private decimal _charge;
        private OrderStatus _status;

        private decimal _entrustPrice;//委托价

        private int _limitLot;

        private string _marketName;

        private decimal _storageCharge;

        private Direction _openDirection;

        private bool _isCanCancle;

        private DateTime _openTime;

        private long _relationTicket;

        private int _canCancelQty;

        private decimal _canceledQty;

        private OrderEnum _orderEnum;

        private decimal _completeQty;

        private decimal _unTradeQty;

        private decimal _freezeMargin;

        /// <summary>
        /// 开仓方向
        /// </summary>
        public Direction OpenDirection
        {
            get { return _openDirection; }
            // Set stores the value and raises PropertyChanged for OpenDirection only when the
            // value differs from the current one; every setter below that wraps a backing field
            // uses the same pattern.
            set { Set(() => OpenDirection, ref _openDirection, value); }
        }

        /// <summary>
        /// 开仓方向字符串
        /// </summary>
        public string OpenDirectionString { get; set; }

        /// <summary>
        /// 有效期类型
        /// </summary>
        public ExpirationType VailType { get; set; }

        /// <summary>
        /// 开仓方向文本
        /// </summary>
        public string StrOpenDirection
        {
            get
            {
                // Close orders and open orders use the same mapping: Sell gives the sell-out
                // label, while Buy and any other value give the buy-in label.
                if (this.OrderEnum == Enums.OrderEnum.Close)
                {
                    switch (this.OpenDirection)
                    {
                        case Direction.Sell:
                            return Zalrilia_Resource.Domain_SellOut;
                        case Direction.Buy:
                            return Zalrilia_Resource.Domain_BuyIn;
                        default:
                            return Zalrilia_Resource.Domain_BuyIn;
                    }
                }
                else
                {
                    switch (this.OpenDirection)
                    {
                        case Enums.Direction.Sell:
                            return Zalrilia_Resource.Domain_SellOut;
                        case Enums.Direction.Buy:
                            return Zalrilia_Resource.Domain_BuyIn;
                        default:
                            return Zalrilia_Resource.Domain_BuyIn;
                    }
                }
            }
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal StorageCharge
        {
            get { return _storageCharge; }
            set { Set(() => StorageCharge, ref _storageCharge, value); }
        }

        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set { Set(() => ExpirationDate, ref _expirationDate, value); }
        }

        /// <summary>
        /// 显示到期时间
        /// </summary>
        public string DisplayExpirationDate
        {
            // The text comes from the description of VailType, not from ExpirationDate, so
            // changing ExpirationDate alone leaves this text as it was.
            get { return EnumHelper.Discription(VailType); }
        }

        /// <summary>
        /// 商品
        /// </summary>
        public string Goods
        {
            get { return _goods; }
            set { Set(() => Goods, ref _goods, value); }
        }

        /// <summary>
        /// 手数
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        /// <summary>
        /// 交易号
        /// </summary>
        public long OrderNumber
        {
            get { return _orderNumber; }
            set { Set(() => OrderNumber, ref _orderNumber, value); }
        }

        /// <summary>
        /// 止损价
        /// </summary>
        public decimal StopLoss
        {
            get { return _stopLoss; }
            set { Set(() => StopLoss, ref _stopLoss, value); }
        }

        /// <summary>
        /// 显示止损价
        /// </summary>
        public string DisplayStopLoss
        {
            get
            {
                // Zero means no stop loss is set and shows as "-"; any other value, negatives
                // included, is formatted with PriceFormat, e.g. 0 gives "-" and 12.5 gives 12.5 in
                // that format.
                if (StopLoss == 0)
                {
                    return "-";
                }
                return StopLoss.ToString(PriceFormat);
            }
        }

        /// <summary>
        /// 止盈价
        /// </summary>
        public decimal StopProfit
        {
            get { return _stopProfit; }
            set { Set(() => StopProfit, ref _stopProfit, value); }
        }

        /// <summary>
        /// 显示止盈价
        /// </summary>
        public string DisplayStopProfit
        {
            get
            {
                // Same rule as DisplayStopLoss: zero shows "-", and anything else is formatted
                // with PriceFormat.
                if (StopProfit == 0)
                {
                    return "-";
                }
                return StopProfit.ToString(PriceFormat);
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public OrderStatus Status
        {
            get { return _status; }
            set { Set(() => Status, ref _status, value); }
        }

        /// <summary>
        /// 是否可以取消
        /// </summary>
        public bool IsCanCancle
        {
            get { return _isCanCancle; }
            set { Set(() => IsCanCancle, ref _isCanCancle, value); }
        }

        /// <summary>
        /// 显示状态
        /// </summary>
        public string DisplayStatus
        {
            get
            {
                // Market and Succeed both show the uncompleted label and PartialDeal shows the
                // partially completed label; every other status yields an empty string, whereas
                // DisplayHistoryStatus below gives a description for any status.
                switch (Status)
                {
                    case OrderStatus.Market:
                        return Zalrilia_Resource.LimitOrder_UnCompleted;
                    case OrderStatus.Succeed:
                        return Zalrilia_Resource.LimitOrder_UnCompleted;
                    case OrderStatus.PartialDeal:
                        return Zalrilia_Resource.LimitOrder_PartialCompleted;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 显示历史状态
        /// </summary>
        public string DisplayHistoryStatus
        {
            get { return EnumHelper.Discription(Status); }
        }

        /// <summary>
        /// 手续费
        /// </summary>
        public decimal Charge
        {
            get { return _charge; }
            set { Set(() => Charge, ref _charge, value); }
        }



        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime OpenTime
        {
            get { return _openTime; }
            set { Set(() => OpenTime, ref _openTime, value); }
        }


        /// <summary>
        /// 显示交易时间
        /// </summary>
        public string DisplayOpentime
        {
            get
            {
                // Reads the backing field directly; in this custom format, / and : are replaced by
                // the current culture's date and time separators, and HH gives a 24-hour clock.
                return _openTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 委托ID
        /// </summary>
        public long EntrustId { get; set; }

        /// <summary>
        /// 持仓单ID(平已有单时传,如果为0,挂单时,则以该挂单的最后成交价开平仓)
        /// </summary>
        public long RelationTicket
        {
            get { return _relationTicket; }
            set { Set(() => RelationTicket, ref _relationTicket, value); }
        }

        /// <summary>
        /// 可撤手数
        /// </summary>
        public int CanCancelQty
        {
            get { return _canCancelQty; }
            set { Set(() => CanCancelQty, ref _canCancelQty, value); }
        }

        /// <summary>
        /// 已撤手数
        /// </summary>
        public decimal CanceledQty
        {
            get { return _canceledQty; }
            set { Set(() => CanceledQty, ref _canceledQty, value); }
        }

        /// <summary>
        /// 类型
        /// 开仓|平仓
        /// </summary>
        public OrderEnum OrderEnum
        {
            get { return _orderEnum; }
            set { Set(() => OrderEnum, ref _orderEnum, value); }
        }
        /// <summary>
        /// 类型
        /// 开仓|平仓
        /// </summary>
        public string OrderEnumString { get; set; }
        /// <summary>
        /// 显示类型
        /// 开仓|平仓
        /// </summary>
        public string DisplayOrderType
        {
            get { return EnumHelper.Discription(OrderEnum); }
        }

        /// <summary>
        /// 成交手数
        /// </summary>
        public decimal CompleteQty
        {
            get { return _completeQty; }
            set { Set(() => CompleteQty, ref _completeQty, value); }
        }

        /// <summary>
        /// 未成交手数
        /// </summary>
        public decimal UnTradeQty
        {
            get { return _unTradeQty; }
            set { Set(() => UnTradeQty, ref _unTradeQty, value); }
        }

        /// <summary>
        /// 冻结保证金
        /// </summary>
        public decimal FreezeMargin
        {
            get { return _freezeMargin; }
            set { Set(() => FreezeMargin, ref _freezeMargin, value); }
        }

        /// <summary>
        /// 委托价
        /// </summary>
        public decimal EntrustPrice
        {
            get { return _entrustPrice; }
            set { Set(() => EntrustPrice, ref _entrustPrice, value); }
        }

        /// <summary>
        /// 显示委托价
        /// </summary>
        public string DisplayEntrustPrice
        {
            get
            {
                string result = string.Empty;
                // MarketLimitClose and OrderUpdate show "-" whatever EntrustPrice holds; every
                // other type, including a zero price, is formatted with PriceFormat.
                switch (EntrustOrderType)
                {
                    case EntrustOrderType.MarketLimitClose:
                    case EntrustOrderType.OrderUpdate:
                        result = "-";
                        break;
                    default:
                        result = EntrustPrice.ToString(PriceFormat);
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// 显示历史委托价
        /// </summary>
        public string DisplayHistoryEntrustPrice
        {
            // Unlike DisplayEntrustPrice, this formats EntrustPrice for every EntrustOrderType, so
            // those two types show a number here.
            get { return EntrustPrice.ToString(PriceFormat); }
        }

        /// <summary>
        /// 限手
        /// </summary>
        public int LimitLot
        {
            get { return _limitLot; }
            set { Set(() => LimitLot, ref _limitLot, value); }
        }

        /// <summary>
        /// 市场名称
        /// </summary>
        public string MarketName
        {
            get { return _marketName; }
            set { Set(() => MarketName, ref _marketName, value); }
        }

        /// <summary>
        /// 原ID
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// 委托时间
        /// </summary>
        public DateTime EntrustTime { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int OrderStatuss { get; set; }

        /// <summary>
        /// 委托数量
        /// </summary>
        public decimal EntrustQty { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        public decimal TradeQty { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public string ValidTime { get; set; }

        /// <summary>
        /// 平仓方式：只平今仓、只平历史仓、平今平昨
        /// </summary>
        public TradeCloseMode TradeCloseMode { get; set; }

        /// <summary>
        /// 报单方式：FAK、FOK、标准报单
        /// </summary>
        public OrderMode OrderMode { get; set; }

        /// <summary>
        /// 委托类型
        /// </summary>
        public EntrustOrderType EntrustOrderType { get; set; }

        /// <summary>
        /// 显示类型
        /// </summary>
        public string DisplayEntrustOrderType
        {
            get
            {
                return EnumHelper.Discription(EntrustOrderType);
            }
        }

        /// <summary>
        /// These labels are read from Zalrilia_Resource when each LimitOrder is created, so they
        /// follow the resource culture in effect at construction rather than the culture when
        /// Remarks is read.
        /// </summary>
        private string c_CloseToday = Zalrilia_Resource.Domain_TodayClose;
        private string c_CloseHistory = Zalrilia_Resource.Domain_HistoryClose;
        private string c_CloseAll = Zalrilia_Resource.Domain_CloseAll;

        /// <summary>
        /// FAK and FOK are literal text ending in a full-width semicolon, while the label for the
        /// standard mode comes from resources.
        /// </summary>
        private string c_OrderMode_FAK = "FAK；";
        private string c_OrderMode_FOK = "FOK；";
        private string c_OrderMode_STD = Zalrilia_Resource.Domain_NoDeal_PendingOrder;

        /// <summary>
        /// These three are composite format strings: c_MovingSl is filled with three values,
        /// c_Reverse with two and c_StopLossProfit with five, in the order Remarks passes them.
        /// </summary>
        private string c_MovingSl = Zalrilia_Resource.Domain_Stop_Trriger;
        private string c_Reverse = Zalrilia_Resource.Domain_BackhandOpen_AllowSpreads;
        private string c_StopLossProfit = Zalrilia_Resource.Domain_Stop_OnlyProfit_AllowSpreads;

        private string Remarks
        {
            get
            {
                // Appends the close mode text, then the order mode text, then the strategy text,
                // in that order; this code adds no separator between the pieces beyond what each
                // label contains.
                StringBuilder dataSource = new StringBuilder();
                // Close mode and order mode each append at most one label; values outside the
                // listed cases append nothing.
                switch (this.TradeCloseMode)
                {
                    case TradeCloseMode.CloseToday:
                        dataSource.Append(c_CloseToday);
                        break;
                    case TradeCloseMode.CloseHistory:
                        dataSource.Append(c_CloseHistory);
                        break;
                    case TradeCloseMode.CloseAll:
                        dataSource.Append(c_CloseAll);
                        break;
                }
                switch (this.OrderMode)
                {
                    case OrderMode.FAK:
                        dataSource.Append(c_OrderMode_FAK);
                        break;
                    case OrderMode.FOK:
                        dataSource.Append(c_OrderMode_FOK);
                        break;
                    case OrderMode.STD:
                        dataSource.Append(c_OrderMode_STD);
                        break;
                }
                // Only strategies 1 to 3 add text, and only when their matching sub-object (Mso,
                // Ro or So) is set; a null Strategy, and the IDs 4 and 5 listed on Strategy, add
                // nothing.
                if (this.Strategy != null)
                {
                    switch (this.Strategy.StrategyID)
                    {
                        case 1:
                            if (this.Strategy.Mso != null)
                            {
                                // Arguments go in as stop-loss order price, stop-loss trigger
                                // price, then tick size.
                                dataSource.Append(string.Format(c_MovingSl,
                                    this.Strategy.Mso.SlOrderPrice, this.Strategy.Mso.SlTriggerPrice, this.Strategy.Mso.Tick));
                            }
                            break;
                        case 2:
                            if (this.Strategy.Ro != null)
                            {
                                // Fills c_Reverse with the open price and then the allowed trade
                                // spread.
                                dataSource.Append(string.Format(c_Reverse,
                                    this.Strategy.Ro.OpenPrice, this.Strategy.Ro.AllowTradeSub));
                            }
                            break;
                        case 3:
                            if (this.Strategy.So != null)
                            {
                                // Five arguments: the stop-loss order and trigger prices, the
                                // stop-profit order and trigger prices, then the allowed trade
                                // spread.
                                dataSource.Append(string.Format(c_StopLossProfit,
                                    this.Strategy.So.SlOrderPrice, this.Strategy.So.SlTriggerPrice,
                                    this.Strategy.So.SpOrderPrice, this.Strategy.So.SpTriggerPrice, this.Strategy.So.AllowTradeSub));
                            }
                            break;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 战略
        /// </summary>
        public Strategy Strategy { get; set; }
    }
}
