/*
 * Carries one row of the new-style holding detail report as settable properties with no logic or
 * validation.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport
{
    public class HolderDetailInfo
    {
        public string OpenTime { get; set; }
        public string GoodsName { get; set; }
        public string BuyOrSell { get; set; }

        public decimal OpenPrice { get; set; }
        public decimal HolderPrice { get; set; }
        /// <summary>
        /// HolderPrice, HolderPrice1 and HolderPrice2 are independent values; nothing here relates
        /// them, so each must be set on its own.
        /// </summary>
        public decimal HolderPrice1 { get; set; }
        public decimal HolderPrice2 { get; set; }
        public decimal HolderQty { get; set; }
        public decimal ReckonPL { get; set; }

        public decimal Interest { get; set; }
        public decimal UsedMargin { get; set; }
        public decimal TradeAmount { get; set; }
        public long OrderID { get; set; }

        public decimal ReckonPrice { get; set; }
        public decimal TradeCharge { get; set; }
    }
}
