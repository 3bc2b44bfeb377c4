using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 持仓状态
    /// </summary>
    public enum HoldStatus
    {
        /// <summary>
        /// 未提货
        /// </summary>
        [ItemDisc("HoldStatus_NODELIVERY")]
        NODELIVERY = 0,

        /// <summary>
        /// 提货中
        /// </summary>
        [ItemDisc("HoldStatus_DELIVERING")]
        DELIVERING = 1,

        /// <summary>
        /// 已提货
        /// </summary>
        [ItemDisc("HoldStatus_DELIVERIED")]
        DELIVERIED = 2
    }
}
