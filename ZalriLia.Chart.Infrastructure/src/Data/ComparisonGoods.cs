/*
 * Extends GoodsInfo with a settable Color. All other constructor arguments are forwarded to the
 * base in the order given, so only the color is kept in this class.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ZalriLia.Chart.Data.Models;

namespace ZalriLia.Chart.Infrastructure.Data
{
    /// <summary>
    /// 比较商品信息，带上了颜色属性
    /// </summary>
    public class ComparisonGoods : GoodsInfo
    {
        private Color _color;

        public ComparisonGoods(int exchangeCode, string goodsCode, ZalriLia.Chart.Data.EnumTypes.GoodsType goodsType,
            Color color, float preClose, List<OpenCloseTime> openCloseTimes, int minUnit)
            : base(exchangeCode, goodsCode, goodsType, preClose, openCloseTimes,minUnit)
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
