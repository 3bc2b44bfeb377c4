using System;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// 委托交割信息
    /// </summary>
   public class EntrustDeliveryDetail
    {

        /// <summary>
        ///  收货地址
        /// </summary>
        public Int32 AddrID { get; set; }

        /// <summary>
        /// 审核员代码，只有审核通过或传入交割金额或交割手续费时，该字段有效
        /// </summary>
        public String AuditName { get; set; }

        /// <summary>
        /// 交割金额
        /// </summary>
        public decimal DeliveryAmount { get; set; }

       /// <summary>
       /// 交割手续费
       /// </summary>
        public decimal DeliveryCharge { get; set; }

        /// <summary>
        /// 交割价格
        /// </summary>
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        ///  交割持仓明细组
        /// </summary>
        public List<EntrustDeliveryHoldDetail> HoldDetail { get; set; }
    }
}
