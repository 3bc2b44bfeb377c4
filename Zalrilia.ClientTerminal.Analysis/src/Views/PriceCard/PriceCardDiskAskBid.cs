/*
 * Extends the current-price disk with one extra row, at index 6, pairing the ask and bid display
 * values of the bound goods.
 */
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 买卖报价类商品的盘口：现价盘口加卖价/买价
    /// </summary>
    public class PriceCardDiskAskBid : PriceCardDiskCurrentPrice
    {
        public PriceCardDiskAskBid(QuoteGoods goods)
            : base(goods)
        {
            AddRow(Zalrilia_Resource.Models_Sellout, "AskPriceDisplay", Zalrilia_Resource.Models_Buyin, "BidPriceDisplay", 6);
        }
    }
}
