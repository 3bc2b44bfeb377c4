using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// Result of a bank signing request. ExtOperatorID tells apart the signing clients, according
    /// to the field comment.
    /// </summary>
    public class BankSignResult
    {
        /// <summary>
        /// 交易所流水编号
        /// </summary>
        public string ExchTicket { get; set; }

        /// <summary>
        /// 外部操作ID(用来区分不用的签约客户端)
        /// </summary>
        public Int64 ExtOperatorID { get; set; }

        /// <summary>
        /// 签约状态
        /// </summary>
        public BankDealStatus Status { get; set; }

        /// <summary>
        /// 网页地址
        /// </summary>
        public string WebAddress { get; set; }
    }
}
