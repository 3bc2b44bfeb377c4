/*
 * Adds a settable Color to the OHLC data point.
 */
using System;
using System.Windows.Media;

using ZalriLia.Chart.Data.Models;


namespace ZalriLia.Chart.Infrastructure.Data
{
    /// <summary>
    /// 带有颜色属性的数据点
    /// Color是某些指标或图形，比如折线型指标显示的颜色
    /// </summary>
    public class ColoredDataPoint : OHLCDataPoint, IColoredDataPoint
    {
        private Color _color;
        /// <summary>
        /// Forwards the prices and increase to the base and always passes 0f as the base's last
        /// argument.
        /// </summary>
        public ColoredDataPoint(DateTime date, Single open, Single high, Single low, Single close, Color color, float increase)
            : base(date, open, high, low, close, increase, 0f)
        {
            this.Color = color;
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }


    }
}
