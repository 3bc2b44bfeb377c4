/*
 * Carries the data of a completed trade record (completion price, date and direction, lot,
 * charges, settlement state and related order identifiers) as a bindable model on OrderBase.
 * Stored properties go through the inherited Set helper, and the display properties are derived on
 * each read from those values. CompletePrice is the only setter that also raises a change for a
 * derived property, DisplayCompletePrice. The direction text in StrOpenDirection depends on both
 * OrderEnum and CompleteDirection, and a different sell wording is chosen when the record's
 * OrderEnum is Close.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///     已完成仓单实体
    /// </summary>
    public class CompleteOrder : OrderBase
    {
        /// <summary>
        ///     手续费
        /// </summary>
        private decimal _charge;

        /// <summary>
        ///     平仓盈亏
        /// </summary>
        private decimal _closePL;

        /// <summary>
        ///     成交日期
        /// </summary>
        private DateTime _completeDate;

        /// <summary>
        ///     买卖方向
        /// </summary>
        private Direction _completeDirection;

        /// <summary>
        ///     成交单价
        /// </summary>
        private decimal _completePrice;

        /// <summary>
        ///     产品名
        /// </summary>
        private string _goods;

        /// <summary>
        ///     买卖手数
        /// </summary>
        private decimal _lot;

        /// <summary>
        ///     清算状态
        /// </summary>
        private OrderEnum _orderEnum;

        /// <summary>
        ///     订单编号
        /// </summary>
        private long _orderNumber;

        private string _marketName;

        /// <summary>
        ///     平仓单编号
        /// </summary>
        private long _relateOrderID;

        /// <summary>
        ///     委托类型
        /// </summary>
        private EntrustOrderType _entrustOrderType;

        /// <summary>
        ///     交收金额
        /// </summary>
        private decimal _dealMoney; //交收金额

        /// <summary>
        ///     仓储费
        /// </summary>
        private decimal _storageCharge;

        public decimal Charge
        {
            get { return _charge; }
            set { Set(() => Charge, ref _charge, value); }
        }

        public decimal ClosePL
        {
            get { return _closePL; }
            set { Set(() => ClosePL, ref _closePL, value); }
        }

        public DateTime CompleteDate
        {
            get { return _completeDate; }
            set { Set(() => CompleteDate, ref _completeDate, value); }
        }

        public Direction CompleteDirection
        {
            get { return _completeDirection; }
            set { Set(() => CompleteDirection, ref _completeDirection, value); }
        }

        public string CompleteDirectionString { get; set; }

        public decimal CompletePrice
        {
            get { return _completePrice; }
            set
            {

                // The price is stored before DisplayCompletePrice is raised, so views re-reading
                // the formatted text see the new value.
                Set(() => CompletePrice, ref _completePrice, value);
                // DisplayCompletePrice has no field, so without this raise bound views would keep
                // the old formatted price.
                RaisePropertyChanged(() => DisplayCompletePrice);
            }
        }

        /// <summary>
        /// 交收金额
        /// </summary>
        public decimal DealMoney
        {
            get
            {
                return _dealMoney;
            }
            set { Set(() => DealMoney, ref _dealMoney, value); }
        }
        public string DisplayCompletePrice
        {
            // Formatted with the inherited PriceFormat on every read.
            get { return CompletePrice.ToString(PriceFormat); }
        }

        /// <summary>
        ///     显示时间
        /// </summary>
        public string DisplayCompleteDate
        {
            // Same slash-separated date with a 24-hour time and seconds as the date texts in
            // CloseOrder.
            get { return _completeDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        public string DisplayOrderEnum
        {
            // The settlement-state text is looked up through EnumHelper.Discription on every read.
            // OrderEnumString is stored separately and is not used here.
            get { return EnumHelper.Discription(OrderEnum); }
        }

        /// <summary>
        ///     产品名
        /// </summary>
        public string Goods
        {
            get { return _goods; }
            set { Set(() => Goods, ref _goods, value); }
        }

        /// <summary>
        ///     买卖手数
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        public string MarketName
        {
            get { return _marketName; }
            set { Set(() => MarketName, ref _marketName, value); }
        }

        public OrderEnum OrderEnum
        {
            get { return _orderEnum; }
            set { Set(() => OrderEnum, ref _orderEnum, value); }
        }

        /// <summary>
        /// 委托类型定义
        /// </summary>
        public EntrustOrderType EntrustOrderType
        {
            get { return _entrustOrderType; }
            set { Set(() => EntrustOrderType, ref _entrustOrderType, value); }
        }
        public string OrderEnumString { get; set; }

        /// <summary>
        ///     订单编号
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        ///     订单编号
        /// </summary>
        public long OrderNumber
        {
            get { return _orderNumber; }
            set { Set(() => OrderNumber, ref _orderNumber, value); }
        }

        /// <summary>
        ///     平仓单编号
        /// </summary>
        public long RelateOrderID
        {
            get { return _relateOrderID; }
            set { Set(() => RelateOrderID, ref _relateOrderID, value); }
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal StorageCharge
        {
            get { return _storageCharge; }
            set { Set(() => StorageCharge, ref _storageCharge, value); }
        }

        public string StrOpenDirection
        {
            get
            {
                // Only records in the Close state take this branch. There a sell is shown with the
                // Content_SellOut resource instead of Domain_SellOut, while the buy text is the
                // same in both branches.
                if (OrderEnum == OrderEnum.Close)
                {
                    switch (CompleteDirection)
                    {
                        case Direction.Sell:
                            return Zalrilia_Resource.Content_SellOut;
                        case Direction.Buy:
                            return Zalrilia_Resource.Domain_BuyIn;
                        default:
                            // Any direction other than Sell or Buy is shown with the buy text.
                            return Zalrilia_Resource.Domain_BuyIn;
                    }
                }
                // Every state other than Close uses the Domain resources for both directions, with
                // the same buy fallback for unknown directions.
                switch (CompleteDirection)
                {
                    case Direction.Sell:
                        return Zalrilia_Resource.Domain_SellOut;
                    case Direction.Buy:
                        return Zalrilia_Resource.Domain_BuyIn;
                    default:
                        return Zalrilia_Resource.Domain_BuyIn;
                }

            }
        }

        public string StrOrderTypeDirection
        {
            // The entrust order type is turned into text through EnumHelper.Discription,
            // recomputed on each read.
            get { return EnumHelper.Discription(EntrustOrderType); }
        }

        public long TradeID { get; set; }
    }
}
