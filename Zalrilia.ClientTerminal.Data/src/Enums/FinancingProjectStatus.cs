/*
 * Status codes for a financing project. Members with an ItemDisc attribute carry the resource key
 * used for their display text. All2 at -1 acts as the "all" choice, so it sits outside the real
 * status range. The real statuses use explicit, non-contiguous values.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum FinancingProjectStatus
    {
       /// <summary> 
        /// 全部  
        ///</summary> 
        [ItemDisc("All2")]
        All2=-1,
      
        /// <summary> 
        /// 审核通过 
        ///</summary> 
        [ItemDisc("FinanceGoodsSellStatusAuditOk")]
        FinanceGoodsSellStatusAuditOk=1,
      
        /// <summary> 
        /// 认购中 
        ///</summary>
        [ItemDisc("FinanceGoodsSellStatusSubscribing")]  
        FinanceGoodsSellStatusSubscribing=3,
      
        /// <summary> 
        /// 认购完成 
        ///</summary>
        [ItemDisc("FinanceGoodsSellStatusSubscribed")]  
        FinanceGoodsSellStatusSubscribed=4,
      
        ///<summary> 
        /// 付款中 
        ///</summary>
        [ItemDisc("FinanceGoodsSellStatusRepaying")]  
        FinanceGoodsSellStatusRepaying=5,
      
        /// <summary> 
        /// 暂停 
        ///</summary> 
        [ItemDisc("FinanceGoodsSellStatusPause")]
        FinanceGoodsSellStatusPause=8,
      
        /// <summary> 
        /// 结束 
        ///</summary> 
        [ItemDisc("FinanceGoodsSellStatusEnd")]
        FinanceGoodsSellStatusEnd=9,
      
        /// <summary> 
        /// 交易中的付款中 
        ///</summary> 
        [ItemDisc("FinanceGoodsSellStatusRepayingExch")]
        FinanceGoodsSellStatusRepayingExch=10,
      
        /// <summary> 
        /// 流标 
        ///</summary>  
        [ItemDisc("FinanceGoodsSellStatusEndBroken")]
        FinanceGoodsSellStatusEndBroken=11,
        /// <summary>
        /// These members have no explicit value, so they continue counting from
        /// FinanceGoodsSellStatusEndBroken (11): Cancle is 12, EarningCalculated 13, Finished 14,
        /// Issued 15, Profit 16, Sell 17, Sell2 18. None of them has an ItemDisc attribute.
        /// </summary>
        Cancle,
        EarningCalculated,
        Finished,
        Issued,
        Profit,
        Sell,
        Sell2,
        /// <summary>
        /// A non-ASCII identifier is legal in C#. Having no explicit value, it gets the next number
        /// after Sell2, which is 19.
        /// </summary>
        产品存续期
    }
}
