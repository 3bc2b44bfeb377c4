namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 识别阀值
    /// </summary>
    public class ArrayRiskThreshold
    {
        /// <summary>
        /// 识别阀值
        /// </summary>
        public double RiskThresholdRatio { get; set; }

        /// <summary>
        /// 识别类型 1：净值比例，2：仓位比例
        /// </summary>
        public int RiskThresholdType { get; set; }

    }
}
