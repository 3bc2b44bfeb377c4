using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// 请求交易
        /// </summary>
        [ItemDisc("Enum_Request")]
        Request = 0,
        /// <summary>
        /// 冻结
        /// </summary>
        [ItemDisc("Enum_Freeze")]
        Freeze = 1,
        /// <summary>
        /// 解冻
        /// </summary>
        [ItemDisc("Enum_Unfreeze")]
        Unfreeze = 2,
        /// <summary>
        /// 市价单 非原始订单 BMP：Busy markets safety order price
        /// </summary>
        [ItemDisc("Enum_NoComplete")]
        Market = 3,
        /// <summary>
        /// 撤销
        /// </summary>
        [ItemDisc("Enum_OrderCancel")]
        Cancel = 4,
        /// <summary>
        /// 完成
        /// </summary>
        [ItemDisc("Enum_Finished")]
        Finished = 5,
        /// <summary>
        /// 未完成
        /// </summary>
        [ItemDisc("Enum_NoComplete")]
        Pending = 6,
        /**--20 状态是成交单子和挂单的状态---- **/
        /// <summary>
        /// 成功
        /// </summary>
        [ItemDisc("Enum_Succeed")]
        Succeed = 0x14,
        /// <summary>
        /// 失败
        /// </summary>
        [ItemDisc("Enum_Failed")]
        Failed = 0x15,
        /// <summary>
        /// 撤单请求
        /// </summary>
        [ItemDisc("Enum_WaitCancel")]
        WaitCancel = 0x16,
        /// <summary>
        /// 已撤单
        /// </summary>
        [ItemDisc("Enum_Cancel")]
        Canceled = 0x17,
        /// <summary>
        /// 部分成交
        /// </summary>
        [ItemDisc("Enum_PartialDeal")]
        PartialDeal = 0x18,
        /// <summary>
        /// 完全成交
        /// </summary>
        [ItemDisc("Enum_Finished")]
        Dealed = 0x19,
        /// <summary>
        /// 部分撤单
        /// </summary>
        [ItemDisc("Enum_PartialCanceled")]
        PartialCanceled = 0x1A,
    }
}
