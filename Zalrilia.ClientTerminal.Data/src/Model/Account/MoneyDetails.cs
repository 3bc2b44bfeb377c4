using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 资金账户 实时 明细
    /// </summary>
    public class MoneyDetails
    {
        /// <summary>
        /// 交易商资金项
        /// </summary>
        public TaAttachOpType TaAttachOpType { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

    }
}
