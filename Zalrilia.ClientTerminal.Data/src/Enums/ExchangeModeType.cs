namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 平仓模式
    /// </summary>
    public enum ExchangeModeType
    {
        /// <summary>
        /// 滚动平仓(按成交的先后顺序来平仓)
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 指定平仓(交易商可以选择未平仓的某笔合同平仓)
        /// </summary>
        Manual = 1
    }
}
