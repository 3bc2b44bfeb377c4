/*
 * Holds one row of the new-style close detail report as plain settable properties with no logic.
 * Prices, quantities and amounts are decimal, while CloseTime and OpenTime stay strings as
 * received.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport
{
    /// <summary>
    /// 新版平仓明细
    /// </summary>
    public class CloseDetailInfo
    {
        public string CloseTime { get; set; }
        public string GoodsName { get; set; }
        public string BuyOrSell { get; set; }

        public decimal OpenPrice { get; set; }
        public decimal HolderPrice { get; set; }
        public decimal ClosePrice { get; set; }
        public decimal CloseQty { get; set; }
        public decimal ClosePL { get; set; }

        public decimal ActualPL { get; set; }
        public decimal CloseCharge { get; set; }
        public decimal TradeAmount { get; set; }
        /// <summary>
        /// OrderID and RelationID are longs here, unlike the string order IDs in the older report
        /// models.
        /// </summary>
        public long OrderID { get; set; }
        public long RelationID { get; set; }
        public string OpenTime { get; set; }
        public string OperatorCode { get; set; }

        public decimal Interest { get; set; }
        public decimal ReckonPL { get; set; }
    }
}
