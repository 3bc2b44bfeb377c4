using Zalrilia.ClientTerminal.Data.Helper;
using System;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 提货状态
    /// </summary>
    public enum DeliveryStatus
    {
        //未知状态
        All=int.MinValue,
        /// <summary>
        /// 未审核
        /// </summary>
        Noaudit = 0 ,
        /// <summary>
        /// 审核通过
        /// </summary>
        Audit_ok = 1,
        /// <summary>
        /// 审核不通过
        /// </summary>
        Audit_refuse= 2,
        /// <summary>
        /// 异常
        /// </summary>
        Exception = 3 ,
        /// <summary>
        /// 结算校验
        /// </summary>
        Settle= 4 ,
	   /// <summary>
        /// 提货指令生成
        /// </summary>
        Deliver = 5 ,
	   /// <summary>
        /// 已提货
        /// </summary>
        Take = 6 ,
        /// <summary>
        /// 提货已取消
        /// </summary>        
        Cancle = 7 
    }
}
