/*
 * Financing role codes, offset from 3000, each tagged with a display resource key.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 融资角色类型
    /// </summary>
    public enum FinancingRole
    {
        /// <summary>
        /// 认购人
        /// </summary>
        [ItemDisc("SystemRoleFinanceSubscriber")]
        SystemRoleFinanceSubscriber = 3000 + 1,
        /// <summary>
        /// 出售方
        /// </summary>
        [ItemDisc("SystemRoleFinanceSeller")]
        SystemRoleFinanceSeller = 3000 + 2,

        /// <summary>
        /// 管理员
        /// </summary>
        [ItemDisc("SystemRoleFinanceAdministrator")]
        SystemRoleFinanceAdministrator = 3000 + 3,
        /// <summary>
        /// Fund has no explicit value, so it takes 3004, one past the administrator role. It also
        /// has no ItemDisc attribute.
        /// </summary>
        Fund
    }
}
