using System;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 月结单账单对象
    /// </summary>
    public class Bill
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public Zalrilia.ClientTerminal.Data.Enums.OrderType OrderType { get; set; }

        /// <summary>
        /// 单据号
        /// </summary>
        public int OrderNumber { get; set; }

        /// <summary>
        /// 变动额
        /// </summary>
        public decimal ChangeMoney { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public decimal Money { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperatorType { get; set; }

        /// <summary>
        /// 票据号
        /// </summary>
        public long AmountTicket { get; set; }
    }
}
