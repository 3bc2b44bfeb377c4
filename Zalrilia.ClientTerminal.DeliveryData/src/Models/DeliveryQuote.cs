/*
 * Delivery supply-and-demand row held as plain auto-properties, with no change notification and no
 * derived logic; LastDate stays a string and is never parsed here.
 */
namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 交割供求表实体
    /// </summary>
    public class DeliveryQuote
    {
        public string GoodsCode { get; set; }

        public string GoodsName { get; set; }

        public decimal BidDeliveryQty { get; set; }

        public decimal AskDeliveryQty { get; set; }

        public decimal AgencyBidQty { get; set; }

        public decimal AgencyAskQty { get; set; }

        public decimal BidDiff { get; set; }

        public decimal Difference { get; set; }

        public decimal InterTotal { get; set; }

        public string LastDate { get; set; }
    }
}
