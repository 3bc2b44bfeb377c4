namespace Zalrilia.ClientTerminal.Common.Data.Enums
{
    /// <summary>
    /// 账号类型
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// 投资者账户（0）：如套利组合账户
        /// </summary>
        InvestorTradeAccount = 0,
        /// <summary>
        /// 会员交易账户（1）：如款项账户
        /// </summary>
        MemberTradeAccount = 1,
        /// <summary>
        /// 特殊会员账户（2）
        /// </summary>
        SpecialMemberAccount = 2,
        /// <summary>
        /// 会员管理账户（3）：客户端登陆账户
        /// </summary>
        MemberAdminAccount = 3,
        /// <summary>
        /// 交易所管理账户（4）：管理端登陆账户
        /// </summary>
        ExchangeAdminAccount = 4,
        /// <summary>
        /// 介绍经纪人账户（5）
        /// </summary>
        BrokerMemberAccount = 5,
        /// <summary>
        /// 会员自营经纪账户（6）
        /// </summary>
        MemberBrokerAccount = 6,
        /// <summary>
        /// 交易所账户（7）：证监会账户
        /// </summary>
        ExchAccount = 7,
        /// <summary>
        /// 系统管理账户（9）
        /// </summary>
        SystemManager = 9,
        /// <summary>
        /// 特殊会员管理账户（10）
        /// </summary>
        SpecMemAdminAccount = 10,
        /// <summary>
        /// 挂牌市场A级法人账户（11）
        /// </summary>
        HangtagMemALegalAccount = 11,
        /// <summary>
        /// 挂牌市场A级管理账户（12）
        /// </summary>
        HangtagMemAAdminAccount = 12,
        /// <summary>
        /// 挂牌市场B级法人账户（13）
        /// </summary>
        HangtagMemBLegalAccount = 13,
        /// <summary>
        /// 挂牌市场B级管理账户（14）
        /// </summary>
        HangtagMemBAdminAccount = 14,
        /// <summary>
        /// 介绍经纪会员客户账户（15）
        /// </summary>
        BrokerMemberAdminAccount = 15,
        /// <summary>
        /// 会员客户管理账户（16）
        /// </summary>
        MemberAccount = 16,
        /// <summary>
        /// 交收会员管理账户（17）
        /// </summary>
        SettleMemberAccount = 17,
        /// <summary>
        /// 仓库账户（21）
        /// </summary>
        WarehouseManager = 21,
        /// <summary>
        /// 中间仓账户（22）
        /// </summary>
        IntermediateHopperManager = 22,
        /// <summary>
        /// 资金中心（31）
        /// </summary>
        CapitalCenter = 31,
        /// <summary>
        /// 金融服务中心（32）
        /// </summary>
        FinancialServicesCenter = 32,
        /// <summary>
        /// 交易商（33）
        /// </summary>
        Dealers = 33     
    }
}
