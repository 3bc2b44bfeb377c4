/*
 * Lists the eight business steps 0 to 7, each tagged with an ItemDisc text. Names and values match
 * the first eight members of BusinessStep, which also adds All and further members numbered from 8
 * upward.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 第二代仓单系统 业务环节
    /// </summary>
    public enum Delivery2_BusinessStep
    {
        [ItemDisc("申报")]
        Delivery2Step_Apply = 0,
        [ItemDisc("仓管审核")]
        Delivery2Step_Storage_Audit = 1,
        [ItemDisc("交易所审核")]
        Delivery2Step_Exch_Audit = 2,
        [ItemDisc("会员审核")]
        Delivery2Step_Member_Audit = 3,
        [ItemDisc("撤销")]
        Delivery2Step_Cancel = 4,
        [ItemDisc("确认")]
        Delivery2Step_Confirm = 5,
        [ItemDisc("结算")]
        Delivery2Step_Settle = 6,
        [ItemDisc("结束")]
        Delivery2Step_Finish = 7
    }
}
