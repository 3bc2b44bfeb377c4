using System.ServiceModel;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Zalrilia.ClientTerminal.Communication.MemberBusinessService;

namespace Zalrilia.ClientTerminal.Communication
{
    /// <summary>
    /// 只服务端接口
    /// </summary>
    [ServiceContract(
Namespace = "http://Zalrilia.MemberBusinessService",
ConfigurationName = "IMemberBusiness",
CallbackContract = typeof(IMemberBusinessCallback))]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public interface IMemberBusiness
    {
        #region 服务仓单
        #region 查询
        [OperationContract]
        void QueryStorageAttorn(QueryStorageAttornRequest request);
        [OperationContract]
        void StorageAttorn(StorageAttornRequest request);
        [OperationContract]
        void DeliveryAudit(DeliveryAudit request);
        [OperationContract]
        void QueryDeliveryConfig(QueryDeliveryConfigRequest request);
        [OperationContract]
        void QueryDeliveryPrice(QueryDeliveryPriceRequest request);
        [OperationContract]
        void QueryDeliveryOrder(QueryDeliveryOrderRequest request);
        #endregion
        #endregion

        #region 标准仓单
        #region 仓管TA

        /// <summary>
        /// 仓管TA查询
        /// </summary>
        /// <param name="request">查询仓管TA</param>
        [OperationContract]
        void QueryBidReceiptStats(QueryBidReceiptStatsRequest request);

        /// <summary>
        /// 查询仓库参数
        /// </summary>
        /// <param name="request">查询仓库参数</param>
        [OperationContract]
        void QueryWarehouseParameter(QueryWarehouseParameterRequest request);

        /// <summary>
        /// 仓单登记查询（仓单仓库）
        /// </summary>
        /// <param name="request">仓单登记查询</param>
        [OperationContract]
        void QueryGoodsBillRegister(QueryGoodsBillRegisterRequest request);

        /// <summary>
        /// 出库仓单查询
        /// </summary>
        /// <param name="request">出库仓单查询</param>
        [OperationContract]
        void QueryStorageWithdraw(QueryStorageWithdrawRequest request);

        #endregion
        #endregion
        #region 获取基本信息

        /// <summary>
        /// 会员查询
        /// </summary>
        /// <param name="request">会员查询</param>
        [OperationContract]
        void QueryMember(QueryMemberRequest request);

        /// <summary>
        /// 内容权限查询
        /// </summary>
        /// <param name="request">内容权限查询</param>
        [OperationContract]
        void QueryContentRight(QueryContentRightRequest request);

        /// <summary>
        /// 是否在线
        /// </summary>
        [OperationContract]
        void IsOnline();

        /// <summary>
        /// 地区
        /// </summary>
        /// <param name="request">地区</param>
        [OperationContract]
        void QueryArea(QueryAreaRequest request);

        /// <summary>
        /// 地区权限
        /// </summary>
        /// <param name="request">地区权限</param>
        [OperationContract]
        void QueryAreaRights(QueryAreaRightsRequest request);

        #endregion
        #region 交易账号信息管理

        /// <summary>
        /// 增加账户
        /// </summary>
        [OperationContract]
        void AddAccountInfo(AddAccountInfoRequest request);

        /// <summary>
        /// 获取账户数量
        /// </summary>
        [OperationContract]
        void QueryAccountCount(QueryAccountCountRequest request);

        #endregion

        #region 报表统计

        /// <summary>
        /// 查询可融通的货物
        /// </summary>
        /// <param name="request">查询可融通的货物</param>
        [OperationContract]
        void QueryFinancingGoods(QueryFinancingGoodsRequest request);

        /// <summary>
        /// 查询融通合同
        /// </summary>
        /// <param name="request">查询融通合同</param>
        [OperationContract]
        void QueryFinancingContract(QueryFinancingContractRequest request);

        /// <summary>
        /// 融通报表查询
        /// </summary>
        /// <param name="request">融通报表查询</param>
        [OperationContract]
        void QueryFinancingRpt(QueryFinancingRptRequest request);

        /// <summary>
        /// 融通资金流向报表查询
        /// </summary>
        /// <param name="request">融通资金流向报表查询</param>
        [OperationContract]
        void QueryFinancingMoneyFlowRpt(QueryFinancingMoneyFlowRptRequest request);

        /// <summary>
        /// 查询多个TA账户信息
        /// </summary>
        /// <param name="request">查询多个TA账户信息</param>
        [OperationContract]
        void QueryAccountModuleInfo(QueryAccountModuleInfoRequest request);

        /// <summary>见4.15.3
        /// 查询底部参数
        /// </summary>
        /// <param name="request">查询底部参数</param>
        [OperationContract]
        void QueryParameterConfig(QueryParameterConfigRequest request);

        /// <summary>
        /// 查询未来交割商显示合同
        /// </summary>
        /// <param name="request">查询未来交割商显示合同</param>
        [OperationContract]
        void QueryFinancingTransferShowingContract(
            QueryFinancingTransferShowingContractRequest request);

        /// <summary>
        /// 查询TA预订单 询价中的货物
        /// </summary>
        /// <param name="request">查询TA预订单 询价中的货物</param>
        [OperationContract]
        void QueryAccountSaleGoods(QueryAccountSaleGoodsRequest request);

        /// <summary>
        /// 查询交收品种
        /// </summary>
        /// <param name="request">查询交收品种</param>
        [OperationContract]
        void QueryDeliveryVariety(QueryDeliveryVarietyRequest request);

        /// <summary>
        /// 查询交收报盘
        /// </summary>
        /// <param name="request">查询交收报盘</param>
        [OperationContract]
        void QuerySaleApply(QuerySaleApplyRequest request);

        /// <summary>
        /// 查询TA流水明细
        /// </summary>
        /// <param name="request">查询TA流水明细</param>
        [OperationContract]
        void QueryTaDetail(QueryTaDetailRequest request);

        /// <summary>
        /// 查询成交规则配置
        /// </summary>
        [OperationContract]
        void QuerySaleParameterRule(QuerySaleParameterRuleRequest request);

        /// <summary>
        /// 获取投资者报表 - 贷借融通报表
        /// </summary>
        /// <param name="request">获取投资者报表 - 贷借融通报表</param>
        [OperationContract]
        void QueryInvestorRptInfo(QueryInvestorRptInfoRequest request);

        /// <summary>
        /// TA预订单SYSTEM账号校验
        /// </summary>
        /// <param name="request">TA预订单SYSTEM账号校验</param>
        [OperationContract]
        void TokenCheck(TokenCheckRequest request);

        /// <summary>
        /// 交收配对情况
        /// </summary>
        /// <param name="request">交收配对情况</param>
        [OperationContract]
        void QueryDeliveryMatch(QueryDeliveryMatchRequest request);

        /// <summary>
        /// 内盘成交确认 - 战略投资者信息查询
        /// </summary>
        /// <param name="request">内盘成交确认 - 战略投资者信息查询</param>
        [OperationContract]
        void QueryStrategicInvestorInfo(QueryStrategicInvestorInfoRequest request);

        /// <summary>
        /// 撮合队列查询
        /// </summary>
        /// <param name="request">撮合队列查询</param>
        [OperationContract]
        void QueryBidOrderDetail(QueryBidOrderDetailRequest request);

        /// <summary>
        /// 竞价持仓量统计查询
        /// </summary>
        /// <param name="request">竞价持仓量统计查询</param>
        [OperationContract]
        void QueryBidHolderDetailSum(QueryBidHolderDetailSumRequest request);

        /// <summary>
        /// 竞价平仓明细查询
        /// </summary>
        /// <param name="request">竞价平仓明细查询</param>
        [OperationContract]
        void QueryBidCloseDetail(QueryBidCloseDetailRequest request);

        /// <summary>
        /// 竞价持仓明细查询
        /// </summary>
        /// <param name="request">竞价持仓明细查询</param>
        [OperationContract]
        void QueryBidHolderDetail(QueryBidHolderDetailRequest request);

        /// <summary>
        /// 撮合历史队列查询
        /// </summary>
        /// <param name="request">撮合历史队列查询</param>
        [OperationContract]
        void QueryBidOrderDetailLog(QueryBidOrderDetailLogRequest request);

        /// <summary>
        /// 查询交收估价
        /// </summary>
        /// <param name="request">查询交收估价</param>
        [OperationContract]
        void QueryReckonPrice(QueryReckonPriceRequest request);

        /// <summary>
        /// 获取交收权限
        /// </summary>
        /// <param name="request">获取交收权限</param>
        [OperationContract]
        void QueryDeliveryRight(QueryDeliveryRightRequest request);

        /// <summary>
        /// 银行参数配置查询
        /// </summary>
        [OperationContract]
        void QueryInnerBankParamConfig(QueryInnerBankParamConfigRequest request);

        /// <summary>
        /// 通用查询
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        void QueryCommon(QueryCommonRequest request);

        #endregion

        #region 银证管理

        /// <summary>
        /// TA发起获取验签码
        /// </summary>
        [OperationContract]
        void BankGetIdentifyCode(BankGetIdentifyCodeRequest request);

        #endregion


        #region 服务器管理
        #region 管理

        /// <summary> 
        /// 添加服务端操作记录
        /// </summary>
        [OperationContract]
        void AddServerManageLog(AddServerManageLogRequest request);


        /// <summary>
        /// 获取服务参数
        /// </summary>
        [OperationContract]
        void QuerySystemProp(QuerySystemPropRequest request);

        /// <summary>
        /// 查询服务器管理记录查询
        /// </summary>
        [OperationContract]
        void QueryServerManageLog(QueryServerManageLogRequest request);

        #endregion

        #endregion

        #region 基本
        /// <summary>
        /// 会员确认
        /// </summary>
        /// <returns>用户TM</returns>
        [OperationContract(IsOneWay = false)]
        bool Authentication(string token);

        /// <summary>
        /// 验证token
        /// </summary>
        /// <returns>错误信息</returns>
        [OperationContract(IsOneWay = false)]
        Dranovan.BusinessManager.DataContract.CustomException CheckLogin(string token);

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="request">登陆请求</param>
        [OperationContract]
        void Login(LoginRequest request);

        /// <summary>
        /// 用户退出
        /// </summary>
        /// <param name="request">登出请求</param>
        [OperationContract]
        void Logout(LogoutRequest request);

        #endregion
        #region 交易验证已完成

        #region 账户信息
        /// <summary>
        /// 查询子账号信息
        /// </summary>
        /// <param name="request">查询账号请求</param>
        [OperationContract]
        void QueryAccountInfo(QueryAccountInfoRequest request);

        /// <summary>
        /// 查询内盘TA账户信息
        /// </summary>
        /// <param name="request">查询账号请求</param>
        [OperationContract]
        void QueryAccount(AccountRequest request);

        /// <summary>
        /// 查询外盘TA账户信息
        /// </summary>
        /// <param name="request">查询账号请求</param>
        [OperationContract]
        void QueryTaAccount(UserAmountRequest request);


        /// <summary>
        /// 查询外盘TA账户资金流水
        /// </summary>
        /// <param name="request">查询账号请求</param>
        [OperationContract]
        void QueryTaAmountLog(QueryTaAmountLogRequest request);


        /// <summary>
        /// 查询特殊会员信息
        /// </summary>
        /// <param name="request">查询特殊会员请求</param>
        [OperationContract]
        void QuerySpecMem(SpecMemRequest request);

        /// <summary>
        /// 修改账户密码
        /// </summary>
        /// <param name="request">修改账户请求</param>
        [OperationContract]
        void ModifyAccountLoginPwd(ModifyAccountLoginPwdRequest request);

        /// <summary>
        /// 修改账户信息
        /// </summary>
        /// <param name="request">修改账户信息请求</param>
        [OperationContract]
        void ModifyAccountInfo(ModifyAccountInfoRequest request);

        #endregion

        #region 委托订单管理

        /// <summary>
        /// 委托下单
        /// </summary>
        /// <param name="request">下单请求</param>
        [OperationContract]
        void EntrustOrder(EntrustOrderRequest request);

        /// <summary>
        /// 撤销订单
        /// </summary>
        /// <param name="request">撤单请求</param>
        [OperationContract]
        void RevokeOrder(RevokeOrderRequest request);


        /// <summary>
        /// 查询平仓明细
        /// </summary>
        [OperationContract]
        void QueryCloseDetail(CloseDetailRequest request);

        /// <summary>
        /// 查询持仓明细
        /// </summary>
        [OperationContract]
        void QueryHolderDetail(HolderDetailRequest request);

        /// <summary>
        /// 查询订单明细头
        /// </summary>
        [OperationContract]
        void QueryOrderDetail(OrderDetailRequest request);

        /// <summary>
        /// 查询订单明细历史尾表
        /// </summary>
        [OperationContract]
        void QueryOrderDetailLog(OrderDetailLogRequest request);

        #endregion

        #region 交收通知申请管理

        /// <summary>
        /// 查询交收申请通知详细信息
        /// </summary>
        /// <param name="request">查询交收</param>
        [OperationContract]
        void QueryDeliveryDetail(QueryDeliveryDetailRequest request);

        /// <summary>
        /// 订单交收详情
        /// </summary>
        /// <param name="request">订单交收详情</param>
        [OperationContract]
        void QueryGoodsOrderLog(QueryGoodsOrderLogRequest request);

        /// <summary>
        /// 申请交收地址查询
        /// </summary>
        /// <param name="request">申请交收地址查询</param>
        [OperationContract]
        void QueryDeliveryAddr(QueryDeliveryAddrRequest request);

        /// <summary>
        /// 交收地址管理
        /// </summary>
        /// <param name="request">交收地址管理</param>
        [OperationContract]
        void AddDeliveryAddr(AddDeliveryAddrRequest request);

        /// <summary>
        /// 交收地址管理
        /// </summary>
        /// <param name="request">交收地址管理</param>
        [OperationContract]
        void ModifyDeliveryAddr(ModifyDeliveryAddrRequest request);

        /// <summary>
        /// 交收地址管理
        /// </summary>
        /// <param name="request">交收地址管理</param>
        [OperationContract]
        void DeleteDeliveryAddr(DeleteDeliveryAddrRequest request);

        #endregion

        #region 6.3－行情

        /// <summary>
        /// 获取持仓信息
        /// </summary>
        [OperationContract]
        void QueryTradePosition(TradePositionRequest request);

        /// <summary>
        /// 查询账户合计持仓盈亏
        /// </summary>
        [OperationContract]
        void QueryTaOraderFloatPL(TaOraderFloatPLRequest request);

        /// <summary>
        /// 查询交易所参数
        /// </summary>
        [OperationContract]
        void QueryExchParameter(ExchangesRequest request);

        /// <summary>
        /// 查询市场参数
        /// </summary>
        [OperationContract]
        void QueryMarke(MarketRequest request);

        /// <summary>
        /// 查询TA竞价交易配置参数
        /// </summary>
        [OperationContract]
        void QueryBidParameterRule(QueryBidParameterRuleRequest request);

        /// <summary>
        /// 查询TA外盘交易配置参数
        /// </summary>
        [OperationContract]
        void QueryMarketParameterRule(QueryMarketParameterRuleRequest request);
        

        /// <summary>
        /// 查询外盘商品配置
        /// </summary>
        [OperationContract]
        void QueryMarketGoodsArgues(QueryMarketGoodsArguesRequest request);

        /// <summary>
        /// 查询竞价商品配置
        /// </summary>
        [OperationContract]
        void QueryBidGoodsArgues(QueryBidGoodsArguesRequest request);

        #endregion

        #region 出入金

        /// <summary>
        /// 出入金
        /// </summary>
        [OperationContract]
        void OutInMoney(BankOutInMoneyRequest request);

        /// <summary>
        /// 出入金查询（上部分历史）
        /// </summary>
        [OperationContract]
        void QueryBankInOut(BankInOutRequest request);

        /// <summary>
        /// 出入金银行账户查询 (下半部分待处理)
        /// </summary>
        [OperationContract]
        void QueryBankInOutBank(BankInOutRequest request);

        #endregion

        #region 银期会话

        /// <summary>
        /// 银期签到
        /// </summary>
        [OperationContract]
        void BankSign(BankSignRequest request);

        /// <summary>
        /// 银期签退
        /// </summary>
        [OperationContract]
        void BankCancelSign(BankCancelSignRequest request);

        #endregion

        #region 银行监管

        /// <summary>
        /// 查询签约银行机构
        /// </summary>
        [OperationContract]
        void QueryBankCustomerSignBranches(QueryBankCustomerSignBranchesRequest request);

        /// <summary>
        /// 实时查询银行账户余额
        /// </summary>
        [OperationContract]
        void QueryBankAccountBalance(QueryBankAccountBalanceRequest request);

        /// <summary>
        /// 当日出入金更改
        /// </summary>
        [OperationContract]
        void ModifiyBankSignLevel(ModifiyBankSignLevelRequest request);

        #endregion
        #endregion
        #region 客户

        #region 客户银期现

        /// <summary>
        /// 查询当当日签约等级
        /// </summary>
        [OperationContract]
        void QueryBankSignLevel(QueryBankSignLevelRequest request);

        #endregion

        #region 银证管理

        /// <summary>
        /// 查询费率
        /// </summary>
        [OperationContract]
        void QueryBankRate(QueryBankRateRequest request);

        /// <summary>
        /// 查询银行托管账号信息
        /// </summary>
        [OperationContract]
        void QueryBankCustodianInfo(BankCustodianInfoRequest request);

        /// <summary>
        /// 查询签约信息
        /// </summary>
        [OperationContract]
        void QueryBankCustomerSign(BankCustomerSignRequest request);

        /// <summary>
        /// 查询交易单证账号绑定银行账户
        /// </summary>
        [OperationContract]
        void QueryCusBankInfo(CusBankInfoRequest request);

        /// <summary>
        /// 通过银行编号查找简称
        /// </summary>
        [OperationContract]
        void QueryBankInfo(BankInfoRequest request);

        /// <summary>
        /// 查询银行参数配置
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void QueryBankParamConfig(BankParamConfigRequest request);

        /// <summary>
        /// 获取银行列表
        /// </summary>
        [OperationContract(IsOneWay = false)]
        Dranovan.BusinessManager.DataContract.Entity.Bank[] GetBanks();

        /// <summary>
        /// 通过省份查询银行
        /// </summary>
        [OperationContract(IsOneWay = false)]
        BranchBank[] GetBranchBanks(BranchBankRequest branchBankRequest);

        #endregion

        #endregion
        #region 资讯

        /// <summary>
        /// 查询省份
        /// </summary>
        [OperationContract]
        void QueryProvinceInfo(QueryProvinceInfoRequest request);

        /// <summary>
        /// 查询城市
        /// </summary>
        [OperationContract]
        void QueryCityInfo(QueryCityInfoRequest request);

        /// <summary>
        /// 查询所有省份
        /// </summary>
        [OperationContract(IsOneWay = false)]
        Province[] GetProvinces();

        /// <summary>
        /// 查询城市
        /// </summary>
        [OperationContract(IsOneWay = false)]
        CityResponse[] GetCitys(CityRequest request);

        /// <summary>
        /// 查询日统计资讯
        /// </summary>
        [OperationContract]
        void QueryPtSubInc(PtSubIncRequest request);

        /// <summary>
        /// 查询公告
        /// </summary>
        [OperationContract]
        void QueryClientBM(ClientBMRequest request);

        /// <summary>
        /// 修改公告通知状态
        /// </summary>
        [OperationContract]
        void ModifyBulletinNotifyStatus(ModifyBulletinNotifyStatusRequest request);

        /// <summary>
        /// 查询兑换行情实时表
        /// </summary>
        [OperationContract]
        void QueryCurrencyExchange(CurrencyExchangeRequest request);

        #endregion

        #region 风控

        /// <summary>
        /// 查询账户风险率
        /// </summary>
        /// <param name="request">查询账户风险率</param>
        [OperationContract]
        void QueryAccountRiskRate(QueryAccountRiskRateRequest request);


        #region 预警策略

        /// <summary>
        /// 查询账户外盘预警长单
        /// </summary>
        /// <param name="request">查询账户外盘预警长单</param>
        [OperationContract]
        void QueryAccountMarketGoods(QueryAccountMarketGoodsRequest request);

        /// <summary>
        /// 查询账户竞价预警长单
        /// </summary>
        /// <param name="request">查询账户竞价预警长单</param>
        [OperationContract]
        void QueryAccountBidGoods(QueryAccountBidGoodsRequest request);

        /// <summary>
        /// 查询账户TA状态
        /// </summary>
        /// <param name="request">查询账户TA状态</param>
        [OperationContract]
        void QueryAccountMarket(QueryAccountMarketRequest request);

        #endregion

        #endregion

        #region 交收通知

        /// <summary>
        /// 交收申请管理
        /// </summary>
        /// <param name="request">交收申请管理</param>
        [OperationContract]
        void QueryDeliveryApply(QueryDeliveryApplyRequest request);

        /// <summary>
        /// 交收品种签名
        /// </summary>
        /// <param name="request">交收品种签名</param>
        [OperationContract]
        void SignUpdate(SignUpdateRequest request);

        #endregion

        #region 交收已完成的报顾
        /// <summary>
        /// 查询交收与估价参数
        /// </summary>
        [OperationContract]
        void QueryTaAndReckonParameter(QueryTaAndReckonParameterRequest request);

        /// <summary>
        /// 查询最近一个交收估价
        /// </summary>
        [OperationContract]
        void QueryLastReckonPrice(QueryLastReckonPriceRequest request);

        /// <summary>
        /// 查询投资者报表
        /// </summary>
        [OperationContract]
        void QueryInvestorRpt(InvestorRptRequest request);

        /// <summary>
        ///查询我的预警单
        /// </summary>
        [OperationContract]
        Warning[] GetWarnings(string tradeCode);
        /// <summary>
        /// 添加预警策略
        /// </summary>
        [OperationContract]
        WarningResponse AddWarning(Warning warning);
        /// <summary>
        /// 修改预警策略信息
        /// </summary>
        [OperationContract]
        WarningResponse UpdateWarning(Warning warning);
        /// <summary>
        /// 删除预警策略
        /// </summary>
        [OperationContract]
        WarningResponse DeleteWarning(int warningId);
        /// <summary>
        /// 开启或者暂停预警策略
        /// </summary>
        [OperationContract]
        WarningResponse StartOrPauseWarning(int warningId);
        #endregion

        #region 验证银行会员
        /// <summary>
        /// 验证TA与银行
        /// </summary>
        /// <param name="request">银行密码验证请求</param>
        [OperationContract]
        void SignBankPwd(SignBankPwdRequest request);

        /// <summary>
        /// TA发起动态密钥验证请求
        /// </summary>
        /// <param name="request">银行密钥验证请求</param>
        [OperationContract]
        void ApplySecretKey(ApplySecretKeyRequest request);

        /// <summary>
        /// TA增加银行站点信息请求
        /// </summary>
        /// <param name="request">增加银行站点信息请求</param>
        [OperationContract]
        void AddReceiptorInfo(AddReceiptorInfoRequest request);

        /// <summary>
        /// TA删除银行站点信息请求
        /// </summary>
        /// <param name="request">删除银行站点信息请求</param>
        [OperationContract]
        void DeleteReceiptorInfo(DeleteReceiptorInfoRequest request);

        /// <summary>
        /// TA修改银行站点信息请求
        /// </summary>
        /// <param name="request">修改银行站点信息请求</param>
        [OperationContract]
        void ModifyReceiptorInfo(ModifyReceiptorInfoRequest request);
        /// <summary>
        /// TA查询银行站点信息请求
        /// </summary>
        /// <param name="request">查询银行站点信息请求</param>
        [OperationContract]
        void QueryReceiptorInfo(QueryReceiptorInfoRequest request);
        #endregion
        #region 服务仓单

        #region 查询
        /// <summary>
        /// 仓单信息查询
        /// </summary>
        /// <param name="request">仓单信息查询请求</param>
        [OperationContract]
        void QueryGoodsBill(QueryGoodsBillRequest request);
        /// <summary>
        /// 仓单信息统计查询
        /// </summary>
        /// <param name="request">仓单信息统计查询请求</param>
        [OperationContract]
        void QueryGoodsBillCount(QueryGoodsBillCountRequest request);

        #endregion

        #region 日志
        /// <summary>
        /// 入库报单操作日志查询
        /// </summary>
        /// <param name="request">入库报单操作日志查询请求</param>
        [OperationContract]
        void QueryStorageLog(QueryStorageLogRequest request);
        #endregion

        #region 入库
        /// <summary>
        /// 入库申报录入
        /// </summary>
        /// <param name="request">入库申请</param>
        [OperationContract]
        void StorageEntryOrder(StorageEntryOrderRequest request);
        /// <summary>
        /// 入库申报记录查询
        /// </summary>
        /// <param name="request">入库申报记录查询请求</param>
        [OperationContract]
        void QueryDeclareStorage(QueryDeclareStorageRequest request);
        #endregion
        #region 出库
        /// <summary>
        /// 打单地址信息查询
        /// </summary>
        /// <param name="request">打单地址信息查询</param>
        [OperationContract]
        void QueryTakeDelivery(QueryTakeDeliveryRequest request);
        /// <summary>
        /// 出库申报录入
        /// </summary>
        /// <param name="request">申报出库请求</param>
        [OperationContract]
        void StorageTakeOrder(StorageTakeOrderRequest request);
        /// <summary>
        /// 批量提交过户审批
        /// </summary>
        /// <param name="request">批量提交过户审批请求</param>
        [OperationContract]
        void ArrayStorageAttornPermit(ArrayStorageAttornPermitRequest request);

        /// <summary>
        /// 提交过户审批
        /// </summary>
        /// <param name="request">提交过户审批请求</param>
        [OperationContract]
        void StorageAttornPermit(StorageAttornPermitRequest request);

        #endregion
        #endregion
    }
}
