using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 请求历史行情的类型枚举值
    /// </summary>
    public enum ReqHisQuote
    {
        /// <summary>
        /// 历史多行
        /// </summary>
        ReqHisQuoteMultiLine = 0,
        /// <summary>
        /// 历史TIK
        /// </summary>
        ReqHisQuoteTik = 1,
        /// <summary>
        /// 更新行情
        /// </summary>
        ReqHisQuoteNotify = 2,
        /// <summary>
        /// 历史排序
        /// </summary>
        ReqHisQuoteSort = 3,
        /// <summary>
        /// 行情的交易日期
        /// </summary>
        ReqQuoteExchangeDate = 4,
        /// <summary>
        /// 历史多排序
        /// </summary>
        ReqHisQuoteSortMultiCol =5,
        /// <summary>
        /// 开市
        /// </summary>
        ReqHisOpenClose=6,

        /// <summary>
        /// 升贴水信息
        /// </summary>
        RequestConditionVigilanceExtendInfom=7

    }
}
