namespace Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport
{
    /// <summary>
    /// 资金流水账
    /// </summary>
    public class FinanctingAmountLog
    {
        /// <summary>
        /// 业务单号
        /// </summary>
        public long BusinessNO { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType { get; set; }

        /// <summary>
        /// 商品名称/合同ID
        /// </summary>
        public string GoodNameContractID { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        public string PayDirection { get; set; }

        /// <summary>
        /// 款项类型
        /// </summary>
        public string PayType { get; set; }

        /// <summary>
        /// The numeric form of the payment type, carried beside the PayType text. Code that
        /// branches on the type should read this value, not parse the string.
        /// </summary>
        public int PayTypeInt { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal PayMoney { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string PayDate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
