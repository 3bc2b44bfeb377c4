using System;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Model.Sale
{
    /// <summary>
    /// 申购记录
    /// </summary>
    public class PlacingOrders
    {
        /// <summary>
        /// 委托号
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 协议单位名称
        /// </summary>
        public string AgreeUnitString
        {
            get
            {
                // Joins the number and the unit name with no space, as PlacingGoods does.
                return string.Format("{0}{1}", AgreeUnit, EnumHelper.Discription((AgreeUnitType)AgreeName));
            }
        }

        /// <summary>
        /// 协议单位
        /// </summary>
        public int AgreeUnit { get; set; }

        /// <summary>
        /// 协议单位名称
        /// </summary>
        public int AgreeName { get; set; }

        /// <summary>
        /// 批次ID
        /// </summary>
        public int SpoId { get; set; }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long Qty { get; set; }

        /// <summary>
        /// 委托价格
        /// </summary>
        public decimal SubscriptPrice { get; set; }

        /// <summary>
        /// 委托金额
        /// </summary>
        public decimal SubscriptMoney { get; set; }

        /// <summary>
        /// 手续费
        /// </summary>
        public decimal SubscriptCharge { get; set; }

        /// <summary>
        /// 购买类型
        /// </summary>
        public int SubType { get; set; }

        /// <summary>
        /// 购买类型
        /// </summary>
        public string SubTypeString { get { return EnumHelper.Discription((SaleSubType)SubType); } }

        /// <summary>
        /// 委托时间
        /// </summary>
        public DateTime SubscriptDate { get; set; }

        /// <summary>
        /// 委托状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 委托状态
        /// </summary>
        public string StatusString { get { return string.Empty; } }
    }
}
