namespace Zalrilia.ClientTerminal.Communication;
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class MemberBusinessClient : System.ServiceModel.DuplexClientBase<IMemberBusiness>, IMemberBusiness {
    
    public MemberBusinessClient(System.ServiceModel.InstanceContext callbackInstance) : 
            base(callbackInstance) {
    }
    
    public MemberBusinessClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
            base(callbackInstance, endpointConfigurationName) {
    }
    
    public MemberBusinessClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
            base(callbackInstance, endpointConfigurationName, remoteAddress) {
    }
    
    public MemberBusinessClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(callbackInstance, endpointConfigurationName, remoteAddress) {
    }
    
    public MemberBusinessClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(callbackInstance, binding, remoteAddress) {
    }
    
    /// <summary>
    /// 查询库存转让信息
    /// </summary>
    /// <param name="request"></param>
    public void QueryStorageAttorn(Dranovan.BusinessManager.DataContract.Request.QueryStorageAttornRequest request) {
        this.Channel.QueryStorageAttorn(request);
    }
    
    /// <summary>
    /// 库存转让
    /// </summary>
    /// <param name="request"></param>
    public void StorageAttorn(Dranovan.BusinessManager.DataContract.Request.StorageAttornRequest request) {
        this.Channel.StorageAttorn(request);
    }
    
    /// <summary>
    /// 仓单货权转让审核
    /// </summary>
    /// <param name="request"></param>
    public void DeliveryAudit(Dranovan.BusinessManager.DataContract.Request.DeliveryAudit request) {
        this.Channel.DeliveryAudit(request);
    }
    
    /// <summary>
    ///查询库存配置
    /// </summary>
    public void QueryDeliveryConfig(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryConfigRequest request) {
        this.Channel.QueryDeliveryConfig(request);
    }
    
    /// <summary>
    /// 查询客户备兑价格
    /// </summary>
    public void QueryDeliveryPrice(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryPriceRequest request) {
        this.Channel.QueryDeliveryPrice(request);
    }
    
    /// <summary>
    /// 查询货权转让
    /// </summary>
    public void QueryDeliveryOrder(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryOrderRequest request) {
        this.Channel.QueryDeliveryOrder(request);
    }
    
    /// <summary>
    ///查询客户库存统计信息
    /// </summary>
    public void QueryBidReceiptStats(Dranovan.BusinessManager.DataContract.Request.QueryBidReceiptStatsRequest request) {
        this.Channel.QueryBidReceiptStats(request);
    }
    
    /// <summary>
    /// 查询库存仓库参数
    /// </summary>
    /// <param name="request"></param>
    public void QueryWarehouseParameter(Dranovan.BusinessManager.DataContract.Request.QueryWarehouseParameterRequest request) {
        this.Channel.QueryWarehouseParameter(request);
    }
    
    /// <summary>
    /// 库存登记流水账 
    /// </summary>
    public void QueryGoodsBillRegister(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillRegisterRequest request) {
        this.Channel.QueryGoodsBillRegister(request);
    }
    
    /// <summary>
    /// 库存提货流水账
    /// </summary>
    public void QueryStorageWithdraw(Dranovan.BusinessManager.DataContract.Request.QueryStorageWithdrawRequest request) {
        this.Channel.QueryStorageWithdraw(request);
    }
    
    /// <summary>
    /// 查询交易会员
    /// </summary>
    /// <param name="request"></param>
    public void QueryMember(Dranovan.BusinessManager.DataContract.Request.QueryMemberRequest request) {
        this.Channel.QueryMember(request);
    }
    
    /// <summary>
    /// 查询专区下的内容，所有权限
    /// </summary>
    /// <param name="request"></param>
    public void QueryContentRight(Dranovan.BusinessManager.DataContract.Request.QueryContentRightRequest request) {
        this.Channel.QueryContentRight(request);
    }
    
    public void IsOnline() {
        this.Channel.IsOnline();
    }
    
    /// <summary>
    /// 查询专区
    /// </summary>
    /// <param name="request"></param>
    public void QueryArea(Dranovan.BusinessManager.DataContract.Request.QueryAreaRequest request) {
        this.Channel.QueryArea(request);
    }
    
    /// <summary>
    /// 查询专区权限
    /// </summary>
    /// <param name="request"></param>
    public void QueryAreaRights(Dranovan.BusinessManager.DataContract.Request.QueryAreaRightsRequest request) {
        this.Channel.QueryAreaRights(request);
    }
    
    public void AddAccountInfo(Dranovan.BusinessManager.DataContract.Request.AddAccountInfoRequest request) {
        this.Channel.AddAccountInfo(request);
    }
    
    /// <summary>
    /// 查询账户数量
    /// </summary>
    /// <param name="request"></param>
    public void QueryAccountCount(Dranovan.BusinessManager.DataContract.Request.QueryAccountCountRequest request) {
        this.Channel.QueryAccountCount(request);
    }
    
    /// <summary>
    /// 查询贷款商品
    /// </summary>
    /// <param name="request"></param>
    public void QueryFinancingGoods(Dranovan.BusinessManager.DataContract.Request.QueryFinancingGoodsRequest request) {
        this.Channel.QueryFinancingGoods(request);
    }
    
    /// <summary>
    /// 查询贷款合同
    /// </summary>
    /// <param name="request"></param>
    public void QueryFinancingContract(Dranovan.BusinessManager.DataContract.Request.QueryFinancingContractRequest request) {
        this.Channel.QueryFinancingContract(request);
    }
    
    /// <summary>
    /// 查询融资期末报表
    /// </summary>
    public void QueryFinancingRpt(Dranovan.BusinessManager.DataContract.Request.QueryFinancingRptRequest request) {
        this.Channel.QueryFinancingRpt(request);
    }
    
    /// <summary>
    /// 查询保证金资金流水账
    /// </summary>
    public void QueryFinancingMoneyFlowRpt(Dranovan.BusinessManager.DataContract.Request.QueryFinancingMoneyFlowRptRequest request) {
        this.Channel.QueryFinancingMoneyFlowRpt(request);
    }
    
    /// <summary>
    /// 查询账户模块信息
    /// </summary>
    /// <param name="request"></param>
    public void QueryAccountModuleInfo(Dranovan.BusinessManager.DataContract.Request.QueryAccountModuleInfoRequest request) {
        this.Channel.QueryAccountModuleInfo(request);
    }
    
    /// <summary>
    /// 查询参数配置信息
    /// </summary>
    /// <param name="request"></param>
    public void QueryParameterConfig(Dranovan.BusinessManager.DataContract.Request.QueryParameterConfigRequest request) {
        this.Channel.QueryParameterConfig(request);
    }
    
    /// <summary>
    /// 查询财务公司可卖客户融出合同
    /// </summary>
    /// <param name="request"></param>
    public void QueryFinancingTransferShowingContract(Dranovan.BusinessManager.DataContract.Request.QueryFinancingTransferShowingContractRequest request) {
        this.Channel.QueryFinancingTransferShowingContract(request);
    }
    
    /// <summary>
    /// 查询客户可用于交易的库存(个人仓单)
    /// </summary>
    /// <param name="request"></param>
    public void QueryAccountSaleGoods(Dranovan.BusinessManager.DataContract.Request.QueryAccountSaleGoodsRequest request) {
        this.Channel.QueryAccountSaleGoods(request);
    }
    
    /// <summary>
    /// 查询在用申请品种
    /// </summary>
    /// <param name="request"></param>
    public void QueryDeliveryVariety(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryVarietyRequest request) {
        this.Channel.QueryDeliveryVariety(request);
    }
    
    /// <summary>
    /// 查询配货申请
    /// </summary>
    /// <param name="request"></param>
    public void QuerySaleApply(Dranovan.BusinessManager.DataContract.Request.QuerySaleApplyRequest request) {
        this.Channel.QuerySaleApply(request);
    }
    
    /// <summary>
    /// 查询投资者明细
    /// </summary>
    /// <param name="request"></param>
    public void QueryTaDetail(Dranovan.BusinessManager.DataContract.Request.QueryTaDetailRequest request) {
        this.Channel.QueryTaDetail(request);
    }
    
    /// <summary>
    /// 查询配货规则
    /// </summary>
    /// <param name="request"></param>
    public void QuerySaleParameterRule(Dranovan.BusinessManager.DataContract.Request.QuerySaleParameterRuleRequest request) {
        this.Channel.QuerySaleParameterRule(request);
    }
    
    /// <summary>
    /// 查询投资者报表
    /// </summary>
    public void QueryInvestorRptInfo(Dranovan.BusinessManager.DataContract.Request.QueryInvestorRptInfoRequest request) {
        this.Channel.QueryInvestorRptInfo(request);
    }
    
    public void TokenCheck(Dranovan.BusinessManager.DataContract.Request.TokenCheckRequest request) {
        this.Channel.TokenCheck(request);
    }
    
    /// <summary>
    /// 查询交收配对
    /// </summary>
    /// <param name="request"></param>
    public void QueryDeliveryMatch(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryMatchRequest request) {
        this.Channel.QueryDeliveryMatch(request);
    }
    
    /// <summary>
    /// 查询战略投资者报表
    /// </summary>
    public void QueryStrategicInvestorInfo(Dranovan.BusinessManager.DataContract.Request.QueryStrategicInvestorInfoRequest request) {
        this.Channel.QueryStrategicInvestorInfo(request);
    }
    
    /// <summary>
    /// 查询订货单(包含订货结算单、订货单、申报入库单）
    /// </summary>
    public void QueryBidOrderDetail(Dranovan.BusinessManager.DataContract.Request.QueryBidOrderDetailRequest request) {
        this.Channel.QueryBidOrderDetail(request);
    }
    
    /// <summary>
    /// 查询订货库存统计表：可用库存，充抵保证金库存，提货申请库存，可销售库存
    /// </summary>
    public void QueryBidHolderDetailSum(Dranovan.BusinessManager.DataContract.Request.QueryBidHolderDetailSumRequest request) {
        this.Channel.QueryBidHolderDetailSum(request);
    }
    
    /// <summary>
    /// 查询订货平仓明细
    /// </summary>
    public void QueryBidCloseDetail(Dranovan.BusinessManager.DataContract.Request.QueryBidCloseDetailRequest request) {
        this.Channel.QueryBidCloseDetail(request);
    }
    
    /// <summary>
    /// 查询订货持仓明细
    /// </summary>
    public void QueryBidHolderDetail(Dranovan.BusinessManager.DataContract.Request.QueryBidHolderDetailRequest request) {
        this.Channel.QueryBidHolderDetail(request);
    }
    
    /// <summary>
    /// 查询订货委托日志
    /// </summary>
    public void QueryBidOrderDetailLog(Dranovan.BusinessManager.DataContract.Request.QueryBidOrderDetailLogRequest request) {
        this.Channel.QueryBidOrderDetailLog(request);
    }
    
    public void QueryReckonPrice(Dranovan.BusinessManager.DataContract.Request.QueryReckonPriceRequest request) {
        this.Channel.QueryReckonPrice(request);
    }
    
    /// <summary>
    /// 查询头寸转让配置
    /// </summary>
    public void QueryDeliveryRight(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryRightRequest request) {
        this.Channel.QueryDeliveryRight(request);
    }
    
    /// <summary>
    /// 查询转账参数配置
    /// </summary>
    /// <param name="request"></param>
    public void QueryInnerBankParamConfig(Dranovan.BusinessManager.DataContract.Request.QueryInnerBankParamConfigRequest request) {
        this.Channel.QueryInnerBankParamConfig(request);
    }
    
    public void QueryCommon(Dranovan.BusinessManager.DataContract.Request.QueryCommonRequest request) {
        this.Channel.QueryCommon(request);
    }
    
    public void BankGetIdentifyCode(Dranovan.BusinessManager.DataContract.Request.BankGetIdentifyCodeRequest request) {
        this.Channel.BankGetIdentifyCode(request);
    }
    
    public void AddServerManageLog(Dranovan.BusinessManager.DataContract.Request.AddServerManageLogRequest request) {
        this.Channel.AddServerManageLog(request);
    }
    
    public void QuerySystemProp(Dranovan.BusinessManager.DataContract.Request.QuerySystemPropRequest request) {
        this.Channel.QuerySystemProp(request);
    }
    
    public void QueryServerManageLog(Dranovan.BusinessManager.DataContract.Request.QueryServerManageLogRequest request) {
        this.Channel.QueryServerManageLog(request);
    }
    
    public bool Authentication(string token) {
        return this.Channel.Authentication(token);
    }
    
    public Dranovan.BusinessManager.DataContract.CustomException CheckLogin(string token) {
        return this.Channel.CheckLogin(token);
    }
    
    public void Login(Dranovan.BusinessManager.DataContract.Request.LoginRequest request) {
        this.Channel.Login(request);
    }
    
    public void Logout(Dranovan.BusinessManager.DataContract.Request.LogoutRequest request) {
        this.Channel.Logout(request);
    }
    
    public void QueryAccountInfo(Dranovan.BusinessManager.DataContract.Request.QueryAccountInfoRequest request) {
        this.Channel.QueryAccountInfo(request);
    }
    
    public void QueryAccount(Dranovan.BusinessManager.DataContract.Request.AccountRequest request) {
        this.Channel.QueryAccount(request);
    }
    
    public void QueryTaAccount(Dranovan.BusinessManager.DataContract.Request.UserAmountRequest request) {
        this.Channel.QueryTaAccount(request);
    }
    
    public void QueryTaAmountLog(Dranovan.BusinessManager.DataContract.Request.QueryTaAmountLogRequest request) {
        this.Channel.QueryTaAmountLog(request);
    }

    public void QuerySpecMem(Dranovan.BusinessManager.DataContract.Request.SpecMemRequest request) {
        this.Channel.QuerySpecMem(request);
    }
    
    public void ModifyAccountLoginPwd(Dranovan.BusinessManager.DataContract.Request.ModifyAccountLoginPwdRequest request) {
        this.Channel.ModifyAccountLoginPwd(request);
    }
    
    public void ModifyAccountInfo(Dranovan.BusinessManager.DataContract.Request.ModifyAccountInfoRequest request) {
        this.Channel.ModifyAccountInfo(request);
    }
    
    public void EntrustOrder(Dranovan.BusinessManager.DataContract.Request.EntrustOrderRequest request) {
        this.Channel.EntrustOrder(request);
    }
    
    public void RevokeOrder(Dranovan.BusinessManager.DataContract.Request.RevokeOrderRequest request) {
        this.Channel.RevokeOrder(request);
    }
    
    public void QueryCloseDetail(Dranovan.BusinessManager.DataContract.Request.CloseDetailRequest request) {
        this.Channel.QueryCloseDetail(request);
    }
    
    public void QueryHolderDetail(Dranovan.BusinessManager.DataContract.Request.HolderDetailRequest request) {
        this.Channel.QueryHolderDetail(request);
    }
    
    public void QueryOrderDetail(Dranovan.BusinessManager.DataContract.Request.OrderDetailRequest request) {
        this.Channel.QueryOrderDetail(request);
    }
    
    public void QueryOrderDetailLog(Dranovan.BusinessManager.DataContract.Request.OrderDetailLogRequest request) {
        this.Channel.QueryOrderDetailLog(request);
    }
    
    public void QueryDeliveryDetail(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryDetailRequest request) {
        this.Channel.QueryDeliveryDetail(request);
    }
    
    public void QueryGoodsOrderLog(Dranovan.BusinessManager.DataContract.Request.QueryGoodsOrderLogRequest request) {
        this.Channel.QueryGoodsOrderLog(request);
    }
    
    /// <summary>
    /// 查询送货地址
    /// </summary>
    /// <param name="request"></param>
    public void QueryDeliveryAddr(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryAddrRequest request) {
        this.Channel.QueryDeliveryAddr(request);
    }
    
    /// <summary>
    /// 添加送货地址
    /// </summary>
    /// <param name="request"></param>
    public void AddDeliveryAddr(Dranovan.BusinessManager.DataContract.Request.AddDeliveryAddrRequest request) {
        this.Channel.AddDeliveryAddr(request);
    }
    
    /// <summary>
    /// 修改送货地址信息
    /// </summary>
    /// <param name="request"></param>
    public void ModifyDeliveryAddr(Dranovan.BusinessManager.DataContract.Request.ModifyDeliveryAddrRequest request) {
        this.Channel.ModifyDeliveryAddr(request);
    }
    
    /// <summary>
    /// 删除送货地址
    /// </summary>
    /// <param name="request"></param>
    public void DeleteDeliveryAddr(Dranovan.BusinessManager.DataContract.Request.DeleteDeliveryAddrRequest request) {
        this.Channel.DeleteDeliveryAddr(request);
    }
    
    public void QueryTradePosition(Dranovan.BusinessManager.DataContract.Request.TradePositionRequest request) {
        this.Channel.QueryTradePosition(request);
    }
    
    public void QueryTaOraderFloatPL(Dranovan.BusinessManager.DataContract.Request.TaOraderFloatPLRequest request) {
        this.Channel.QueryTaOraderFloatPL(request);
    }

    public void QueryExchParameter(Dranovan.BusinessManager.DataContract.Request.ExchangesRequest request) {
        this.Channel.QueryExchParameter(request);
    }
    
    public void QueryMarke(Dranovan.BusinessManager.DataContract.Request.MarketRequest request) {
        this.Channel.QueryMarke(request);
    }
    
    public void QueryBidParameterRule(Dranovan.BusinessManager.DataContract.Request.QueryBidParameterRuleRequest request) {
        this.Channel.QueryBidParameterRule(request);
    }
    
    /// <summary>
    ///查询市场参数表
    /// </summary>
    /// <param name="request"></param>
    public void QueryMarketParameterRule(Dranovan.BusinessManager.DataContract.Request.QueryMarketParameterRuleRequest request) {
        this.Channel.QueryMarketParameterRule(request);
    }

    /// <summary>
    ///查询现货商品表
    /// </summary>
    /// <param name="request"></param>
    public void QueryMarketGoodsArgues(Dranovan.BusinessManager.DataContract.Request.QueryMarketGoodsArguesRequest request) {
        this.Channel.QueryMarketGoodsArgues(request);
    }
    
    /// <summary>
    ///查询订货商品
    /// </summary>
    /// <param name="request"></param>
    public void QueryBidGoodsArgues(Dranovan.BusinessManager.DataContract.Request.QueryBidGoodsArguesRequest request) {
        this.Channel.QueryBidGoodsArgues(request);
    }
    
    public void OutInMoney(Dranovan.BusinessManager.DataContract.Request.BankOutInMoneyRequest request) {
        this.Channel.OutInMoney(request);
    }
    
    /// <summary>
    /// 查询银期转账记录
    /// </summary>
    /// <param name="request"></param>
    public void QueryBankInOut(Dranovan.BusinessManager.DataContract.Request.BankInOutRequest request) {
        this.Channel.QueryBankInOut(request);
    }
    
    /// <summary>
    /// 查询银期转账银行信息
    /// </summary>
    /// <param name="request"></param>
    public void QueryBankInOutBank(Dranovan.BusinessManager.DataContract.Request.BankInOutRequest request) {
        this.Channel.QueryBankInOutBank(request);
    }
    
    /// <summary>
    /// 签约
    /// </summary>
    /// <param name="request"></param>
    public void BankSign(Dranovan.BusinessManager.DataContract.Request.BankSignRequest request) {
        this.Channel.BankSign(request);
    }
    
    /// <summary>
    /// 解除签约
    /// </summary>
    /// <param name="request"></param>
    public void BankCancelSign(Dranovan.BusinessManager.DataContract.Request.BankCancelSignRequest request) {
        this.Channel.BankCancelSign(request);
    }
    
    /// <summary>
    /// 查询银行客户签约机构
    /// </summary>
    /// <param name="request"></param>
    public void QueryBankCustomerSignBranches(Dranovan.BusinessManager.DataContract.Request.QueryBankCustomerSignBranchesRequest request) {
        this.Channel.QueryBankCustomerSignBranches(request);
    }
    
    /// <summary>
    /// 查询银行账户余额
    /// </summary>
    /// <param name="request"></param>
    public void QueryBankAccountBalance(Dranovan.BusinessManager.DataContract.Request.QueryBankAccountBalanceRequest request) {
        this.Channel.QueryBankAccountBalance(request);
    }
    
    public void ModifiyBankSignLevel(Dranovan.BusinessManager.DataContract.Request.ModifiyBankSignLevelRequest request) {
        this.Channel.ModifiyBankSignLevel(request);
    }
    
    /// <summary>
    /// 查询签约优先级
    /// </summary>
    /// <param name="request"></param>
    public void QueryBankSignLevel(Dranovan.BusinessManager.DataContract.Request.QueryBankSignLevelRequest request) {
        this.Channel.QueryBankSignLevel(request);
    }

    public void QueryBankRate(Dranovan.BusinessManager.DataContract.Request.QueryBankRateRequest request) {
        this.Channel.QueryBankRate(request);
    }
    
    /// <summary>
    /// 查询银行托管信息
    /// </summary>
    public void QueryBankCustodianInfo(Dranovan.BusinessManager.DataContract.Request.BankCustodianInfoRequest request) {
        this.Channel.QueryBankCustodianInfo(request);
    }

    /// <summary>
    /// 查询银行客户签约信息
    /// </summary>
    public void QueryBankCustomerSign(Dranovan.BusinessManager.DataContract.Request.BankCustomerSignRequest request) {
        this.Channel.QueryBankCustomerSign(request);
    }

    /// <summary>
    /// 查询转账银行账户信息
    /// </summary>
    public void QueryCusBankInfo(Dranovan.BusinessManager.DataContract.Request.CusBankInfoRequest request) {
        this.Channel.QueryCusBankInfo(request);
    }
    
    /// <summary>
    /// 查询银行信息
    /// </summary>
    public void QueryBankInfo(Dranovan.BusinessManager.DataContract.Request.BankInfoRequest request) {
        this.Channel.QueryBankInfo(request);
    }
    
    /// <summary>
    /// 查询银行转账参数配置信息
    /// </summary>
    public void QueryBankParamConfig(Dranovan.BusinessManager.DataContract.Request.BankParamConfigRequest request) {
        this.Channel.QueryBankParamConfig(request);
    }

    public Dranovan.BusinessManager.DataContract.Entity.Bank[] GetBanks() {
        return this.Channel.GetBanks();
    }

    public Dranovan.BusinessManager.DataContract.Entity.BranchBank[] GetBranchBanks(Dranovan.BusinessManager.DataContract.Request.BranchBankRequest branchBankRequest) {
        return this.Channel.GetBranchBanks(branchBankRequest);
    }

    public void QueryProvinceInfo(Dranovan.BusinessManager.DataContract.Request.QueryProvinceInfoRequest request) {
        this.Channel.QueryProvinceInfo(request);
    }
    
    public void QueryCityInfo(Dranovan.BusinessManager.DataContract.Request.QueryCityInfoRequest request) {
        this.Channel.QueryCityInfo(request);
    }

    public Dranovan.BusinessManager.DataContract.Entity.Province[] GetProvinces() {
        return this.Channel.GetProvinces();
    }
    
    public Dranovan.BusinessManager.DataContract.Response.CityResponse[] GetCitys(Dranovan.BusinessManager.DataContract.Request.CityRequest request) {
        return this.Channel.GetCitys(request);
    }
    
    /// <summary>
    /// 查询子仓配置属性
    /// </summary>
    /// <param name="request"></param>
    public void QueryPtSubInc(Dranovan.BusinessManager.DataContract.Request.PtSubIncRequest request) {
        this.Channel.QueryPtSubInc(request);
    }
    
    /// <summary>
    /// 查询客户仓配置
    /// </summary>
    /// <param name="request"></param>
    public void QueryClientBM(Dranovan.BusinessManager.DataContract.Request.ClientBMRequest request) {
        this.Channel.QueryClientBM(request);
    }
    
    /// <summary>
    /// 修改公告通知状态
    /// </summary>
    /// <param name="request"></param>
    public void ModifyBulletinNotifyStatus(Dranovan.BusinessManager.DataContract.Request.ModifyBulletinNotifyStatusRequest request) {
        this.Channel.ModifyBulletinNotifyStatus(request);
    }
    
    /// <summary>
    /// 查询币种信息
    /// </summary>
    /// <param name="request"></param>
    public void QueryCurrencyExchange(Dranovan.BusinessManager.DataContract.Request.CurrencyExchangeRequest request) {
        this.Channel.QueryCurrencyExchange(request);
    }

    public void QueryAccountRiskRate(Dranovan.BusinessManager.DataContract.Request.QueryAccountRiskRateRequest request) {
        this.Channel.QueryAccountRiskRate(request);
    }

    public void QueryAccountMarketGoods(Dranovan.BusinessManager.DataContract.Request.QueryAccountMarketGoodsRequest request) {
        this.Channel.QueryAccountMarketGoods(request);
    }

    public void QueryAccountBidGoods(Dranovan.BusinessManager.DataContract.Request.QueryAccountBidGoodsRequest request) {
        this.Channel.QueryAccountBidGoods(request);
    }
    
    public void QueryAccountMarket(Dranovan.BusinessManager.DataContract.Request.QueryAccountMarketRequest request) {
        this.Channel.QueryAccountMarket(request);
    }
    
    /// <summary>
    /// 查询在用申请
    /// </summary>
    public void QueryDeliveryApply(Dranovan.BusinessManager.DataContract.Request.QueryDeliveryApplyRequest request) {
        this.Channel.QueryDeliveryApply(request);
    }
    
    public void SignUpdate(Dranovan.BusinessManager.DataContract.Request.SignUpdateRequest request) {
        this.Channel.SignUpdate(request);
    }
    
    /// <summary>
    /// 查询ta结算公式参数
    /// </summary>
    /// <param name="request"></param>
    public void QueryTaAndReckonParameter(Dranovan.BusinessManager.DataContract.Request.QueryTaAndReckonParameterRequest request) {
        this.Channel.QueryTaAndReckonParameter(request);
    }
    
    /// <summary>
    /// 查询最后一次冲销结算价
    /// </summary>
    /// <param name="request"></param>
    public void QueryLastReckonPrice(Dranovan.BusinessManager.DataContract.Request.QueryLastReckonPriceRequest request) {
        this.Channel.QueryLastReckonPrice(request);
    }
    
    /// <summary>
    /// 查询投资者报表
    /// </summary>
    /// <param name="request"></param>
    public void QueryInvestorRpt(Dranovan.BusinessManager.DataContract.Request.InvestorRptRequest request) {
        this.Channel.QueryInvestorRpt(request);
    }

    public Dranovan.BusinessManager.DataContract.Entity.Warning[] GetWarnings(string tradeCode) {
        return this.Channel.GetWarnings(tradeCode);
    }
    
    public Dranovan.BusinessManager.DataContract.Response.WarningResponse AddWarning(Dranovan.BusinessManager.DataContract.Entity.Warning warning) {
        return this.Channel.AddWarning(warning);
    }
    
    public Dranovan.BusinessManager.DataContract.Response.WarningResponse UpdateWarning(Dranovan.BusinessManager.DataContract.Entity.Warning warning) {
        return this.Channel.UpdateWarning(warning);
    }

    public Dranovan.BusinessManager.DataContract.Response.WarningResponse DeleteWarning(int warningId) {
        return this.Channel.DeleteWarning(warningId);
    }
    
    public Dranovan.BusinessManager.DataContract.Response.WarningResponse StartOrPauseWarning(int warningId) {
        return this.Channel.StartOrPauseWarning(warningId);
    }
    
    public void SignBankPwd(Dranovan.BusinessManager.DataContract.Request.SignBankPwdRequest request) {
        this.Channel.SignBankPwd(request);
    }
    
    public void ApplySecretKey(Dranovan.BusinessManager.DataContract.Request.ApplySecretKeyRequest request) {
        this.Channel.ApplySecretKey(request);
    }
    
    /// <summary>
    /// 添加入库仓库
    /// </summary>
    /// <param name="request"></param>
    public void AddReceiptorInfo(Dranovan.BusinessManager.DataContract.Request.AddReceiptorInfoRequest request) {
        this.Channel.AddReceiptorInfo(request);
    }
    
    /// <summary>
    /// 删除入库仓库
    /// </summary>
    /// <param name="request"></param>
    public void DeleteReceiptorInfo(Dranovan.BusinessManager.DataContract.Request.DeleteReceiptorInfoRequest request) {
        this.Channel.DeleteReceiptorInfo(request);
    }
    
    /// <summary>
    /// 修改入库仓库
    /// </summary>
    /// <param name="request"></param>
    public void ModifyReceiptorInfo(Dranovan.BusinessManager.DataContract.Request.ModifyReceiptorInfoRequest request) {
        this.Channel.ModifyReceiptorInfo(request);
    }
    
    /// <summary>
    /// 查询申报入库仓库
    /// </summary>
    public void QueryReceiptorInfo(Dranovan.BusinessManager.DataContract.Request.QueryReceiptorInfoRequest request) {
        this.Channel.QueryReceiptorInfo(request);
    }
    
    /// <summary>
    /// 查询入库申报信息
    /// </summary>
    public void QueryGoodsBill(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillRequest request) {
        this.Channel.QueryGoodsBill(request);
    }
    
    /// <summary>
    /// 查询客户申报入库信息统计数据
    /// </summary>
    public void QueryGoodsBillCount(Dranovan.BusinessManager.DataContract.Request.QueryGoodsBillCountRequest request) {
        this.Channel.QueryGoodsBillCount(request);
    }
    
    /// <summary>
    /// 库存操作流水账 
    /// </summary>
    public void QueryStorageLog(Dranovan.BusinessManager.DataContract.Request.QueryStorageLogRequest request) {
        this.Channel.QueryStorageLog(request);
    }
    
    /// <summary>
    /// 入仓申报
    /// </summary>
    public void StorageEntryOrder(Dranovan.BusinessManager.DataContract.Request.StorageEntryOrderRequest request) {
        this.Channel.StorageEntryOrder(request);
    }
    
    /// <summary>
    /// 库存入库查询
    /// </summary>
    public void QueryDeclareStorage(Dranovan.BusinessManager.DataContract.Request.QueryDeclareStorageRequest request) {
        this.Channel.QueryDeclareStorage(request);
    }
    
    /// <summary>
    /// 查询提货申请信息
    /// </summary>
    public void QueryTakeDelivery(Dranovan.BusinessManager.DataContract.Request.QueryTakeDeliveryRequest request) {
        this.Channel.QueryTakeDelivery(request);
    }
    
    /// <summary>
    /// 库存提货申报
    /// </summary>
    public void StorageTakeOrder(Dranovan.BusinessManager.DataContract.Request.StorageTakeOrderRequest request) {
        this.Channel.StorageTakeOrder(request);
    }
    
    /// <summary>
    /// 批量库存转让审核
    /// </summary>
    public void ArrayStorageAttornPermit(Dranovan.BusinessManager.DataContract.Request.ArrayStorageAttornPermitRequest request) {
        this.Channel.ArrayStorageAttornPermit(request);
    }
    
    /// <summary>
    /// 库存转让审核通过
    /// </summary>
    public void StorageAttornPermit(Dranovan.BusinessManager.DataContract.Request.StorageAttornPermitRequest request) {
        this.Channel.StorageAttornPermit(request);
    }
}
