using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Sale
{
    /// <summary>
    /// A listing for sale. GoodsStatus text and GoodsStatusType are set separately, so they can
    /// disagree.
    /// </summary>
    public class SaleGoods
    {
      
        /// <summary>
        /// 显示序号
        /// </summary>
        public int OrderNumber { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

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
        public string AgreeUnitString { get; set; }

        /// <summary>
        /// 协议单位
        /// </summary>
        public int AgreeUnit { get; set; }

        /// <summary>
        /// 发售价格
        /// </summary>
        public decimal SalePrice { get; set; }

        /// <summary>
        /// 发售数量
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// 最低可申请量
        /// </summary>
        public int ApplyMinQty { get; set; }

        /// <summary>
        /// 个人最高抽签交易占比
        /// </summary>
        public decimal SingerMaxRatio { get; set; }

        /// <summary>
        /// 申请开始时间
        /// </summary>
        public string ApplyStartTime { get; set; }

        /// <summary>
        /// 申请结束时间
        /// </summary>
        public string ApplyEndTime { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary> 
        public string GoodsStatus { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary> 
        public GoodsStatusType GoodsStatusType { get; set; }

        /// <summary>
        /// 手续费收取类型
        /// </summary>
        public ChargeModeType ChargeType { get; set; }

        /// <summary>
        /// 手续费收取数量
        /// </summary>
        public decimal ChargeNum { get; set; }

        /// <summary>
        /// 是否可申请
        /// </summary>
        public bool IsSale { get; set; }


        /// <summary>
        /// 已认购数量
        /// </summary>
        public int SumQty { get; set; }

        /// <summary>
        /// 起抽数量
        /// </summary>
        public int MinSubQty { get; set; }

    }
}
