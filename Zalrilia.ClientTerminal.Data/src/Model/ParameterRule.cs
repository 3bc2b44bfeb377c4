/*
 * Holds one goods item's trading parameters: the margin and the opening charge, each paired with
 * its own ChargeModeType, and the minimum and maximum lot for opening. The class holds values only
 * and makes no check, for example that MinLot does not exceed MaxLot.
 */
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 商品交易参数规则：保证金、手续费与开仓手数范围
    /// </summary>
    public class ParameterRule
    {
        public int GoodsId { get; set; }

        public string GoodsCode { get; set; }

        public string GoodsName { get; set; }

        /// <summary>
        /// 保证金
        /// </summary>
        public decimal MarketMargin { get; set; }

        public ChargeModeType MarketMarginType { get; set; }

        /// <summary>
        /// 最小开仓手数
        /// </summary>
        public decimal MinLot { get; set; }

        /// <summary>
        /// 最大开仓手数
        /// </summary>
        public decimal MaxLot { get; set; }

        /// <summary>
        /// 开仓手续费
        /// </summary>
        public decimal OpenCharge { get; set; }

        public ChargeModeType OpenChargeType { get; set; }
    }
}
