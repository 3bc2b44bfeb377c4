using System;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// One row of fund transfer history. OutInType is kept as text and Status as a raw int, with no
    /// mapping shown in this class.
    /// </summary>
    public class AmountQuery
    {
        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime ApplicationDate { get; set; }

        /// <summary>
        /// 出入金类型
        /// </summary>
        public string OutInType { get; set; }

        /// <summary>
        /// 交易所流水号
        /// </summary>
        public string ExchTicket { get; set; }

        /// <summary>
        /// 出入金金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CusBankName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 变更原因
        /// </summary>
        public string Remark { get; set; }
    }
}
