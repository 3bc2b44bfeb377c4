/*
 * Numbers the client terminal's service calls upward from Login at 0 in declaration order; no
 * member after Login has an explicit value. The enum carries no DataContract or EnumMember
 * attributes. The trailing numeric comments record positions, so inserting or removing a member
 * shifts every later number and makes those notes wrong.
 */
namespace Zalrilia.ClientTerminal.Communication
{
    public enum ServiceMethod
    {
        Login = 0,
        Logout,
        ModifyAccountLoginPwd,
        QueryAccount,
        QueryTaAccount,
        GetAccountRiskRate,
        QueryBankOutIn,
        FundsApply,
        QueryBankAccountBalance,
        ModifiyBankSignLevel,
        QueryBankSignLevel,
        BankCancelSign,
        BankSign,
        SignBankPwd,
        SignUpdate, //14
        QueryBankCustodianInfo,
        QueryBankCustomerSign,
        ApplySecretKeyReq,
        QueryCusBankInfo,
        GetBanks,
        GetBranchBanks,
        EndQueryBankParamConfig,
        GetProvinces,
        GetCitys,
        QueryProvinceInfo,
        QueryCityInfo,
        GetGoods,
        GetExchanges,
        GetMarkets_s,
        /// <summary>
        /// GetAccountMarketGoods is 29 and differs only in case from getAccountMarketGoods, which
        /// is 78. They are distinct members, but a case-insensitive Enum.Parse cannot tell them
        /// apart.
        /// </summary>
        GetAccountMarketGoods,
        QueryAccountBidGoods,
        GetMarkets,
        GetExchchangeParamer,
        /// <summary>
        /// GetLastReckonPrice is 33, separate from QueryLastReckonPrice at 80 and QueryReckonPrice
        /// at 110.
        /// </summary>
        GetLastReckonPrice,
        /// <summary>
        /// EntrustOrder is 34, and RevokeOrder, seven members on, is 41.
        /// </summary>
        EntrustOrder,
        GetCloseDetails,
        GetHolderDetails,
        GetOrderDetails,
        GetOrderDetailLog,
        GetGoodsOrderDetailLog,
        GetTradePositions,
        RevokeOrder,
        QueryPtSubInc,
        QueryInvestorRpt,
        QueryInvestorRptInfo,
        AddWarning,
        DeleteWarning,
        UpdateWarning,
        StartOrPauseWarning,
        GetWarnings,
        QueryClientBM,
        GetTaOraderFloatPL,
        GetSpecMemCollection,
        AddDeliveryAddr,
        ModifyDeliveryAddr,
        DeleteDeliveryAddr,
        QueryDeliveryAddr,
        QueryDeliveryDetail,
        QueryDeliveryApply,
        AddReceiptor,
        ModifyReceiptorInfo,
        DeleteReceiptor,
        QueryReceiptorAddrss,  // 62
        QueryDeclareStorage,
        PickingGoodsApply,
        QueryGoodsBill,
        BeginStorageAttorn,
        QueryWarehouseParameters,
        QueryPickingGoods,
        QueryStorageAttorn,
        StorageAttornPermit,
        QueryDeliveryOrder,
        QueryBidReceiptStats,
        BeginStorageEntryOrder,
        ArrayStorageAttornPermit,
        QueryAccountInfo,
        QueryStorageWithdraw,
        QueryGoodsBillRegister,
        QueryStorageLog,
        getAccountMarketGoods,
        QueryLastReckonPrice,
        QueryDeliveryPrice,
        GetTaAndReckonParameter,
        /// <summary>
        /// Authentication is 83.
        /// </summary>
        Authentication,
        QueryBankRate,
        QueryBankInfo,
        QueryTaAmountLog,
        DeliveryAudit,
        QueryBidParameterRule,

        /// <summary>
        /// The blank line above skips no value: QueryBidParameterRule is 88 and
        /// QueryMarketParameterRule is 89.
        /// </summary>
        QueryMarketParameterRule,
        QuerySaleParameterRule,
        QueryContentRight,
        QueryMember,
        QueryDeliveryConfig, //93
        QueryFinancingGoods,
        QueryFinancingContract,
        QueryFinancingMoneyFlowRpt,
        QueryFinancingRpt,
        QueryAccountModuleInfo,
        QueryParameterConfig,//99
        ModifyBulletinNotifyStatus,
        QuerySaleGoods,
        QuerySaleApply,
        QueryStrategicInvestor,//103
        QueryTaDetail,
        QueryFinancingTransferShowingContract,
        QueryDeliveryGoodsClass,
        QueryMarketGoodsArgues,
        QueryDeliveryRight,
        QueryDeliveryMatch,
        QueryReckonPrice,
        QueryBidGoodsArgues,
        AddServerManageLog, //112
        QueryCommon,  //113
        QuerySystemProp, //114
        /// <summary>
        /// QueryBankOutInBank is 115, between the noted 114 and 116.
        /// </summary>
        QueryBankOutInBank,
        QueryBankCustomerSignBranches, //116
        QueryBidOrderDetail,
        QueryBidHolderDetail,
        QueryBidCloseDetail,
        QueryBidOrderDetailLog,
        QueryBidHolderDetailSum,
        QueryGoodsBillCount,
        /// <summary>
        /// QueryInnerBankParamConfig, the last member, is 123.
        /// </summary>
        QueryInnerBankParamConfig
    }

}
