using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 资金申请类型
    /// </summary>
    public enum FundsApplyType
    {
        /// <summary>
        /// 取款
        /// </summary>
        [ItemDisc("TradeTreeMenu_AmountOutApply")]
        Withdraw = 0,
        /// <summary>
        /// 入金申请
        /// </summary>
        [ItemDisc("入金申请")]
        Deposit = 1
    }
}
