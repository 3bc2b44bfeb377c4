using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 出入金方向(出入金记录使用 1:出金    2:入金)
    /// </summary>
    public enum DirectionOfPayment
    {
        /// <summary>
        /// 全部
        /// </summary>
        [ItemDisc("All")]
        DirectionOfPaymentAll = -1,
        /// <summary>
        /// 出金
        /// </summary>
        [ItemDisc("Expenditure")]
        Expenditure = 1,
        /// <summary>
        /// 入金
        /// </summary>
        [ItemDisc("Collect")]
        Collect = 2
    }
}
