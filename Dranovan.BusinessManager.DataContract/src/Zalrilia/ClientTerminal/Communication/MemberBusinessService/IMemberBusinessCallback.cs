namespace Zalrilia.ClientTerminal.Communication.MemberBusinessService {
    /// <summary>
    /// 服务器端调用客户端回调接口规范
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IMemberBusinessCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyOrderDealed", IsOneWay=true)]
        void NotifyOrderDealed(Dranovan.BusinessManager.DataContract.Notice.OrderDealedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyOrderFailed", IsOneWay=true)]
        void NotifyOrderFailed(Dranovan.BusinessManager.DataContract.Notice.OrderFailedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyOrderClosed", IsOneWay=true)]
        void NotifyOrderClosed(Dranovan.BusinessManager.DataContract.Notice.OrderClosedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyOrderCanceled", IsOneWay=true)]
        void NotifyOrderCanceled(Dranovan.BusinessManager.DataContract.Notice.OrderCanceledNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyBankWithDraw", IsOneWay=true)]
        void NotifyBankWithDraw(Dranovan.BusinessManager.DataContract.Notice.BankWithDrawNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyBankDeposit", IsOneWay=true)]
        void NotifyBankDeposit(Dranovan.BusinessManager.DataContract.Notice.BankDepositNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyPosChanged", IsOneWay=true)]
        void NotifyPosChanged(Dranovan.BusinessManager.DataContract.Notice.PosChangedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyMoneyChanged", IsOneWay=true)]
        void NotifyMoneyChanged(Dranovan.BusinessManager.DataContract.Notice.MoneyChangedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyHoldsChanged", IsOneWay=true)]
        void NotifyHoldsChanged(Dranovan.BusinessManager.DataContract.Notice.HoldsChangedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyCustOffline", IsOneWay=true)]
        void NotifyCustOffline(Dranovan.BusinessManager.DataContract.Notice.CustOfflineNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifySessionInvalid", IsOneWay=true)]
        void NotifySessionInvalid(Dranovan.BusinessManager.DataContract.Notice.CustOfflineNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyDeliveryDealed", IsOneWay=true)]
        void NotifyDeliveryDealed(Dranovan.BusinessManager.DataContract.Notice.DeliveryDealedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyRiskControl", IsOneWay=true)]
        void NotifyRiskControl(Dranovan.BusinessManager.DataContract.Notice.RiskControlNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyExchCtrl", IsOneWay=true)]
        void NotifyExchCtrl(Dranovan.BusinessManager.DataContract.Notice.ExchCtrlNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyRiskCtrlBlt", IsOneWay=true)]
        void NotifyRiskCtrlBlt(Dranovan.BusinessManager.DataContract.Response.RiskCtrlBltNotice response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResoposeModifyBulletinNotifyStatus", IsOneWay=true)]
        void ResoposeModifyBulletinNotifyStatus(Dranovan.BusinessManager.DataContract.Response.ModifyBulletinNotifyStatusResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryMember", IsOneWay=true)]
        void ResponseQueryMember(Dranovan.BusinessManager.DataContract.Response.QueryMemberResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryContentRight", IsOneWay=true)]
        void ResponseQueryContentRight(Dranovan.BusinessManager.DataContract.Response.QueryContentRightResponse request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryArea", IsOneWay=true)]
        void ResponseQueryArea(Dranovan.BusinessManager.DataContract.Response.QueryAreaResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAreaRights", IsOneWay=true)]
        void ResponseQueryAreaRights(Dranovan.BusinessManager.DataContract.Response.QueryAreaRightsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseAddAccountInfo", IsOneWay=true)]
        void ResponseAddAccountInfo(Dranovan.BusinessManager.DataContract.Response.AddAccountInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountCount", IsOneWay=true)]
        void ResponseQueryAccountCount(Dranovan.BusinessManager.DataContract.Response.QueryAccountCountResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryConfig", IsOneWay=true)]
        void ResponseQueryDeliveryConfig(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryConfigResponse response);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryFinancingGoods", IsOneWay = true)]
        void ResponseQueryFinancingGoods(Dranovan.BusinessManager.DataContract.Response.QueryFinancingGoodsResponse response);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryFinancingContract", IsOneWay = true)]
        void ResponseQueryFinancingContract(Dranovan.BusinessManager.DataContract.Response.QueryFinancingContractResponse response);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryFinancingRpt", IsOneWay = true)]
        void ResponseQueryFinancingRpt(Dranovan.BusinessManager.DataContract.Response.QueryFinancingRptResponse response);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryFinancingMoneyFlowRpt", IsOneWay = true)]
        void ResponseQueryFinancingMoneyFlowRpt(Dranovan.BusinessManager.DataContract.Response.QueryFinancingMoneyFlowRptResponse response);

        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountModuleInfo", IsOneWay=true)]
        void ResponseQueryAccountModuleInfo(Dranovan.BusinessManager.DataContract.Response.QueryAccountModuleInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryParameterConfig", IsOneWay=true)]
        void ResponseQueryParameterConfig(Dranovan.BusinessManager.DataContract.Response.QueryParameterConfigResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryFinancingTransferShowingContract", IsOneWay = true)]
        void ResponseQueryFinancingTransferShowingContract(Dranovan.BusinessManager.DataContract.Response.QueryFinancingTransferShowingContractResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountRole", IsOneWay=true)]
        void ResponseQueryAccountRole(Dranovan.BusinessManager.DataContract.Response.QueryAccountRoleResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseAddAccountRole", IsOneWay=true)]
        void ResponseAddAccountRole(Dranovan.BusinessManager.DataContract.Response.AddAccountRoleResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountSaleGoods", IsOneWay=true)]
        void ResponseQueryAccountSaleGoods(Dranovan.BusinessManager.DataContract.Response.QueryAccountSaleGoodsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryVariety", IsOneWay=true)]
        void ResponseQueryDeliveryVariety(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryVarietyResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQuerySaleApply", IsOneWay=true)]
        void ResponseQuerySaleApply(Dranovan.BusinessManager.DataContract.Response.QuerySaleApplyResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTaDetail", IsOneWay=true)]
        void ResponseQueryTaDetail(Dranovan.BusinessManager.DataContract.Response.QueryTaDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQuerySaleParameterRule", IsOneWay=true)]
        void ResponseQuerySaleParameterRule(Dranovan.BusinessManager.DataContract.Response.QuerySaleParameterRuleResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryInvestorRptInfo", IsOneWay=true)]
        void ResponseQueryInvestorRptInfo(Dranovan.BusinessManager.DataContract.Response.QueryInvestorRptInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseTokenCheck", IsOneWay=true)]
        void ResponseTokenCheck(Dranovan.BusinessManager.DataContract.Response.TokenCheckResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryMatch", IsOneWay=true)]
        void ResponseQueryDeliveryMatch(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryMatchResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryStrategicInvestorInfo", IsOneWay=true)]
        void ResponseQueryStrategicInvestorInfo(Dranovan.BusinessManager.DataContract.Response.QueryStrategicInvestorInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidOrderDetail", IsOneWay=true)]
        void ResponseQueryBidOrderDetail(Dranovan.BusinessManager.DataContract.Response.QueryBidOrderDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidHolderDetailSum", IsOneWay=true)]
        void ResponseQueryBidHolderDetailSum(Dranovan.BusinessManager.DataContract.Response.QueryBidHolderDetailSumResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidCloseDetail", IsOneWay=true)]
        void ResponseQueryBidCloseDetail(Dranovan.BusinessManager.DataContract.Request.QueryBidCloseDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidHolderDetail", IsOneWay=true)]
        void ResponseQueryBidHolderDetail(Dranovan.BusinessManager.DataContract.Response.QueryBidHolderDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidOrderDetailLog", IsOneWay=true)]
        void ResponseQueryBidOrderDetailLog(Dranovan.BusinessManager.DataContract.Response.QueryBidOrderDetailLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryReckonPrice", IsOneWay=true)]
        void ResponseQueryReckonPrice(Dranovan.BusinessManager.DataContract.Response.QueryReckonPriceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryRight", IsOneWay=true)]
        void ResponseQueryDeliveryRight(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryRightResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryInnerBankParamConfig", IsOneWay=true)]
        void ResponseQueryInnerBankParamConfig(Dranovan.BusinessManager.DataContract.Response.QueryInnerBankParamConfigResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryCommon", IsOneWay=true)]
        void ResponseQueryCommon(Dranovan.BusinessManager.DataContract.Response.QueryCommonResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseBankGetIdentifyCode", IsOneWay=true)]
        void ResponseBankGetIdentifyCode(Dranovan.BusinessManager.DataContract.Response.BankGetIdentifyCodeResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQuerySystemProp", IsOneWay=true)]
        void ResponseQuerySystemProp(Dranovan.BusinessManager.DataContract.Response.QuerySystemPropResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseAddServerManageLog", IsOneWay=true)]
        void ResponseAddServerManageLog(Dranovan.BusinessManager.DataContract.Response.AddServerManageLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryServerManageLog", IsOneWay=true)]
        void ResponseQueryServerManageLog(Dranovan.BusinessManager.DataContract.Response.QueryServerManageLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseGeneral", IsOneWay=true)]
        void ResponseGeneral(Dranovan.BusinessManager.DataContract.ResponseBase response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseLogin", IsOneWay=true)]
        void ResponseLogin(Dranovan.BusinessManager.DataContract.Response.LoginResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseLogout", IsOneWay=true)]
        void ResponseLogout(Dranovan.BusinessManager.DataContract.Response.LogoutResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountInfo", IsOneWay=true)]
        void ResponseQueryAccountInfo(Dranovan.BusinessManager.DataContract.Response.QueryAccountInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccount", IsOneWay=true)]
        void ResponseQueryAccount(Dranovan.BusinessManager.DataContract.Response.AccountResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTaAccount", IsOneWay=true)]
        void ResponseQueryTaAccount(Dranovan.BusinessManager.DataContract.Response.UserAmountResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTaAmountLog", IsOneWay=true)]
        void ResponseQueryTaAmountLog(Dranovan.BusinessManager.DataContract.Response.QueryTaAmountLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQuerySpecMem", IsOneWay=true)]
        void ResponseQuerySpecMem(Dranovan.BusinessManager.DataContract.Response.SpecMemResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseModifyAccountLoginPwd", IsOneWay=true)]
        void ResponseModifyAccountLoginPwd(Dranovan.BusinessManager.DataContract.Response.ModifyAccountLoginPwdResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseModifyAccountInfo", IsOneWay=true)]
        void ResponseModifyAccountInfo(Dranovan.BusinessManager.DataContract.Response.ModifyAccountInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseEntrustOrder", IsOneWay=true)]
        void ResponseEntrustOrder(Dranovan.BusinessManager.DataContract.Response.EntrustOrderResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseRevokeOrder", IsOneWay=true)]
        void ResponseRevokeOrder(Dranovan.BusinessManager.DataContract.Response.RevokeOrderResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryCloseDetail", IsOneWay=true)]
        void ResponseQueryCloseDetail(Dranovan.BusinessManager.DataContract.Response.CloseDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryHolderDetail", IsOneWay=true)]
        void ResponseQueryHolderDetail(Dranovan.BusinessManager.DataContract.Response.HolderDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryOrderDetail", IsOneWay=true)]
        void ResponseQueryOrderDetail(Dranovan.BusinessManager.DataContract.Response.OrderDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryOrderDetailLog", IsOneWay=true)]
        void ResponseQueryOrderDetailLog(Dranovan.BusinessManager.DataContract.Response.OrderDetailLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryDetail", IsOneWay=true)]
        void ResponseQueryDeliveryDetail(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryDetailResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryGoodsOrderLog", IsOneWay=true)]
        void ResponseQueryGoodsOrderLog(Dranovan.BusinessManager.DataContract.Response.QueryGoodsOrderLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryAddr", IsOneWay=true)]
        void ResponseQueryDeliveryAddr(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryAddrResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseAddDeliveryAddr", IsOneWay=true)]
        void ResponseAddDeliveryAddr(Dranovan.BusinessManager.DataContract.Response.AddDeliveryAddrResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseModifyDeliveryAddr", IsOneWay=true)]
        void ResponseModifyDeliveryAddr(Dranovan.BusinessManager.DataContract.Response.ModifyDeliveryAddrResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseDeleteDeliveryAddr", IsOneWay=true)]
        void ResponseDeleteDeliveryAddr(Dranovan.BusinessManager.DataContract.Response.DeleteDeliveryAddrResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTradePosition", IsOneWay=true)]
        void ResponseQueryTradePosition(Dranovan.BusinessManager.DataContract.Response.TradePositionResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTaOraderFloatPL", IsOneWay=true)]
        void ResponseQueryTaOraderFloatPL(Dranovan.BusinessManager.DataContract.Response.TaOrderFloatPLResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryExchParameter", IsOneWay=true)]
        void ResponseQueryExchParameter(Dranovan.BusinessManager.DataContract.Response.ExchangeResponse response);
                
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryMarke", IsOneWay=true)]
        void ResponseQueryMarke(Dranovan.BusinessManager.DataContract.Response.MarketResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidParameterRule", IsOneWay=true)]
        void ResponseQueryBidParameterRule(Dranovan.BusinessManager.DataContract.Response.QueryBidParameterRuleResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryMarketParameterRule", IsOneWay=true)]
        void ResponseQueryMarketParameterRule(Dranovan.BusinessManager.DataContract.Response.QueryMarketParameterRuleResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryMarketGoodsArgues", IsOneWay=true)]
        void ResponseQueryMarketGoodsArgues(Dranovan.BusinessManager.DataContract.Response.GoodsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidGoodsArgues", IsOneWay=true)]
        void ResponseQueryBidGoodsArgues(Dranovan.BusinessManager.DataContract.Response.GoodsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseOutInMoney", IsOneWay=true)]
        void ResponseOutInMoney(Dranovan.BusinessManager.DataContract.Response.BankOutInMoneyResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankInOut", IsOneWay=true)]
        void ResponseQueryBankInOut(Dranovan.BusinessManager.DataContract.Response.BankInOutResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankInOutBank", IsOneWay=true)]
        void ResponseQueryBankInOutBank(Dranovan.BusinessManager.DataContract.Response.BankInOutResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseBankSign", IsOneWay=true)]
        void ResponseBankSign(Dranovan.BusinessManager.DataContract.Response.BankSignResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseBankCancelSign", IsOneWay=true)]
        void ResponseBankCancelSign(Dranovan.BusinessManager.DataContract.Response.BankCancelSignResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankCustomerSignBranches", IsOneWay=true)]
        void ResponseQueryBankCustomerSignBranches(Dranovan.BusinessManager.DataContract.Response.QueryBankCustomerSignBranchesResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankRate", IsOneWay=true)]
        void ResponseQueryBankRate(Dranovan.BusinessManager.DataContract.Response.QueryBankRateResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankCustodianInfo", IsOneWay=true)]
        void ResponseQueryBankCustodianInfo(Dranovan.BusinessManager.DataContract.Response.BankCustodianInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankCustomerSign", IsOneWay=true)]
        void ResponseQueryBankCustomerSign(Dranovan.BusinessManager.DataContract.Response.BankCustomerSignResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryCusBankInfo", IsOneWay=true)]
        void ResponseQueryCusBankInfo(Dranovan.BusinessManager.DataContract.Response.CusBankInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankInfo", IsOneWay=true)]
        void ResponseQueryBankInfo(Dranovan.BusinessManager.DataContract.Response.BankInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankParamConfig", IsOneWay=true)]
        void ResponseQueryBankParamConfig(Dranovan.BusinessManager.DataContract.Response.BankParamConfigResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankAccountBalance", IsOneWay=true)]
        void ResponseQueryBankAccountBalance(Dranovan.BusinessManager.DataContract.Response.QueryBankAccountBalanceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseModifiyBankSignLevel", IsOneWay=true)]
        void ResponseModifiyBankSignLevel(Dranovan.BusinessManager.DataContract.Response.ModifiyBankSignLevelResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBankSignLevel", IsOneWay=true)]
        void ResponseQueryBankSignLevel(Dranovan.BusinessManager.DataContract.Response.QueryBankSignLevelResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryProvinceInfo", IsOneWay=true)]
        void ResponseQueryProvinceInfo(Dranovan.BusinessManager.DataContract.Response.QueryProvinceInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryCityInfo", IsOneWay=true)]
        void ResponseQueryCityInfo(Dranovan.BusinessManager.DataContract.Response.QueryCityInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryPtSubInc", IsOneWay=true)]
        void ResponseQueryPtSubInc(Dranovan.BusinessManager.DataContract.Response.PtSubIncResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryClientBM", IsOneWay=true)]
        void ResponseQueryClientBM(Dranovan.BusinessManager.DataContract.Response.ClientBMResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryCurrencyExchange", IsOneWay=true)]
        void ResponseQueryCurrencyExchange(Dranovan.BusinessManager.DataContract.Response.CurrencyExchangeResponse response);
                
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountRiskRate", IsOneWay=true)]
        void ResponseQueryAccountRiskRate(Dranovan.BusinessManager.DataContract.Response.QueryAccountRiskRateResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountMarketGoods", IsOneWay=true)]
        void ResponseQueryAccountMarketGoods(Dranovan.BusinessManager.DataContract.Response.GoodsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountBidGoods", IsOneWay=true)]
        void ResponseQueryAccountBidGoods(Dranovan.BusinessManager.DataContract.Response.GoodsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryAccountMarket", IsOneWay=true)]
        void ResponseQueryAccountMarket(Dranovan.BusinessManager.DataContract.Response.QueryAccountMarketResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryApply", IsOneWay=true)]
        void ResponseQueryDeliveryApply(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryApplyResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseSignUpdate", IsOneWay=true)]
        void ResponseSignUpdate(Dranovan.BusinessManager.DataContract.Response.SignUpdateResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTaAndReckonParameter", IsOneWay=true)]
        void ResponseQueryTaAndReckonParameter(Dranovan.BusinessManager.DataContract.Response.QueryTaAndReckonParameterResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryLastReckonPrice", IsOneWay=true)]
        void ResponseQueryLastReckonPrice(Dranovan.BusinessManager.DataContract.Response.QueryLastReckonPriceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryInvestorRpt", IsOneWay=true)]
        void ResponseQueryInvestorRpt(Dranovan.BusinessManager.DataContract.Response.InvestorRptResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseSignBankPwd", IsOneWay=true)]
        void ResponseSignBankPwd(Dranovan.BusinessManager.DataContract.Response.SignBankPwdInResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseApplySecretKey", IsOneWay=true)]
        void ResponseApplySecretKey(Dranovan.BusinessManager.DataContract.Response.ApplySecretKeyResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseAddReceiptorInfo", IsOneWay=true)]
        void ResponseAddReceiptorInfo(Dranovan.BusinessManager.DataContract.Response.AddReceiptorInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseDeleteReceiptorInfo", IsOneWay=true)]
        void ResponseDeleteReceiptorInfo(Dranovan.BusinessManager.DataContract.Response.DeleteReceiptorInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseModifyReceiptorInfo", IsOneWay=true)]
        void ResponseModifyReceiptorInfo(Dranovan.BusinessManager.DataContract.Response.ModifyReceiptorInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryReceiptorInfo", IsOneWay=true)]
        void ResponseQueryReceiptorInfo(Dranovan.BusinessManager.DataContract.Response.QueryReceiptorInfoResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryGoodsBill", IsOneWay=true)]
        void ResponseQueryGoodsBill(Dranovan.BusinessManager.DataContract.Response.QueryGoodsBillResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryGoodsBillCount", IsOneWay=true)]
        void ResponseQueryGoodsBillCount(Dranovan.BusinessManager.DataContract.Response.QueryGoodsBillCountResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryStorageLog", IsOneWay=true)]
        void ResponseQueryStorageLog(Dranovan.BusinessManager.DataContract.Response.QueryStorageLogResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseStorageEntryOrder", IsOneWay=true)]
        void ResponseStorageEntryOrder(Dranovan.BusinessManager.DataContract.Response.StorageEntryOrderResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeclareStorage", IsOneWay=true)]
        void ResponseQueryDeclareStorage(Dranovan.BusinessManager.DataContract.Response.QueryDeclareStorageResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryTakeDelivery", IsOneWay=true)]
        void ResponseQueryTakeDelivery(Dranovan.BusinessManager.DataContract.Response.QueryTakeDeliveryResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseStorageTakeOrder", IsOneWay=true)]
        void ResponseStorageTakeOrder(Dranovan.BusinessManager.DataContract.Response.StorageTakeOrderResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseArrayStorageAttornPermit", IsOneWay=true)]
        void ResponseArrayStorageAttornPermit(Dranovan.BusinessManager.DataContract.Response.ArrayStorageAttornPermitResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseStorageAttornPermit", IsOneWay=true)]
        void ResponseStorageAttornPermit(Dranovan.BusinessManager.DataContract.Response.StorageAttornPermitResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryStorageAttorn", IsOneWay=true)]
        void ResponseQueryStorageAttorn(Dranovan.BusinessManager.DataContract.Response.QueryStorageAttornResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseStorageAttorn", IsOneWay=true)]
        void ResponseStorageAttorn(Dranovan.BusinessManager.DataContract.Response.StorageAttornResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseDeliveryAudit", IsOneWay=true)]
        void ResponseDeliveryAudit(Dranovan.BusinessManager.DataContract.Response.DeliveryAuditResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryPrice", IsOneWay=true)]
        void ResponseQueryDeliveryPrice(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryPriceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryDeliveryOrder", IsOneWay=true)]
        void ResponseQueryDeliveryOrder(Dranovan.BusinessManager.DataContract.Response.QueryDeliveryOrderResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryBidReceiptStats", IsOneWay=true)]
        void ResponseQueryBidReceiptStats(Dranovan.BusinessManager.DataContract.Response.QueryBidReceiptStatsResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryWarehouseParameter", IsOneWay=true)]
        void ResponseQueryWarehouseParameter(Dranovan.BusinessManager.DataContract.Response.QueryWarehouseParameterResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryGoodsBillRegister", IsOneWay=true)]
        void ResponseQueryGoodsBillRegister(Dranovan.BusinessManager.DataContract.Response.QueryGoodsBillRegisterResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/ResponseQueryStorageWithdraw", IsOneWay=true)]
        void ResponseQueryStorageWithdraw(Dranovan.BusinessManager.DataContract.Response.QueryStorageWithdrawResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyIvStatusChanged", IsOneWay=true)]
        void NotifyIvStatusChanged(Dranovan.BusinessManager.DataContract.Notice.IvStatusChangedNotice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Zalrilia.MemberBusinessService/IMemberBusiness/NotifyBulletin", IsOneWay=true)]
        void NotifyBulletin(Dranovan.BusinessManager.DataContract.Notice.BulletinNotice notice);
    }
}
