using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 定增方案状态
    /// </summary>
    public enum MyFinancingProjectStatus
    {
        /// <summary>
        /// 未审批
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusAudit")]
        FinanceGoodsSellStatusAudit,
        /// <summary>
        /// 审批通过
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusAuditOk")]
        FinanceGoodsSellStatusAuditOk,
        /// <summary>
        /// 审批未通过
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusReject")]
        FinanceGoodsSellStatusReject,
        /// <summary>
        /// 定增申购中
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusSubscribing")]
        FinanceGoodsSellStatusSubscribing,
        /// <summary>
        /// 定增申购完成
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusSubscribed")]
        FinanceGoodsSellStatusSubscribed,
        /// <summary>
        /// 正在兑付
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusRepaying")]
        FinanceGoodsSellStatusRepaying,
        /// <summary>
        /// 项目终结-损失
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusBroken")]
        FinanceGoodsSellStatusBroken,
        /// <summary>
        /// 项目终结-按时兑现
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusGetBack")]
        FinanceGoodsSellStatusGetBack,
        /// <summary>
        /// 暂停
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusPause")]
        FinanceGoodsSellStatusPause,
        /// <summary>
        /// 项目归档
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusEnd")]
        FinanceGoodsSellStatusEnd,
        /// <summary>
        /// 逾期兑付(已兑付)
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusRepayingExch")]
        FinanceGoodsSellStatusRepayingExch,
        /// <summary>
        /// 项目终结-逾期兑现
        /// </summary>
        [ItemDisc("FinanceGoodsSellStatusEndBroken")]
        FinanceGoodsSellStatusEndBroken,
    }
}
