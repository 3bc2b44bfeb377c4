namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 委托类型
    /// </summary>
    public enum OrderMode
    {
        /// <summary>
        /// 无效
        /// </summary>
        InValid = -1,
        /// <summary>
        /// 用可用金额和能下运行范围内的手数
        /// </summary>
        FAK = 0,
        /// <summary>
        /// 用可用金额与指定手数的最小值（两者只有一个符合条件就可以取手数）
        /// </summary>
        FOK = 1,
        /// <summary>
        /// 用可用金额与指定手数中的最小值，同时要求这个值能下单（两者都要满足）
        /// </summary>
        STD = 2,
        /// <summary>
        /// 最大类型
        /// </summary>
        MAX = 3,
    }

    /// <summary>
    /// SystemOrder is 0 and is the default value.
    /// </summary>
    public enum OrderOperateType
    {
        SystemOrder,
        UserOrder,
        Buy,
        SaleOut
    }
}
