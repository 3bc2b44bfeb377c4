namespace Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport
{
    /// <summary>
    /// 资金流水
    /// </summary>
    public class TaAmountLogInfo
    {
        /// <summary>
        /// 资金日期
        /// </summary>
        public string ReckonDate { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperatorType { get; set; }

        /// <summary>
        /// 引用单号
        /// </summary>
        public long RelationTicket { get; set; }

        /// <summary>
        /// 操作金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 资金余额
        /// </summary>
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remark { get; set; }
    }
}
