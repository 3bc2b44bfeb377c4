using System;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// 交割单 核定价格信息
    /// </summary>
   public class DeliveryPrice
    {

       /// <summary>
       /// 调差
       /// </summary>
        public double Premium { get; set; }

        /// <summary>
        /// 当前商品价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 现金交割时的价格类型
        /// </summary>
        public Int32 DeliveryPriceType { get; set; }
    }
}
