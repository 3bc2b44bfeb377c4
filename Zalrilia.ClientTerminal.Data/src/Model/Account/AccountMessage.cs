namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 账户消息
    /// </summary>
    public class AccountMessage
    {
        /// <summary>
        /// 账户状态
        /// </summary>
        public Zalrilia.ClientTerminal.Data.Enums.AccountStatus AccountStatus { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        public Zalrilia.ClientTerminal.Data.Enums.ClientAccountType AccountType { get; set; }

        /// <summary>
        /// 险种编号（从下拉框选取）
        /// </summary>
        public int RiskRateID { get; set; }

        /// <summary>
        /// 账户编号
        /// </summary>
        public string TradeCode { get; set; }

    }
}
