/*
 * Lists application states numbered 0 to 3, plus All set to int.MinValue, which lies outside that
 * range.
 */
namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 申请 状态
    /// </summary>
    public enum ApplyStatus
    {
        All = -2147483648, 
        Delivery2_ApplyStatus_NoAudit = 0,
        Delivery2_ApplyStatus_Cancle = 1,
        Delivery2_ApplyStatus_OnDeal = 2,
        Delivery2_ApplyStatus_Finish = 3
    }
}
