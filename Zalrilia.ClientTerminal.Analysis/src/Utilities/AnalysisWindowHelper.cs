/*
 * Extension method that wraps goods into a chart window item, using the goods' Name as the title,
 * with the given cycle type.
 */
using ZalriLia.Chart.Data.EnumTypes;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;

namespace Zalrilia.ClientTerminal.Analysis.Utilities
{
    /// <summary>
    /// 分析窗口帮助类
    /// </summary>
    public static class AnalysisWindowHelper
    {
        /// <summary>
        /// 创建行情图窗口项，标题为商品名称
        /// </summary>
        public static ChartWindowItem CreateQuoteChartWindowItem(this QuoteGoods goods, CycleType cycleType)
        {
            return new ChartWindowItem(goods.Name, goods, cycleType);
        }
    }
}
