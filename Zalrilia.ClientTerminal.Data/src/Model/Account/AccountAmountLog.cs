using System;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 资金变动日志记录
    /// </summary>
    public class AccountAmountLog
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime OperateTime { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 票据号码
        /// </summary>
        public long AmountTicket { get; set; }
    }
}
