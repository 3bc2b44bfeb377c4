using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 商品状态类型
    /// </summary>
    public enum GoodsStatusType
    {
        /// <summary>
        /// 退市
        /// </summary>
        Unlist = 0,

        /// <summary>
        /// 停牌
        /// </summary>
        Delist,

        /// <summary>
        /// 上市
        /// </summary>
        List,

        /// <summary>
        /// 增加新合同
        /// </summary>
        CallAuction_DC,

        /// <summary>
        /// 合同撤销成交
        /// </summary>
        CallAuction_D,

        /// <summary>
        /// 增加新合同到竞价市场
        /// </summary>
        CallAuction_DCM,

        /// <summary>
        /// 增加新合同成交
        /// </summary>
        ContinuousAction_DC,

        /// <summary>
        /// 增加新合同成交
        /// </summary>
        ContinuousAction_DCM,

        /// <summary>
        /// 日内交易结束
        /// </summary>
        Close,
        /// <summary>
        /// 结算状态
        /// </summary>
        Settle,

        /// <summary>
        /// 发售待审核
        /// </summary>
        GoodsStatus_Sale_WaitForCheck,

        /// <summary>
        /// 待申购
        /// </summary>
        GoodsStatus_Sale_WaitForApply,
        /// <summary>
        /// 申购中
        /// </summary>
        GoodsStatus_Sale_Applying,
        /// <summary>
        /// 申购成功
        /// </summary>
        GoodsStatus_Sale_ApplyingSucceed,

        /// <summary>
        /// 等待申购结果审核
        /// </summary>
        GoodsStatus_Sale_WaitForCheckResult,
        /// <summary>
        /// 配号已完成
        /// </summary>
        GoodsStatus_Sale_MatchNumFinish,

        /// <summary>
        /// 中签结果审核通过
        /// </summary>
        GoodsStatus_Sale_ConfirmNumResult,
        /// <summary>
        /// 随机配号已完成
        /// </summary>
        GoodsStatus_Sale_RandomNumSucceed,
        /// <summary>
        /// 资金清算中 
        /// </summary>
        GoodsStatus_Sale_MoneyTransferIng,
        /// <summary>
        /// 资金清算完成 
        /// </summary>
        GoodsStatus_Sale_MoneyTransferOk,
        /// <summary>
        /// 重新开市
        /// </summary>
        GoodsStatus_MARKET_OPEN,
        /// <summary>
        /// 市场暂停
        /// </summary>
        GoodsStatus_PAUSE,
        /// <summary>
        /// 订单转账中(finishnums, notitian, surplusnums, turnbidmarket, surplusfund需要插入订单)
        /// </summary>
        GoodsStatus_Sale_OrderTransferIng,
        /// <summary>
        /// 订单转账完成(finishnums, notitian, surplusnums, turnbidmarket, surplusfund需要插入订单，状态OK)
        /// </summary>
        GoodsStatus_Sale_OrderTransferOk,
        /// <summary>
        /// 停止发售(冻结投资者保证金)
        /// </summary>
        GoodsStatus_Sale_StopPublish,
        /// <summary>
        /// 发售审核拒绝
        /// </summary>
        GoodsStatus_Sale_ApplyDeny,
        /// <summary>
        /// 正式发售
        /// </summary>
        GoodsStatus_Sale_OPEN,
        /// <summary>
        /// 发售暂停(解除冻结退款)
        /// </summary>
        GoodsStatus_Sale_StopPubRetMoneyOk,
        /// <summary>
        /// 转做市场
        /// </summary>
        GoodsStatus_Sale_TurnBidMarketOk,
        /// <summary>
        /// 等待商品详情审核
        /// </summary>
        GoodsStatus_Sale_WaitUnderwrite
    }
}
