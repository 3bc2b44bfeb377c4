using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 融资角色状态
    /// </summary>
    public enum FinancingRoleStatus
    {
        /// <summary>
        /// 新建
        /// </summary>
        [ItemDisc("AccountRoleStatusCreate")]
        AccountRoleStatusCreate = 1,
        /// <summary>
        /// 激活
        /// </summary>
        [ItemDisc("AccountRoleStatusActive")]
        AccountRoleStatusActive = 2,

        /// <summary>
        /// 注销
        /// </summary>
        [ItemDisc("AccountRoleStatusCancle")]
        AccountRoleStatusCancle = 3,

        /// <summary>
        /// 冻结
        /// </summary>
        [ItemDisc("AccountRoleStatusFrozen")]
        AccountRoleStatusFrozen =4,
        EndInvestNow,
        NotOpen = 0
    }
}
