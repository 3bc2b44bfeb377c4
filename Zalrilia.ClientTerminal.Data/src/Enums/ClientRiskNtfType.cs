namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 账户类型
    /// </summary>
    public enum ClientRiskNtfType
    {
        /// <summary>
        /// 投资者
        /// </summary>
        InvestorRiskNtfType = 0,
        /// <summary>
        /// 会员
        /// </summary>
        MemberRiskNtfType = 1,
        Risk,
        Trade
    }
}
