/*
 * Carries the goods and cycle type for a quote chart window; CreateNew defaults to false when
 * omitted and, like the others, stays settable afterwards.
 */
using Zalrilia.ClientTerminal.Data.Model;
using ZalriLia.Chart.Data.EnumTypes;

namespace Zalrilia.ClientTerminal.Infrastructure.MessengerArgs
{
    public class OpenQuoteChartWindowArg
    {
        public OpenQuoteChartWindowArg(QuoteGoods goods, CycleType cycle, bool createNew = false)
        {
            Goods = goods;
            CycleType = cycle;
            CreateNew = createNew;
        }

        public QuoteGoods Goods { get; set; }

        public CycleType CycleType { get; set; }

        public bool CreateNew { get; set; }
    }
}
