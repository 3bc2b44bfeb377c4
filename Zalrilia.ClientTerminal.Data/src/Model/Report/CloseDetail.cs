namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// One closed trade record. OrderID is a string documented as the opening time, and RelationID
    /// is documented as the order id.
    /// </summary>
    public class CloseDetail
    {
        public int AreaID { get; set; }

        public string AreaName { get; set; }

        public long autoID { get; set; }

        public string BuyOrSell { get; set; }

        /// <summary>
        /// 手续费
        /// </summary>
        public decimal Charge { get; set; }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public decimal ClosePL { get; set; }

        /// <summary>
        /// 平仓价
        /// </summary>
        public decimal ClosePrice { get; set; }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 开平仓价
        /// </summary>
        public decimal HolderPrice { get; set; }

        /// <summary>
        /// 市场ID
        /// </summary>
        public int MarketID { get; set; }

        /// <summary>
        /// 市场名称
        /// </summary>
        public string MarketName { get; set; }

        /// <summary>
        /// 账户
        /// </summary>
        public string MemberCode { get; set; }

        /// <summary>
        /// 开仓时间
        /// </summary>
        public string OrderID { get; set; }

        /// <summary>
        /// 开仓类型
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public long RelationID { get; set; }

        /// <summary>
        /// 专户
        /// </summary>
        public string SpecialAccount { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal TradeAmount { get; set; }

        /// <summary>
        /// 交易账户
        /// </summary>
        public string TradeCode { get; set; }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string TradeDate { get; set; }

        /// <summary>
        /// 交易价格
        /// </summary>
        public decimal TradePrice { get; set; }

        /// <summary>
        /// 交易量
        /// </summary>
        public decimal TradeQty { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string TradeTime { get; set; }

        /// <summary>
        /// No description is given. It is carried alongside Charge as a separate cost.
        /// </summary>
        public decimal StorageCharge { get; set; }

        public string CloseTime { get; set; }
        //实际盈亏
        public decimal AbsPL { get; set; }

    }
}
