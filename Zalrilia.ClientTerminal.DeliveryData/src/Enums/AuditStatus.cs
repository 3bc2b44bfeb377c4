/*
 * Lists audit states. Only the first member has an explicit value, so the later ones count upward:
 * 仓库端未审批 is 4 and 银行端通过 is 6.
 */
namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 审核 状态
    /// </summary>
    public enum AuditStatus
    {
        Delivery2_AuditStatus_NoAudit = 0,
        Delivery2_AuditStatus_OK,
        Delivery2_AuditStatus_Reject,
        Delivery2_AuditStatus_Finish,
        仓库端未审批,
        仓库端通过,
        银行端通过
    }
}
