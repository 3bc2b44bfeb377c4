using Zalrilia.ClientTerminal.DeliveryData.Enums;
namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 商品表和仓单表，连接查询
    /// </summary>
    public class Goods_GoodsBill
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 交易方式
        /// </summary>
        public DelveryTradeMode DelveryTradeMode { get; set; }
        /// <summary>
        /// 持有数量
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 冻结数量
        /// </summary>
        public decimal FreezingNumber { get; set; }
        /// <summary>
        /// 总额
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string GoodsBillName { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string GoodsBillCode { get; set; }
    }
}
