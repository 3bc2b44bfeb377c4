namespace Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport
{
    /// <summary>
    /// 融资品种汇总
    /// </summary>
    public class FinanctingContractSummary
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public int FinancingFContractID { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 计息开始日期
        /// </summary>
        public string InterestStartDate { get; set; }

        /// <summary>
        /// 计息截至日期
        /// </summary>
        public string InterestEndDate { get; set; }

        /// <summary>
        /// 已购数量
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// 购买金额
        /// </summary>
        public decimal BuyTotalPrice { get; set; }

        /// <summary>
        /// 盈亏
        /// </summary>
        public decimal TotalPL { get; set; }

        /// <summary>
        /// 购买费
        /// </summary>
        public decimal ContractBuyCharge { get; set; }

        /// <summary>
        /// 项目状态
        /// </summary>
        public string ContStatus { get; set; }

        /// <summary>
        /// 已转让份额
        /// </summary>
        public int TransferFinishQty { get; set; }

        /// <summary>
        /// 持有份额
        /// </summary>
        public int HoldQty { get; set; }

        /// <summary>
        /// 持有成本总额
        /// </summary>
        public decimal ContractTotalCharge { get; set; }

        /// <summary>
        /// 合同来源
        /// </summary>
        public int ContSource { get; set; }
    }
}
