namespace Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport
{
    /// <summary>
    /// 融资项目汇总
    /// </summary>
    public class FinanctingProjectSummary
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 项目期限
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 服务费比率
        /// </summary>
        public string AnnualRate { get; set; }

        /// <summary>
        /// 盈亏
        /// </summary>
        public string TotalPL { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 总份额
        /// </summary>
        public int TotalQTY { get; set; }

        /// <summary>
        /// 已购份额
        /// </summary>
        public int BoughtQRY { get; set; }

        /// <summary>
        /// 购买开始时间
        /// </summary>
        public string SellStartDate { get; set; }

        /// <summary>
        /// 购买截至时间
        /// </summary>
        public string SellEndDate { get; set; }

        /// <summary>
        /// 项目计息开始时间
        /// </summary>
        public string InterestStartDate { get; set; }

        /// <summary>
        /// 项目计息截至时间
        /// </summary>
        public string InterestEndDate { get; set; }

        /// <summary>
        /// 结资总金额
        /// </summary>
        public decimal FinancingTotalPrice { get; set; }

        /// <summary>
        /// 实际结资金额
        /// </summary>
        public decimal FinancingRealPrice { get; set; }

        /// <summary>
        /// 已付盈亏
        /// </summary>
        public decimal PayTotalPL { get; set; }

        /// <summary>
        /// 出资费
        /// </summary>
        public decimal SellCharge { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string GoodsStatus { get; set; }
    }
}
