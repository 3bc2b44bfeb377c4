/*
 * Lists four audit states with explicit values 0 to 3, each tagged with an ItemDisc text. The
 * values line up with the first four members of AuditStatus.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    public enum Delivery2_AuditStatus
    {
        [ItemDisc("待审核")]
        Delivery2_AuditStatus_NoAudit = 0,
        [ItemDisc("审核通过")]
        Delivery2_AuditStatus_OK = 1,
        [ItemDisc("审核拒绝")]
        Delivery2_AuditStatus_Reject = 2,
        [ItemDisc("结束")]
        Delivery2_AuditStatus_Finish = 3
    }
}
