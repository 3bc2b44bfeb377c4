/*
 * Stages of an incremental placement, numbered implicitly from 0 in declaration order, each tagged
 * with an ItemDisc display key.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 增量配售状态
    /// </summary>
    public enum SaleGoodsSPOStatus
    {
        /// <summary>
        /// Values follow position from 0 to 13, so inserting a member gives every stage after it a
        /// new number.
        /// </summary>
        [ItemDisc("SaleSpoStatus_WaitForCheck")]
        SaleSpoStatus_WaitForCheck, //待审批
        [ItemDisc("SaleSpoStatus_WaitForApply")]
        SaleSpoStatus_WaitForApply, //待申请
        [ItemDisc("SaleSpoStatus_Applying")]
        SaleSpoStatus_Applying, //申请中
        [ItemDisc("SaleSpoStatus_ApplyingSucceed")]
        SaleSpoStatus_ApplyingSucceed,//申请成功
        [ItemDisc("SaleSpoStatus_WaitUnderwrite")]
        SaleSpoStatus_WaitUnderwrite,//待定向增发
        [ItemDisc("SaleSpoStatus_WaitForOrderTransfer")]
        SaleSpoStatus_WaitForOrderTransfer,//待转定向增发
        [ItemDisc("SaleSpoStatus_OrderTransferIng")]
        SaleSpoStatus_OrderTransferIng,//转定向增发中
        [ItemDisc("SaleSpoStatus_OrderTransferOk")]
        SaleSpoStatus_OrderTransferOk,//已转定向增发
        [ItemDisc("SaleSpoStatus_DealMoneyOk")]
        SaleSpoStatus_DealMoneyOk,//已交收
        [ItemDisc("SaleSpoStatus_TurnBidMarketOk")]
        SaleSpoStatus_TurnBidMarketOk,//已转竞价
        /// <summary>
        /// CheckRefuse is 10, SpoStoped 11 and SpoStopedAndMoneyOk 12.
        /// </summary>
        [ItemDisc("SaleSpoStatus_CheckRefuse")]
        SaleSpoStatus_CheckRefuse,//已拒绝
        [ItemDisc("SaleSpoStatus_SpoStoped")]
        SaleSpoStatus_SpoStoped,//交易终止
        [ItemDisc("SaleSpoStatus_SpoStopedAndMoneyOk")]
        SaleSpoStatus_SpoStopedAndMoneyOk,//交易终止-已交收
        /// <summary>
        /// Value 13; unlike the others, its ItemDisc key has no SaleSpoStatus_ prefix.
        /// </summary>
        [ItemDisc("SpoRationInfoGenerated")]
        SpoRationInfoGenerated //比例配售信息已生成
    }
}
