namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// Values are not contiguous: 8 is skipped, then a block is built from ExchAccount, then 21-22
    /// and 31-36 are fixed.
    /// </summary>
    public enum ClientAccountType
    {
        /// <summary>
        /// 投资者
        /// </summary>
        InvestorTradeAccount = 0,
        /// <summary>
        /// 交易会员
        /// </summary>
        MemberTradeAccount = 1,

        /// <summary>
        /// 特殊会员
        /// </summary>
        SpecialMemberAccount = 2,

        /// <summary>
        /// 交易会员管理员
        /// </summary>
        MemberAdminAccount = 3,

        /// <summary>
        /// 交易所管理员
        /// </summary>
        ExchangeAdminAccount = 4,

        /// <summary>
        /// 经纪商
        /// </summary>
        BrokerMemberAccount = 5,

        /// <summary>
        /// 交易商
        /// </summary>
        MemberBrokerAccount = 6,

        /// <summary>
        /// 交易所账户
        /// </summary>
        ExchAccount = 7,

        /// <summary>
        /// 系统管理员账户
        /// </summary>
        SystemManager = 9,

        /// <summary>
        /// 特殊会员管理员
        /// </summary>
        SpecMemAdminAccount = ExchAccount + 3,

        /// <summary>
        /// A类会员(公司管理员管理账户)
        /// </summary>
        HangtagMemALegalAccount = ExchAccount + 4,

        /// <summary>
        /// A类会员管理员账户(Level1管理员管理账户)
        /// </summary>
        HangtagMemAAdminAccount = ExchAccount + 5,

        /// <summary>
        /// B类会员账户(公司管理员管理账户)
        /// </summary>
        HangtagMemBLegalAccount = ExchAccount + 6,

        /// <summary>
        /// B类会员管理员账户(Level2管理员管理账户)
        /// </summary>
        HangtagMemBAdminAccount = ExchAccount + 7,

        /// <summary>
        /// 交易商的管理员
        /// </summary>
        BrokerMemberAdminAccount = ExchAccount + 8,

        /// <summary>
        /// 会员账户（同交易会员账户，用于客户的登录）
        /// </summary>
        MemberAccount = ExchAccount + 9,

        /// <summary>
        /// 结算会员账户
        /// </summary>
        SettleMemberAccount = ExchAccount + 10,

        /// <summary>
        /// 仓储管理账户(提货管理菜单用)
        /// </summary>
        WarehouseManager = 21,

        /// <summary>
        /// 中转库管理
        /// </summary>
        IntermediateHopperManager = 22,

        /// <summary>
        /// 资金中心，为客户端登录账户使用
        /// </summary>
        CapitalCenter = 31,

        /// <summary>
        /// 金融服务中心，为客户端登录账户使用
        /// </summary>
        FinancialServicesCenter = 32,

        /// <summary>
        /// 经销商，为客户端登录账户使用
        /// </summary>
        Dealers = 33,

        /// <summary>
        /// 行政运营中心，为客户端登录账户使用
        /// </summary>
        AdminOperatingCenter = 34,

        /// <summary>
        /// 法务运营中心
        /// </summary>
        LegalOperatingCenter = 35,

        /// <summary>
        /// 法务专员运营中心
        /// </summary>
        LegalSpecOperatingCenter = 36,
        AuxiliaryAccount,
        CTP,
        CreditAccount,
        Demo,
        FundAccount,
        InvestmentAccount,
        Organization,
        Person,
        PersonalAccount,
        PureTestTwoSideAccount,
        SimulateAccount,
        TradeCode,
        Trader
    }
}
