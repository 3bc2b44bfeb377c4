namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 熔断转账阀值（多重阀值，取某一档清仓比例）
    /// </summary>

    public class ArrayOutMoneyThreshold
    {
        /// <summary>
        /// 净值区间小于等于此值
        /// </summary>
        public double EndNetWorth { get; set; }

        /// <summary>
        /// 净值区间大于等于此值
        /// </summary>
        public double StartNetWorth { get; set; }

        /// <summary>
        /// 清仓比例
        /// </summary>
        public double ThresholdRatio { get; set; }
    }
}
