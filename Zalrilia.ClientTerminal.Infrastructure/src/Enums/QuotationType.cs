namespace Zalrilia.ClientTerminal.Infrastructure.Enums
{
    /// <summary>
    /// 行情中心的模块的账号类别
    /// </summary>
    public enum QuotationType
    {
        /// <summary>
        /// 贵金属
        /// </summary>
        PreciousMetal,

        /// <summary>
        /// 外汇
        /// </summary>
        Forex,

        /// <summary>
        /// 期货
        /// </summary>
        Futures,

        /// <summary>
        /// 沪深A股行情
        /// </summary>
        Stock
    }
}
