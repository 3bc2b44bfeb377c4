namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    using System;

    /// <summary>
    /// One deposit or withdrawal record. OperatorType tells the direction, per its documented
    /// codes.
    /// </summary>
    public class AmountLog
    {
        /// <summary>
        /// 发生金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 出入金单号
        /// </summary>
        public long AmountTicket { get; set; }
        /// <summary>
        /// 区域标示
        /// </summary>
        public int AreaID { get; set; }
        /// <summary>
        /// 区区域名称
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 可用资金
        /// </summary>
        public decimal CurrentBalance { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 类型 出金 JC 入金 RJ
        /// </summary>
        public string OperatorType { get; set; }
        /// <summary>
        /// Has no description. It is carried as received.
        /// </summary>
        public long RelationTicket { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 专户
        /// </summary>
        public string SpecialAccount { get; set; }
        /// <summary>
        /// 交易账户
        /// </summary>
        public string TradeCode { get; set; } 
    }
}
