/*
 * Represents one order or held position in the client terminal: open and close prices, lot size,
 * stop levels, fees, interest, margin and settlement details, plus text forms for a grid. Most
 * values sit in backing fields written through Set, which raises PropertyChanged only on a change,
 * so bound views update when new values are assigned. A few properties, such as HoldStatus,
 * TradeDate, OpenDirectionString, RelateOrderID and several plain auto-properties, raise nothing.
 * The Display properties format on each read, and several turn a zero or DateTime.MinValue into
 * "-" so an unset value shows as a dash rather than 0. Only ClosePrice also announces a change of
 * its display text.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Data.Helper;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///  订单
    /// </summary>
    [Serializable]
    public class OpenOrder : OrderBase
    {
        /// <summary>
        /// 当前时间的年月日
        /// </summary>
        private DateTime _tradeDate = DateTime.MinValue;

        /// <summary>
        /// Backs IsCheckBox, the row's selection flag; changes are announced through Set.
        /// </summary>
        private bool isCheckBox;
        public bool IsCheckBox
        {
            get
            {
                return isCheckBox;
            }
            set
            {
                Set(() => IsCheckBox, ref isCheckBox, value);
            }
        }

        /// <summary>
        /// Backs BuyOrSell, a free string that is set independently of OpenDirection.
        /// </summary>
        private string _buyORSell;
        /// <summary>
        /// 订单类型 买或者卖
        /// </summary>
        public string BuyOrSell
        {
            get { return _buyORSell; }
            set { Set(() => BuyOrSell, ref _buyORSell, value); }
        }

        private decimal _charge;

        /// <summary>
        /// 手续费
        /// </summary>
        public decimal Charge
        {
            get
            {
                return _charge;
            }
            set
            {
                // Set announces Charge only; DisplayCharge reads the same field, but no change is
                // raised for it.
                Set(() => Charge, ref _charge, value);
            }
        }

        /// <summary>
        /// 显示用手续费
        /// </summary>
        public string DisplayCharge
        {
            get
            {
                // A zero fee is shown as "-"; a negative fee is not zero and is shown as a number.
                if (_charge == 0)
                {
                    return "-";
                }
                else
                {
                    // Concatenating with an empty string uses decimal's default ToString, so the
                    // stored scale is kept and PriceFormat is not applied: 1.5 shows as "1.5" and
                    // 1.50 as "1.50".
                    return _charge + string.Empty;
                }
            }
        }
        /// <summary>
        /// StorageCharge is stored separately from TotalWhExpense further down; neither is computed
        /// from the other.
        /// </summary>
        private decimal _storageCharge;

        /// <summary>
        /// 库存费
        /// </summary>
        public decimal StorageCharge
        {
            get
            {
                return _storageCharge;
            }
            set
            {
                Set(() => StorageCharge, ref _storageCharge, value);

            }
        }
        private decimal _closePrice;
        /// <summary>
        ///  平仓价格
        /// </summary>
        public decimal ClosePrice
        {
            get
            {
                return _closePrice;
            }
            set
            {
                Set(() => ClosePrice, ref _closePrice, value);
                // DisplayClosePrice is computed from ClosePrice and has no setter, so its change
                // is raised here explicitly for bindings to re-read it.
                RaisePropertyChanged(() => DisplayClosePrice);
            }
        }

        /// <summary>
        /// Backs ContrayClosePrice; nothing in this class derives it from ClosePrice, so the two
        /// are set independently.
        /// </summary>
        private decimal _contrayClosePrice;
        /// <summary>
        ///  平仓价格(相对方向)
        /// </summary>
        public decimal ContrayClosePrice
        {
            get
            {
                return _contrayClosePrice;
            }
            set
            {
                Set(() => ContrayClosePrice, ref _contrayClosePrice, value);
            }
        }


        /// <summary>
        /// 显示用平仓价格
        /// </summary>
        public string DisplayClosePrice
        {
            // Formatted with PriceFormat on each read; the ClosePrice setter announces changes to
            // this property.
            get { return this.ClosePrice.ToString(PriceFormat); }

        }
        /// <summary>
        /// 根据日期设置时间
        /// </summary>
        public string DisplayOpenDate
        {
            get
            {
                // Reads the _openDate field directly; DateTime.MinValue, the default of an unset
                // DateTime, means no open date and shows "-".
                if (_openDate == DateTime.MinValue)
                {
                    return "-";
                }
                // HH is the 24-hour clock, so an afternoon time shows as 17:05:09 rather than
                // 5:05:09; in a .NET custom format "/" is the culture's date separator.
                return _openDate.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        private decimal _usedMargin;
        /// <summary>
        /// 占用保证金
        /// </summary>
        public decimal UsedMargin
        {
            get { return _usedMargin; }
            set { Set(() => UsedMargin, ref _usedMargin, value); }
        }

        /// <summary>
        /// Backs OrderNumber; this is a separate value from OrderID and RelateOrderID below, which
        /// are plain auto-properties.
        /// </summary>
        long _orderNumber;
        /// <summary>
        /// 委托编号
        /// </summary>
        public long OrderNumber
        {
            get { return _orderNumber; }
            set { Set(() => OrderNumber, ref _orderNumber, value); }
        }
        private decimal _holdingPrice;
        /// <summary>
        /// 持仓均价
        /// </summary>
        public decimal HoldingPrice
        {
            get
            {
                return _holdingPrice;
            }
            set
            {
                Set(() => HoldingPrice, ref _holdingPrice, value);
            }
        }
        /// <summary>
        /// 显示用的持仓均价
        /// </summary>
        public string DisplayHoldingPrice
        {
            // Reformats HoldingPrice with PriceFormat on every read.
            get { return HoldingPrice.ToString(PriceFormat); }

        }
        /// <summary>
        /// Lot is decimal, so fractional lots can be stored.
        /// </summary>
        decimal _lot;
        /// <summary>
        /// 手数
        /// </summary>
        public decimal Lot
        {
            get
            {
                return _lot;
            }
            set
            {
                Set(() => Lot, ref _lot, value);
            }
        }
        /// <summary>
        /// The OpenDate setter raises OpenDate only; DisplayOpenDate reads the same field, but no
        /// change is raised for it.
        /// </summary>
        DateTime _openDate;
        /// <summary>
        /// 开仓日期
        /// </summary>
        public DateTime OpenDate
        {
            get
            {
                return _openDate;
            }
            set
            {
                Set(() => OpenDate, ref _openDate, value);
            }
        }

        private Direction _openDirection;

        /// <summary>
        ///  开仓方向
        /// </summary>
        public Direction OpenDirection
        {
            get
            {
                return _openDirection;
            }
            set
            {
                Set(() => OpenDirection, ref _openDirection, value);
            }
        }

        /// <summary>
        /// 开仓方向的字符串
        /// </summary>
        public string OpenDirectionString
        {
            // Plain auto-property set by callers; unlike StrOpenDirection below, it is not derived
            // from OpenDirection.
            get;
            set;
        }

        /// <summary>
        /// 返回买或卖的字符串
        /// </summary>
        public string StrOpenDirection
        {
            get
            {
                // Text for the current OpenDirection is produced by EnumHelper.Discription on each
                // read.
                return EnumHelper.Discription(OpenDirection);
            }
        }
        decimal _openPrice;

        /// <summary>
        ///  开仓价格
        /// </summary>
        public decimal OpenPrice
        {
            get
            {
                return _openPrice;
            }
            set
            {
                Set(() => OpenPrice, ref _openPrice, value);
            }
        }

        /// <summary>
        /// 用于显示的开仓价格
        /// </summary>
        public string DisplayOpenPrice
        {
            get { return OpenPrice.ToString(PriceFormat); }
        }


        decimal _pLFloat;

        /// <summary>
        /// 浮点盈亏
        /// </summary>
        public decimal PLFloat
        {
            get
            {
                return _pLFloat;
            }
            set
            {
                Set(() => PLFloat, ref _pLFloat, value);
            }
        }
        /// <summary>
        /// TotalProfit is set from outside and is not computed here from PLFloat or SettlePL.
        /// </summary>
        decimal _totalProfit;

        /// <summary>
        /// 合计盈亏
        /// </summary>
        public decimal TotalProfit
        {
            get
            {
                return _totalProfit;
            }
            set
            {
                Set(() => TotalProfit, ref _totalProfit, value);
            }
        }

        decimal _stopLoss;
        /// <summary>
        ///  止损价格
        /// </summary>
        public decimal StopLoss
        {
            get
            {
                return _stopLoss;
            }
            set
            {
                Set(() => StopLoss, ref _stopLoss, value);
            }
        }

        /// <summary>
        ///  显示用 止损价格
        /// </summary>
        public string DisplayStopLoss
        {
            get
            {
                // A StopLoss of 0 means no stop is set and shows "-"; any other value, including a
                // negative one, is formatted with PriceFormat.
                if (StopLoss == 0)
                {
                    return "-";
                }
                return StopLoss.ToString(PriceFormat);
            }
        }


        /// <summary>
        /// 关联的开仓订单Id
        /// </summary>
        public long RelateOrderID
        {
            // Plain auto-property with no change notification; holds the Id of the opening order
            // this one relates to.
            get;
            set;
        }

        decimal _stopProfit;

        /// <summary>
        ///  止赢价格
        /// </summary>
        public decimal StopProfit
        {
            get
            {
                return _stopProfit;
            }
            set
            {
                Set(() => StopProfit, ref _stopProfit, value);
            }
        }

        /// <summary>
        /// 显示用止赢价格
        /// </summary>
        public string DisplayStopProfit
        {
            get
            {
                // Same rule as DisplayStopLoss: 0 shows "-", anything else is formatted with
                // PriceFormat.
                if (StopProfit == 0)
                {
                    return "-";
                }
                return StopProfit.ToString(PriceFormat);
            }
        }

        private decimal _availQty;

        /// <summary>
        /// 可持仓数量
        /// </summary>
        public decimal AvailQty
        {
            get
            {
                return _availQty;
            }
            set
            {
                Set(() => AvailQty, ref _availQty, value);
            }
        }

        private decimal _settlePl;
        /// <summary>
        ///  交割盈亏
        /// </summary>
        public decimal SettlePL
        {
            get
            {
                return _settlePl;
            }
            set
            {
                Set(() => SettlePL, ref _settlePl, value);
            }
        }
        decimal _entrustPrice;
        /// <summary>
        ///  委托价格
        /// </summary>
        public decimal EntrustPrice
        {
            get
            {
                return _entrustPrice;
            }
            set
            {
                Set(() => EntrustPrice, ref _entrustPrice, value);
            }
        }
        /// <summary>
        /// 用于显示的委托价格
        /// </summary>
        public string DisplayEntrustPrice

        {
            // Computed from EntrustPrice on read; unlike DisplayClosePrice, no setter raises a
            // change for it.
            get { return this.EntrustPrice.ToString(PriceFormat); }
        }

        /// <summary>
        /// 交易员账户
        /// </summary>
        public TradeAccount TradeAccount { get; set; }

        /// <summary>
        /// 冻结数量
        /// </summary>
        public decimal FrozenQty { get; set; }



        /// <summary>
        /// 操作方 0-用户 ，其他-第三方系统
        /// </summary>
        public OrderOperateType OrderOperate { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 持有金额
        /// </summary>  
        public decimal HoldAmount { get; set; }

        /// <summary>
        /// Backs OpenOrders, an int count that is announced through Set.
        /// </summary>
        private int _openOrder;

        /// <summary>
        /// 关联订单数量
        /// </summary>
        public int OpenOrders
        {
            get { return _openOrder; }
            set { Set(() => OpenOrders, ref _openOrder, value); }
        }

        /// <summary>
        /// 开仓金额 总金额+每笔手续费
        /// </summary>
        public decimal OpenAmount { get; set; }

        /// <summary>
        /// Backs Interest; TotalInterest below is stored separately and is not summed from this.
        /// </summary>
        decimal _interest;
        /// <summary>
        /// 利息
        /// </summary>
        public decimal Interest
        {
            get { return _interest; }
            set { Set(() => Interest, ref _interest, value); }
        }
        string _marketName;
        /// <summary>
        /// 市场名称
        /// </summary>
        public string MarketName
        {
            get
            {
                return _marketName;
            }
            set { Set(() => MarketName, ref _marketName, value); }
        }

        /// <summary>
        /// 订单Id
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// The settlement member's code and its name below are two separate fields, each set and
        /// announced on its own.
        /// </summary>
        string _settlementMember;
        /// <summary>
        /// 应收应付会员代码
        /// </summary>
        public string SettlementMember
        {
            get { return _settlementMember; }
            set { Set(() => SettlementMember, ref _settlementMember, value); }

        }
        string _settlementMemberName;
        /// <summary>
        /// 应收应付会员名称
        /// </summary>
        public string SettlementMemberName
        {
            get { return _settlementMemberName; }
            set { Set(() => SettlementMemberName, ref _settlementMemberName, value); }
        }

        HoldStatus _holdStatus;

        /// <summary>
        /// 交收冻结状态
        /// </summary>
        public HoldStatus HoldStatus
        {
            get
            {
                return _holdStatus;
            }
            set
            {
                // Assigned directly, not through Set, so no PropertyChanged is raised for
                // HoldStatus or HoldStatusDisplay.
                _holdStatus = value;
            }
        }

        /// <summary>
        ///  当前时间
        /// </summary>
        public DateTime TradeDate
        {
            // Holds DateTime.MinValue from the field initializer until a caller assigns a value;
            // the setter raises no change notification.
            get { return _tradeDate; }
            set { _tradeDate = value; }
        }


        /// <summary>
        /// 交收冻结状态
        /// </summary>
        public string HoldStatusDisplay
        {
            get
            {
                // Only NODELIVERY shows "--"; every other HoldStatus value, including any value
                // not listed, shows the localized delivery-freeze text.
                switch (HoldStatus)
                {
                    case HoldStatus.NODELIVERY:
                        return "--";
                    default:
                        return Zalrilia_Resource.Model_DeliveryFreeze;
                }
            }
        }

        public string OrderOperateDisplay
        {
            get
            {
                // UserOrder and SystemOrder each map to their own localized text; any other value
                // falls back to the user-order text.
                switch (OrderOperate)
                {
                    case OrderOperateType.UserOrder:
                        return Zalrilia_Resource.Model_UserPlaceOrder;
                    case OrderOperateType.SystemOrder:
                        return Zalrilia_Resource.Model_SystemPlaceOrder;
                    default:
                        return Zalrilia_Resource.Model_UserPlaceOrder;
                }
            }
        }

        private decimal _totalInterest;

        /// <summary>
        /// 总的融资费（总的利息）
        /// </summary>
        public decimal TotalInterest
        {
            get
            {
                return _totalInterest;
            }
            set
            {
                Set(() => TotalInterest, ref _totalInterest, value);
            }
        }

        /// <summary>
        /// 显示的融资费（总的利息）
        /// </summary>
        public string DisplayTotalInterest
        {
            get
            {
                // A zero total shows "-"; any nonzero total, negative ones included, is formatted
                // with PriceFormat.
                if (TotalInterest != 0)
                {
                    return TotalInterest.ToString(PriceFormat);
                }
                return "-";
            }
        }
        /// <summary>
        /// 总的库存费
        /// </summary>
        private decimal _totalWhExpense;

        /// <summary>
        /// 总的库存费
        /// </summary>
        public decimal TotalWhExpense
        {
            get
            {
                return _totalWhExpense;
            }
            set
            {
                Set(() => TotalWhExpense, ref _totalWhExpense, value);
            }
        }

        /// <summary>
        /// 显示的库存费
        /// </summary>
        public string DisplayTotalWhExpense
        {
            get
            {
                // Same zero-to-dash rule as DisplayTotalInterest, applied to the total warehouse
                // expense.
                if (TotalWhExpense != 0)
                {
                    return TotalWhExpense.ToString(PriceFormat);
                }
                return "-";
            }
        }

    }
}
