/*
 * Carries the data of a closed order (open and close prices and dates, lot, fees, interest, profit
 * figures and identifiers) as a bindable model built on OrderBase. Stored properties hand their
 * field by ref to the inherited Set helper. The Display* and Str* properties have no fields and
 * are computed on each read from those stored values. The price setters also call
 * RaisePropertyChanged for their display counterpart, so a view bound to DisplayClosePrice,
 * DisplayHoldingPrice or DisplayOpenPrice reads new text when the raw price changes. Several
 * display properties show "-" instead of a number for zero or non-positive values.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///     仓单
    /// </summary>
    public class CloseOrder : OrderBase
    {
        /// <summary>
        ///     手续费
        /// </summary>
        private decimal _charge;

        /// <summary>
        ///     平仓日期
        /// </summary>
        private DateTime _closeDate;

        /// <summary>
        ///     平仓单价
        /// </summary>
        private decimal _closePrice;

        /// <summary>
        ///     持仓价格
        /// </summary>
        private decimal _holdingPrice;

        /// <summary>
        ///     手数
        /// </summary>
        private decimal _lot;

        /// <summary>
        ///     开仓日期
        /// </summary>
        private DateTime _openDate;

        /// <summary>
        ///     开仓方向
        /// </summary>
        private Direction _openDirection;

        /// <summary>
        ///     开仓单号
        /// </summary>
        private long _openOrder;

        /// <summary>
        ///     开仓单价
        /// </summary>
        private decimal _openPrice;

        /// <summary>
        ///     订单编号
        /// </summary>
        private long _orderNumber;

        /// <summary>
        ///     盈利
        /// </summary>
        private decimal _profitLoss;

        /// <summary>
        ///     交收差价
        /// </summary>
        private decimal _interest;

        /// <summary>
        ///     成交金额
        /// </summary>
        private decimal _dealMoney;

        /// <summary>
        ///     浮动盈亏
        /// </summary>
        private decimal _reckonPL;

        private decimal _totalProfit;

        /// <summary>
        ///     产品名称
        /// </summary>
        private string _goods;

        private string _marketName;

        /// <summary>
        ///     仓储费
        /// </summary>
        private decimal _storageCharge; //仓储费

        /// <summary>
        /// Backing field for TotalInterest; while it is zero, DisplayTotalInterest shows "-"
        /// instead of a formatted amount.
        /// </summary>
        private decimal _totalInterest;

        /// <summary>
        /// Backing field for TotalWhExpense; while it is zero, DisplayTotalWhExpense shows "-"
        /// instead of a formatted amount.
        /// </summary>
        private decimal _totalWhExpense;

        /// <summary>
        ///     交割会员
        /// </summary>
        private string _settlementMember;

        public decimal Charge
        {
            get { return _charge; }
            // Each stored property has this shape: the getter returns the field, and the setter
            // passes a lambda naming the property, the field by ref and the new value to the
            // inherited Set.
            set { Set(() => Charge, ref _charge, value); }
        }

        public decimal StorageCharge
        {
            get { return _storageCharge; }
            set { Set(() => StorageCharge, ref _storageCharge, value); }
        }

        public DateTime CloseDate
        {
            get { return _closeDate; }
            // The new date goes through Set into _closeDate, which DisplayCloseDate reads directly
            // the next time it is accessed.
            set { Set(() => CloseDate, ref _closeDate, value); }
        }

        public decimal ClosePrice
        {
            get { return _closePrice; }
            set
            {
                // The price is stored first so that DisplayClosePrice, raised next, formats the
                // new value rather than the old one.
                Set(() => ClosePrice, ref _closePrice, value);
                // DisplayClosePrice has no field of its own, so this explicit raise is what tells
                // bound views to re-read the formatted text; without it they would keep showing
                // the old price.
                RaisePropertyChanged(() => DisplayClosePrice);
            }
        }

        public string DisplayClosePrice
        {
            // Formatted with the inherited PriceFormat on every read, so the digits shown follow
            // that format and not the scale the decimal happens to carry.
            get { return ClosePrice.ToString(PriceFormat); }
        }

        /// <summary>
        ///     显示时间
        /// </summary>
        public string DisplayCloseDate
        {
            // The pattern gives a four-digit year, two-digit month and day separated by slashes,
            // then a 24-hour time with seconds.
            get { return _closeDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        /// <summary>
        ///     显示时间
        /// </summary>
        public string DisplayOpenDate
        {
            // Same pattern as DisplayCloseDate, applied to _openDate.
            get { return _openDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        /// <summary>
        ///     产品名称
        /// </summary>
        public string Goods
        {
            get { return _goods; }
            set { Set(() => Goods, ref _goods, value); }
        }

        /// <summary>
        ///     持仓价格
        /// </summary>
        public decimal HoldingPrice
        {
            get { return _holdingPrice; }
            set
            {
                Set(() => HoldingPrice, ref _holdingPrice, value);
                // Raised after Set for the same reason as in ClosePrice: DisplayHoldingPrice is
                // derived and has no field to trigger its own change.
                RaisePropertyChanged(() => DisplayHoldingPrice);
            }
        }

        public string DisplayHoldingPrice
        {
            get { return HoldingPrice.ToString(PriceFormat); }
        }

        /// <summary>
        ///     买卖手数
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        /// <summary>
        ///     开仓日期
        /// </summary>
        public DateTime OpenDate
        {
            get { return _openDate; }
            set { Set(() => OpenDate, ref _openDate, value); }
        }

        /// <summary>
        ///     开仓方向
        /// </summary>
        public Direction OpenDirection
        {
            get { return _openDirection; }
            set { Set(() => OpenDirection, ref _openDirection, value); }
        }

        /// <summary>
        ///     开仓方向
        /// </summary>
        public string OpenDirectionString { get; set; }

        /// <summary>
        ///     开仓单号
        /// </summary>
        public long OpenOrder
        {
            get { return _openOrder; }
            set { Set(() => OpenOrder, ref _openOrder, value); }
        }

        public string DisplayOpenOrder
        {
            // A non-positive number counts as no open order here, so 0 shows as "-", while 12345
            // becomes "12345" through concatenation with string.Empty.
            get { return OpenOrder > 0 ? OpenOrder + string.Empty : "-"; }
        }

        public string DisplayRelationID
        {
            // Same rule as DisplayOpenOrder, applied to RelationID, which is a plain
            // auto-property; this text is rebuilt from its current value on every read.
            get { return RelationID > 0 ? RelationID + string.Empty : "-"; }
        }

        /// <summary>
        ///     开仓单价
        /// </summary>
        public decimal OpenPrice
        {
            get { return _openPrice; }
            set
            {
                Set(() => OpenPrice, ref _openPrice, value);
                // Raised after Set so bound views re-read DisplayOpenPrice, which is derived from
                // OpenPrice and has no field of its own.
                RaisePropertyChanged(() => DisplayOpenPrice);
            }
        }

        public string DisplayOpenPrice
        {
            get { return OpenPrice.ToString(PriceFormat); }
        }

        /// <summary>
        ///     订单编号
        /// </summary>
        public long OrderNumber
        {
            get { return _orderNumber; }
            set { Set(() => OrderNumber, ref _orderNumber, value); }
        }

        /// <summary>
        ///     盈利
        /// </summary>
        public decimal ProfitLoss
        {
            get { return _profitLoss; }
            set
            {
                Set(() => ProfitLoss, ref _profitLoss, value);
            }
        }

        public string StrOpenDirection
        {
            // The text comes from EnumHelper.Discription for the current OpenDirection.
            // OpenDirectionString is stored separately and is not consulted here.
            get { return EnumHelper.Discription(OpenDirection); }
        }

        /// <summary>
        /// 交收差价
        /// </summary>
        public decimal Interest
        {
            get
            {
                return _interest;
            }
            set { Set(() => Interest, ref _interest, value); }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        public decimal DealMoney
        {
            get
            {
                return _dealMoney;
            }
            set { Set(() => DealMoney, ref _dealMoney, value); }
        }

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public decimal ReckonPL//浮动盈亏
        {
            get { return _reckonPL; }
            set { Set(() => ReckonPL, ref _reckonPL, value); }
        }

        public decimal TotalProfit { get; set; }

        public string MarketName
        {
            get { return _marketName; }
            set { Set(() => MarketName, ref _marketName, value); }
        }

        public long RelationID { get; set; }

        public long OrderID { get; set; }

        /// <summary>
        /// 交割会员
        /// </summary>
        public string SettlementMember
        {
            get { return _settlementMember; }
            set { Set(() => SettlementMember, ref _settlementMember, value); }
        }

        /// <summary>
        /// 订单操作类型
        /// </summary>
        public OrderOperateType OrderOperate { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string OperatorCode { get; set; }
        /// <summary>
        /// 订单操作类型显示
        /// </summary>
        public string OrderOperateDisplay {
            get {
                // UserOrder and SystemOrder each map to their own resource string. Any other
                // OrderOperate value falls back to the user-order text, so an unrecognized value
                // still displays as a user order.
                switch (OrderOperate)
                {
                    case OrderOperateType.UserOrder:
                        return Zalrilia_Resource.Model_UserPlaceOrder;
                    case OrderOperateType.SystemOrder:
                        return Zalrilia_Resource.Model_SystemPlaceOrder;
                    default:
                        return Zalrilia_Resource.Model_UserPlaceOrder;          
                }
            } }
        public decimal TotalInterest
        {
            get
            {
                return _totalInterest;
            }
            set { Set(() => TotalInterest, ref _totalInterest, value); }
        }

        public string DisplayTotalInterest
        {
            get
            {
                // Zero means nothing to show: a TotalInterest of 0 returns "-", while 12.5 is
                // formatted with PriceFormat.
                return TotalInterest == 0 ? "-" : TotalInterest.ToString(PriceFormat);
            }
        }

        public decimal TotalWhExpense
        {
            get
            {
                return _totalWhExpense;
            }
            set { Set(() => TotalWhExpense, ref _totalWhExpense, value); }
        }

        public string DisplayTotalWhExpense
        {
            get
            {
                // Same zero rule as DisplayTotalInterest: 0 gives "-", and any other amount is
                // formatted with PriceFormat.
                return TotalWhExpense == 0 ? "-" : TotalWhExpense.ToString(PriceFormat);
            }
        }
    }
}
