/*
 * Carries one trade-completion notice as plain data: the account, operator, goods, direction,
 * order type and status, the order and trade ids, the quantities, the price, the amount and the
 * charges, and a list of the positions the trade closed out. Each TradeCloseInfos entry gives one
 * closed order's id, the quantity closed, its profit or loss, and that part's amount and charges.
 * Nothing here computes or checks values, and CloseInfos stays null until set.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 成交通知
    /// </summary>
    public class OrderCompleteArg
    {
        public OrderCompleteType OrderCompleteType { get; set; }
        public string AccountCode { get; set; }
        public string OperatorCode { get; set; }
        public string SpecialAccount { get; set; }
        public string GoodsCode { get; set; }
        public Direction Direction { get; set; }
        public EntrustOrderType OrderType { get; set; }
        public OrderStatus OrderStatus { get; set; }
        public long OrderId { get; set; }
        public long SecEntrustId { get; set; }
        public long TradeID { get; set; }
        /// <summary>
        /// TradeTime is a string, not a DateTime, so any parsing falls to the reader; ActiveQty is
        /// an int while the other quantities are decimal.
        /// </summary>
        public string TradeTime { get; set; }
        public int ActiveQty { get; set; }
        public decimal EntrustQty { get; set; }
        public decimal TradeQuantity { get; set; }
        public decimal TradePrice { get; set; }
        public decimal Amount { get; set; }
        public decimal TradeCharge { get; set; }
        public decimal UsedMargin { get; set; }
        public decimal WareHouseCharge { get; set; }

        /// <summary>
        /// 成交冲抵的平仓明细
        /// </summary>
        public List<TradeCloseInfos> CloseInfos { get; set; }
    }

    /// <summary>
    /// 成交冲抵的一笔持仓
    /// </summary>
    public class TradeCloseInfos
    {
        public long ClosedOrderID { get; set; }
        public decimal ClosedQty { get; set; }
        public decimal ClosePL { get; set; }
        public decimal RlsUsedMargin { get; set; }
        public decimal TradeAmount { get; set; }
        public decimal TradeCharge { get; set; }
        public decimal WareHouseCharge { get; set; }
    }
}
