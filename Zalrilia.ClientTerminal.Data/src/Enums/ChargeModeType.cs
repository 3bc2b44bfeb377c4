namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 网银手续费收费方式
    /// </summary>
    public enum ChargeModeType
    {
        /// <summary>
        /// 不固定金额，按成交金额比例的计
        /// </summary>
        FixedRatio = 0,

        /// <summary>
        /// 固定金额，按每笔处理的计
        /// </summary>
        FixedNumber = 1,
        Scale = 1,
        Volume = 0
    }
}
