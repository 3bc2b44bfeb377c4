/*
 * Lists business steps numbered 0 to 7, with All set to int.MinValue. The members after
 * Delivery2Step_Finish count on implicitly, so Unknown is 8 and 通知客户端 is 11.
 */
namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 业务环节
    /// </summary>
    public enum BusinessStep
    {
        All = -2147483648,
        Delivery2Step_Apply = 0,
        Delivery2Step_Storage_Audit = 1,
        Delivery2Step_Exch_Audit = 2,
        Delivery2Step_Member_Audit = 3,
        Delivery2Step_Cancel = 4,
        Delivery2Step_Confirm = 5,
        Delivery2Step_Settle = 6,
        Delivery2Step_Finish = 7,
        Unknown,
        仓库审核,
        审核通知方,
        通知客户端
    }
}
