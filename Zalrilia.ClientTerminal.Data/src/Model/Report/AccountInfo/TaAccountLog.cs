namespace Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo
{
    using System;

    /// <summary>
    /// One fund movement. The date and the time come both as separate strings and as a combined
    /// DateTime. None of these is derived from another here.
    /// </summary>
    public class TaAccountLog
    {
        /// <summary>
        /// 日期
        /// </summary>
        public string CreateDate { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperatorType { get; set; }
        /// <summary>
        /// 存储单号
        /// </summary>
        public long RelationTicket { get; set; }
        /// <summary>
        /// 发生金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 可用资金
        /// </summary>
        public decimal CurrentBalance { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 出入金单号
        /// </summary>
        public long AmountTicket { get; set; }
    }
}
