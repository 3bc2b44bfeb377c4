/*
 * Per-price volume row for a price-distribution view. It derives a bar width and a percentage
 * share of total volume from its stored quantities.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Analysis
{
    /// <summary>
    /// 价格统计
    /// </summary>
    public class SubPriceData
    {
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 成交量
        /// </summary>
        public long CompleteQte { get; set; }

        /// <summary>
        /// 总成交量
        /// </summary>
        public decimal TotalQte { get; set; }

        /// <summary>
        /// 成交量柱状图宽度
        /// </summary>
        public double Width
        {
            get
            {
                // CompleteQte / 2 is integer division on a long, with a minimum width of 3. For
                // example, 5 gives 2, raised to 3, while 9 gives 4.
                return System.Convert.ToDouble(CompleteQte / 2) < 3 ? 3 : System.Convert.ToDouble(CompleteQte / 2);
            }
        }

        /// <summary>
        /// 百分比
        /// </summary>
        public string Scale
        {
            get
            {
                // A zero total returns "0%" instead of dividing by zero. Otherwise 25 of 200 gives
                // "12.50%", and a negative result is shown as 0.
                if (this.TotalQte == 0)
                {
                    return "0" + "%";
                }
                decimal MPercen = (Decimal)this.CompleteQte / this.TotalQte * 100;

                if (MPercen < 0) { MPercen = 0; }

                return MPercen.ToString("f2") + "%";
            }
        }
    }
}
