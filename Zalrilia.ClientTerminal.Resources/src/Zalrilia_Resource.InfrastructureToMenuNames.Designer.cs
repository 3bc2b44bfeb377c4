namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Zalrilia_Resource {
        
        /// <summary>
        ///   查找类似 联系客服 的本地化字符串。
        /// </summary>
        public static string Infrastructure_NoMaiketLink_ContactAdmin {
            get {
                return ResourceManager.GetString("Infrastructure_NoMaiketLink_ContactAdmin", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无 的本地化字符串。
        /// </summary>
        public static string Infrastructure_NoPending {
            get {
                return ResourceManager.GetString("Infrastructure_NoPending", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开头寸 的本地化字符串。
        /// </summary>
        public static string Infrastructure_OpenPosition {
            get {
                return ResourceManager.GetString("Infrastructure_OpenPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 通过 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Pass {
            get {
                return ResourceManager.GetString("Infrastructure_Pass", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 挂起 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Pending {
            get {
                return ResourceManager.GetString("Infrastructure_Pending", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 处理中 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Processing {
            get {
                return ResourceManager.GetString("Infrastructure_Processing", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 拒绝 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Refuse {
            get {
                return ResourceManager.GetString("Infrastructure_Refuse", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 补仓 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Repurchase {
            get {
                return ResourceManager.GetString("Infrastructure_Repurchase", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 风险提示 的本地化字符串。
        /// </summary>
        public static string Infrastructure_RiskWarning {
            get {
                return ResourceManager.GetString("Infrastructure_RiskWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 人民币外汇 的本地化字符串。
        /// </summary>
        public static string Infrastructure_RmbForex {
            get {
                return ResourceManager.GetString("Infrastructure_RmbForex", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 卖 的本地化字符串。
        /// </summary>
        public static string Infrastructure_sell {
            get {
                return ResourceManager.GetString("Infrastructure_sell", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 结算 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Settlement {
            get {
                return ResourceManager.GetString("Infrastructure_Settlement", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 结算异常 的本地化字符串。
        /// </summary>
        public static string Infrastructure_SettlementException {
            get {
                return ResourceManager.GetString("Infrastructure_SettlementException", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 小板 的本地化字符串。
        /// </summary>
        public static string Infrastructure_SmallPlates {
            get {
                return ResourceManager.GetString("Infrastructure_SmallPlates", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 声音与窗口提示设置 的本地化字符串。
        /// </summary>
        public static string Infrastructure_SoundAndWindowTips {
            get {
                return ResourceManager.GetString("Infrastructure_SoundAndWindowTips", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 声音提示 的本地化字符串。
        /// </summary>
        public static string Infrastructure_soundTips {
            get {
                return ResourceManager.GetString("Infrastructure_soundTips", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 股票期货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_StockFutures {
            get {
                return ResourceManager.GetString("Infrastructure_StockFutures", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 股指期货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_StockIndexFutures {
            get {
                return ResourceManager.GetString("Infrastructure_StockIndexFutures", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 股票期权 的本地化字符串。
        /// </summary>
        public static string Infrastructure_StockOptions {
            get {
                return ResourceManager.GetString("Infrastructure_StockOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Success {
            get {
                return ResourceManager.GetString("Infrastructure_Success", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 深证创业板 的本地化字符串。
        /// </summary>
        public static string Infrastructure_SzseGem {
            get {
                return ResourceManager.GetString("Infrastructure_SzseGem", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 客户总盈亏 的本地化字符串。
        /// </summary>
        public static string Infrastructure_TotalFloatingProfitAndLoss {
            get {
                return ResourceManager.GetString("Infrastructure_TotalFloatingProfitAndLoss", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易失败，请重新交易 的本地化字符串。
        /// </summary>
        public static string Infrastructure_TradingFailurePleaseTryAgain {
            get {
                return ResourceManager.GetString("Infrastructure_TradingFailurePleaseTryAgain", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 国债期货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Treasury {
            get {
                return ResourceManager.GetString("Infrastructure_Treasury", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户登录 的本地化字符串。
        /// </summary>
        public static string Infrastructure_UerLogin {
            get {
                return ResourceManager.GetString("Infrastructure_UerLogin", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户登出 的本地化字符串。
        /// </summary>
        public static string Infrastructure_UerLogout {
            get {
                return ResourceManager.GetString("Infrastructure_UerLogout", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未知代码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_UnknowCode {
            get {
                return ResourceManager.GetString("Infrastructure_UnknowCode", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未知错误代码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_UnknowErrorCode {
            get {
                return ResourceManager.GetString("Infrastructure_UnknowErrorCode", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 等待交收 的本地化字符串。
        /// </summary>
        public static string Infrastructure_WaitingForDelivery {
            get {
                return ResourceManager.GetString("Infrastructure_WaitingForDelivery", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 等待接单 的本地化字符串。
        /// </summary>
        public static string Infrastructure_WaitingForReceive {
            get {
                return ResourceManager.GetString("Infrastructure_WaitingForReceive", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 窗口提示 的本地化字符串。
        /// </summary>
        public static string Infrastructure_WindowTips {
            get {
                return ResourceManager.GetString("Infrastructure_WindowTips", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 出金申请 的本地化字符串。
        /// </summary>
        public static string Infrastructure_WithdrawRequest {
            get {
                return ResourceManager.GetString("Infrastructure_WithdrawRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 是 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Yes {
            get {
                return ResourceManager.GetString("Infrastructure_Yes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内转入 的本地化字符串。
        /// </summary>
        public static string InnerTransferIn {
            get {
                return ResourceManager.GetString("InnerTransferIn", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内转出 的本地化字符串。
        /// </summary>
        public static string InnerTransferOut {
            get {
                return ResourceManager.GetString("InnerTransferOut", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 是否激活窗口锁 的本地化字符串。
        /// </summary>
        public static string InputTradePassWordView_ActiveWindowLock {
            get {
                return ResourceManager.GetString("InputTradePassWordView_ActiveWindowLock", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定 的本地化字符串。
        /// </summary>
        public static string InputTradePassWordView_Confirm {
            get {
                return ResourceManager.GetString("InputTradePassWordView_Confirm", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入交易密码 的本地化字符串。
        /// </summary>
        public static string InputTradePassWordView_InputTradePassword {
            get {
                return ResourceManager.GetString("InputTradePassWordView_InputTradePassword", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 重置 的本地化字符串。
        /// </summary>
        public static string InputTradePassWordView_Reset {
            get {
                return ResourceManager.GetString("InputTradePassWordView_Reset", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 利息调整 的本地化字符串。
        /// </summary>
        public static string InterestAdjust {
            get {
                return ResourceManager.GetString("InterestAdjust", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 利率(%) 的本地化字符串。
        /// </summary>
        public static string InterestRate {
            get {
                return ResourceManager.GetString("InterestRate", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 申报编号列表 的本地化字符串。
        /// </summary>
        public static string IntermediateBinDeclaration_Title {
            get {
                return ResourceManager.GetString("IntermediateBinDeclaration_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 投诉建议 的本地化字符串。
        /// </summary>
        public static string InvesteLogList_Title {
            get {
                return ResourceManager.GetString("InvesteLogList_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 部分成交 的本地化字符串。
        /// </summary>
        public static string LimitOrder_PartialCompleted {
            get {
                return ResourceManager.GetString("LimitOrder_PartialCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未成交 的本地化字符串。
        /// </summary>
        public static string LimitOrder_UnCompleted {
            get {
                return ResourceManager.GetString("LimitOrder_UnCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 第三方服务 的本地化字符串。
        /// </summary>
        public static string Link_Other_Service {
            get {
                return ResourceManager.GetString("Link_Other_Service", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未知 的本地化字符串。
        /// </summary>
        public static string Link_Unknow {
            get {
                return ResourceManager.GetString("Link_Unknow", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易服务器连接状态 的本地化字符串。
        /// </summary>
        public static string LinkState_Title {
            get {
                return ResourceManager.GetString("LinkState_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务器未连接,可能的原因是： 的本地化字符串。
        /// </summary>
        public static string LinkTip1 {
            get {
                return ResourceManager.GetString("LinkTip1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务器连接提示 的本地化字符串。
        /// </summary>
        public static string LinkTip2 {
            get {
                return ResourceManager.GetString("LinkTip2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 1)网络异常，建议检查本地的网络连接情况并排查防火墙的设置； 的本地化字符串。
        /// </summary>
        public static string LinkTip3 {
            get {
                return ResourceManager.GetString("LinkTip3", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上市状态:{0} 的本地化字符串。
        /// </summary>
        public static string Listing {
            get {
                return ResourceManager.GetString("Listing", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录信息 的本地化字符串。
        /// </summary>
        public static string Login_Message {
            get {
                return ResourceManager.GetString("Login_Message", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户登录 的本地化字符串。
        /// </summary>
        public static string Login_Title {
            get {
                return ResourceManager.GetString("Login_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入验证码 的本地化字符串。
        /// </summary>
        public static string LoginViewModel_Cs_EnterVerificationCode {
            get {
                return ResourceManager.GetString("LoginViewModel_Cs_EnterVerificationCode", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查询类型 的本地化字符串。
        /// </summary>
        public static string LoginViewModel_Cs_SearchType {
            get {
                return ResourceManager.GetString("LoginViewModel_Cs_SearchType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 验证码错误 的本地化字符串。
        /// </summary>
        public static string LoginViewModel_Cs_VerificationCodeError {
            get {
                return ResourceManager.GetString("LoginViewModel_Cs_VerificationCodeError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 行名 的本地化字符串。
        /// </summary>
        public static string LoginViewModel_NewResourceChecked {
            get {
                return ResourceManager.GetString("LoginViewModel_NewResourceChecked", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 多于最大开仓量 的本地化字符串。
        /// </summary>
        public static string Lot_Open_DownOfMaxOpenLot {
            get {
                return ResourceManager.GetString("Lot_Open_DownOfMaxOpenLot", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开仓量 的本地化字符串。
        /// </summary>
        public static string Lot_Open_Lot {
            get {
                return ResourceManager.GetString("Lot_Open_Lot", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 少于最小开仓量 的本地化字符串。
        /// </summary>
        public static string Lot_Open_UpOfMinOpenLot {
            get {
                return ResourceManager.GetString("Lot_Open_UpOfMinOpenLot", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 平仓量大于最小单位 的本地化字符串。
        /// </summary>
        public static string Lot_Vailed_CloseLotBigMinLot {
            get {
                return ResourceManager.GetString("Lot_Vailed_CloseLotBigMinLot", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 平仓超过数量 的本地化字符串。
        /// </summary>
        public static string Lot_Vailed_CloseLotLessHoldLot {
            get {
                return ResourceManager.GetString("Lot_Vailed_CloseLotLessHoldLot", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 必须为零倍数 的本地化字符串。
        /// </summary>
        public static string Lot_Vailed_MustUpOfZero {
            get {
                return ResourceManager.GetString("Lot_Vailed_MustUpOfZero", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 主备账号均未连接,请检查输入账号和密码以及核实联系方式 的本地化字符串。
        /// </summary>
        public static string MainAndSpareNotLinkedPleaseChecked {
            get {
                return ResourceManager.GetString("MainAndSpareNotLinkedPleaseChecked", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 主账号未连接，已成功切换至备用服务器。 您当前的访问地址为：http://{0}:{1} 的本地化字符串。
        /// </summary>
        public static string MainIsNotLinkedNowIsSpare {
            get {
                return ResourceManager.GetString("MainIsNotLinkedNowIsSpare", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 主账号未连接,请检查输入账号和密码以及核实联系方式 的本地化字符串。
        /// </summary>
        public static string MainNotLinkedPleaseChecked {
            get {
                return ResourceManager.GetString("MainNotLinkedPleaseChecked", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未加载文件，请点击【查询】按钮 的本地化字符串。
        /// </summary>
        public static string MainWindow_txtB_PrepareDocInfo {
            get {
                return ResourceManager.GetString("MainWindow_txtB_PrepareDocInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 或者 的本地化字符串。
        /// </summary>
        public static string MakeMarketOpen_Run_Or {
            get {
                return ResourceManager.GetString("MakeMarketOpen_Run_Or", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 买办下单 的本地化字符串。
        /// </summary>
        public static string Mall {
            get {
                return ResourceManager.GetString("Mall", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 你还没有发单权限 的本地化字符串。
        /// </summary>
        public static string Market_AllownPubs {
            get {
                return ResourceManager.GetString("Market_AllownPubs", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 卖出 的本地化字符串。
        /// </summary>
        public static string Market_Open_Ask {
            get {
                return ResourceManager.GetString("Market_Open_Ask", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 买入 的本地化字符串。
        /// </summary>
        public static string Market_Open_bid {
            get {
                return ResourceManager.GetString("Market_Open_bid", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 限价单撤 的本地化字符串。
        /// </summary>
        public static string MarketLimitCancel {
            get {
                return ResourceManager.GetString("MarketLimitCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市价单平 的本地化字符串。
        /// </summary>
        public static string MarketLimitClose {
            get {
                return ResourceManager.GetString("MarketLimitClose", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 限价单下 的本地化字符串。
        /// </summary>
        public static string MarketLimitMixCancel {
            get {
                return ResourceManager.GetString("MarketLimitMixCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 限价单开 的本地化字符串。
        /// </summary>
        public static string MarketLimitMixClose {
            get {
                return ResourceManager.GetString("MarketLimitMixClose", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市价单开 的本地化字符串。
        /// </summary>
        public static string MarketLimitMixOpen {
            get {
                return ResourceManager.GetString("MarketLimitMixOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 限价单开 的本地化字符串。
        /// </summary>
        public static string MarketLimitOpen {
            get {
                return ResourceManager.GetString("MarketLimitOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市价单撤 的本地化字符串。
        /// </summary>
        public static string MarketMarketCancel {
            get {
                return ResourceManager.GetString("MarketMarketCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市价单平 的本地化字符串。
        /// </summary>
        public static string MarketMarketClose {
            get {
                return ResourceManager.GetString("MarketMarketClose", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市价单开 的本地化字符串。
        /// </summary>
        public static string MarketMarketOpen {
            get {
                return ResourceManager.GetString("MarketMarketOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 您还没有查询用户编号权限 的本地化字符串。
        /// </summary>
        public static string MemberOpen_QuetySpecMember {
            get {
                return ResourceManager.GetString("MemberOpen_QuetySpecMember", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 追加保证金 的本地化字符串。
        /// </summary>
        public static string MemberTradeServiceCallbackAppendBail {
            get {
                return ResourceManager.GetString("MemberTradeServiceCallbackAppendBail", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 强平级别 的本地化字符串。
        /// </summary>
        public static string MemberTradeServiceCallbackLiquidationLevel {
            get {
                return ResourceManager.GetString("MemberTradeServiceCallbackLiquidationLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无危险 的本地化字符串。
        /// </summary>
        public static string MemberTradeServiceCallbackNoRisk {
            get {
                return ResourceManager.GetString("MemberTradeServiceCallbackNoRisk", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 恢复正常 的本地化字符串。
        /// </summary>
        public static string MemberTradeServiceCallbackRecoverNormal {
            get {
                return ResourceManager.GetString("MemberTradeServiceCallbackRecoverNormal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 警告级别 的本地化字符串。
        /// </summary>
        public static string MemberTradeServiceCallbackWarningLevel {
            get {
                return ResourceManager.GetString("MemberTradeServiceCallbackWarningLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会员平仓 的本地化字符串。
        /// </summary>
        public static string MemberTransforClose {
            get {
                return ResourceManager.GetString("MemberTransforClose", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会员开仓 的本地化字符串。
        /// </summary>
        public static string MemberTransforOpen {
            get {
                return ResourceManager.GetString("MemberTransforOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分析 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysis {
            get {
                return ResourceManager.GetString("MenuNamesAnalysis", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 商品对比 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysis_ComparisonGoodes {
            get {
                return ResourceManager.GetString("MenuNamesAnalysis_ComparisonGoodes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 多周期同屏 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysis_MultiCycles {
            get {
                return ResourceManager.GetString("MenuNamesAnalysis_MultiCycles", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 多商品同屏 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysis_MultiGoodses {
            get {
                return ResourceManager.GetString("MenuNamesAnalysis_MultiGoodses", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 K线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCandlestick {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCandlestick", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 图表 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisChart {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisChart", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 周期 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 10分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_10M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_10M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 120分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_120M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_120M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 15分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_15M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_15M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 180分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_180M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_180M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 1小时 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_1H {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_1H", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 1分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_1M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_1M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 240分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_240M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_240M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 30分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_30M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_30M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 3分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_3M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_3M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 4小时 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_4H {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_4H", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 5分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_5M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_5M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 60分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_60M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_60M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 90分钟 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_90M {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_90M", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 自定义 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Custom {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Custom", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 日线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Day {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Day", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 月线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Month {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Month", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 季线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Quart {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Quart", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分时 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_TimeSharing {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_TimeSharing", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 周线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Week {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Week", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 年线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisCycle_Year {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisCycle_Year", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 资讯 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisF10 {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisF10", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 技术指标 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 BIAS的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_BIAS {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_BIAS", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布林线 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_BOLL {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_BOLL", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 CCI的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_CCI {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_CCI", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 DMI的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_DMI {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_DMI", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 KDJ的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_KDJ {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_KDJ", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MA的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_MA {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_MA", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MA4的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_MA4 {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_MA4", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MACD的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_MACD {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_MACD", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MTM的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_MTM {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_MTM", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 OBV的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_OBV {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_OBV", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 PSY的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_PSY {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_PSY", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 RSI的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_RSI {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_RSI", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 量能的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_VOL {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_VOL", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 WR的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisIndicator_WR {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisIndicator_WR", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Tick图 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisTik {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisTik", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Tick明细 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisTikDetails {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisTikDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分时图 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisTimeSharing {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisTimeSharing", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 明细终端 的本地化字符串。
        /// </summary>
        public static string MenuNamesAnalysisTradeDetail {
            get {
                return ResourceManager.GetString("MenuNamesAnalysisTradeDetail", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 返回上一页 的本地化字符串。
        /// </summary>
        public static string MenuNamesBack {
            get {
                return ResourceManager.GetString("MenuNamesBack", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 走势图 的本地化字符串。
        /// </summary>
        public static string MenuNamesCandelstick {
            get {
                return ResourceManager.GetString("MenuNamesCandelstick", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 资讯 的本地化字符串。
        /// </summary>
        public static string MenuNamesData {
            get {
                return ResourceManager.GetString("MenuNamesData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 财务信息 的本地化字符串。
        /// </summary>
        public static string MenuNamesDataFinance {
            get {
                return ResourceManager.GetString("MenuNamesDataFinance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 行情主要数据 的本地化字符串。
        /// </summary>
        public static string MenuNamesDataSingle {
            get {
                return ResourceManager.GetString("MenuNamesDataSingle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 市场总数据 的本地化字符串。
        /// </summary>
        public static string MenuNamesDataSummary {
            get {
                return ResourceManager.GetString("MenuNamesDataSummary", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除指标 的本地化字符串。
        /// </summary>
        public static string MenuNamesDeleteIndicator {
            get {
                return ResourceManager.GetString("MenuNamesDeleteIndicator", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 转交收申请 的本地化字符串。
        /// </summary>
        public static string MenuNamesDeliveryApply {
            get {
                return ResourceManager.GetString("MenuNamesDeliveryApply", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帮助 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelp {
            get {
                return ResourceManager.GetString("MenuNamesHelp", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关于我们 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelpAboutUs {
            get {
                return ResourceManager.GetString("MenuNamesHelpAboutUs", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 免责条款 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelpEscapeClause {
            get {
                return ResourceManager.GetString("MenuNamesHelpEscapeClause", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 官方网站 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelpOfficalWeb {
            get {
                return ResourceManager.GetString("MenuNamesHelpOfficalWeb", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线客服 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelpOnlineCS {
            get {
                return ResourceManager.GetString("MenuNamesHelpOnlineCS", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作指南 的本地化字符串。
        /// </summary>
        public static string MenuNamesHelpUserGuide {
            get {
                return ResourceManager.GetString("MenuNamesHelpUserGuide", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 初始页 的本地化字符串。
        /// </summary>
        public static string MenuNamesHome {
            get {
                return ResourceManager.GetString("MenuNamesHome", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 横向 的本地化字符串。
        /// </summary>
        public static string MenuNamesHorizontal {
            get {
                return ResourceManager.GetString("MenuNamesHorizontal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布局 的本地化字符串。
        /// </summary>
        public static string MenuNamesLayout {
            get {
                return ResourceManager.GetString("MenuNamesLayout", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上市 的本地化字符串。
        /// </summary>
        public static string MenuNamesListing {
            get {
                return ResourceManager.GetString("MenuNamesListing", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加载更多 的本地化字符串。
        /// </summary>
        public static string MenuNamesLoadMoreData {
            get {
                return ResourceManager.GetString("MenuNamesLoadMoreData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会员交易登录 的本地化字符串。
        /// </summary>
        public static string MenuNamesMemberTradingLogin {
            get {
                return ResourceManager.GetString("MenuNamesMemberTradingLogin", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 新闻 的本地化字符串。
        /// </summary>
        public static string MenuNamesNews {
            get {
                return ResourceManager.GetString("MenuNamesNews", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 新闻资讯 的本地化字符串。
        /// </summary>
        public static string MenuNamesNewsInformation {
            get {
                return ResourceManager.GetString("MenuNamesNewsInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 撤 的本地化字符串。
        /// </summary>
        public static string MenuNamesOrderCancel {
            get {
                return ResourceManager.GetString("MenuNamesOrderCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 平 的本地化字符串。
        /// </summary>
        public static string MenuNamesOrderClose {
            get {
                return ResourceManager.GetString("MenuNamesOrderClose", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开 的本地化字符串。
        /// </summary>
        public static string MenuNamesOrderOpen {
            get {
                return ResourceManager.GetString("MenuNamesOrderOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 买办下单 的本地化字符串。
        /// </summary>
        public static string MenuNamesPlaceOrder {
            get {
                return ResourceManager.GetString("MenuNamesPlaceOrder", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易记录查询 的本地化字符串。
        /// </summary>
        public static string MenuNamesQueryTradeLog {
            get {
                return ResourceManager.GetString("MenuNamesQueryTradeLog", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 实时行情 的本地化字符串。
        /// </summary>
        public static string MenuNamesQuotation {
            get {
                return ResourceManager.GetString("MenuNamesQuotation", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 收藏 的本地化字符串。
        /// </summary>
        public static string MenuNamesQuotationFavorite {
            get {
                return ResourceManager.GetString("MenuNamesQuotationFavorite", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 行情 的本地化字符串。
        /// </summary>
        public static string MenuNamesQuote {
            get {
                return ResourceManager.GetString("MenuNamesQuote", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 报价单 的本地化字符串。
        /// </summary>
        public static string MenuNamesQuoteCard {
            get {
                return ResourceManager.GetString("MenuNamesQuoteCard", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 即时图片 的本地化字符串。
        /// </summary>
        public static string MenuNamesRealTimeImage {
            get {
                return ResourceManager.GetString("MenuNamesRealTimeImage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 刷新 的本地化字符串。
        /// </summary>
        public static string MenuNamesRefresh {
            get {
                return ResourceManager.GetString("MenuNamesRefresh", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 提交报告 的本地化字符串。
        /// </summary>
        public static string MenuNamesReportQuery {
            get {
                return ResourceManager.GetString("MenuNamesReportQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystem {
            get {
                return ResourceManager.GetString("MenuNamesSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 修改密码 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemChangePassword {
            get {
                return ResourceManager.GetString("MenuNamesSystemChangePassword", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 冷酷黑 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemCoolBlack {
            get {
                return ResourceManager.GetString("MenuNamesSystemCoolBlack", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 暗红 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemDarkRed {
            get {
                return ResourceManager.GetString("MenuNamesSystemDarkRed", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 退出系统 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemLogout {
            get {
                return ResourceManager.GetString("MenuNamesSystemLogout", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统通告 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemNotice {
            get {
                return ResourceManager.GetString("MenuNamesSystemNotice", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemPrint {
            get {
                return ResourceManager.GetString("MenuNamesSystemPrint", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 重连服务器 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemReconnect {
            get {
                return ResourceManager.GetString("MenuNamesSystemReconnect", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 天蓝 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemSkyBlue {
            get {
                return ResourceManager.GetString("MenuNamesSystemSkyBlue", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 风格 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemThemes {
            get {
                return ResourceManager.GetString("MenuNamesSystemThemes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 检查更新 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemUpdate {
            get {
                return ResourceManager.GetString("MenuNamesSystemUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 夜色白 的本地化字符串。
        /// </summary>
        public static string MenuNamesSystemWhite {
            get {
                return ResourceManager.GetString("MenuNamesSystemWhite", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分时图片 的本地化字符串。
        /// </summary>
        public static string MenuNamesTimeSharingImage {
            get {
                return ResourceManager.GetString("MenuNamesTimeSharingImage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工具 的本地化字符串。
        /// </summary>
        public static string MenuNamesTools {
            get {
                return ResourceManager.GetString("MenuNamesTools", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 周期设置 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsCycleSetting {
            get {
                return ResourceManager.GetString("MenuNamesToolsCycleSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 绘图工具 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsDrawingTool {
            get {
                return ResourceManager.GetString("MenuNamesToolsDrawingTool", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 公式管理 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsFormulaManager {
            get {
                return ResourceManager.GetString("MenuNamesToolsFormulaManager", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 自选股管理 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsSelectedManager {
            get {
                return ResourceManager.GetString("MenuNamesToolsSelectedManager", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 状态栏 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsStatusbar {
            get {
                return ResourceManager.GetString("MenuNamesToolsStatusbar", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工具栏 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsToolbar {
            get {
                return ResourceManager.GetString("MenuNamesToolsToolbar", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 报警管理 的本地化字符串。
        /// </summary>
        public static string MenuNamesToolsWarning {
            get {
                return ResourceManager.GetString("MenuNamesToolsWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易 的本地化字符串。
        /// </summary>
        public static string MenuNamesTrading {
            get {
                return ResourceManager.GetString("MenuNamesTrading", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 银行签约 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingBankSign {
            get {
                return ResourceManager.GetString("MenuNamesTradingBankSign", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 修改密码 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingChangePassword {
            get {
                return ResourceManager.GetString("MenuNamesTradingChangePassword", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易日志 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingLog {
            get {
                return ResourceManager.GetString("MenuNamesTradingLog", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录交易 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingLogin {
            get {
                return ResourceManager.GetString("MenuNamesTradingLogin", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 退出交易 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingLogout {
            get {
                return ResourceManager.GetString("MenuNamesTradingLogout", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 出入金申请 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingOutInApply {
            get {
                return ResourceManager.GetString("MenuNamesTradingOutInApply", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 出入金状态查询 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingOutInQuery {
            get {
                return ResourceManager.GetString("MenuNamesTradingOutInQuery", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 交易报表 的本地化字符串。
        /// </summary>
        public static string MenuNamesTradingReport {
            get {
                return ResourceManager.GetString("MenuNamesTradingReport", resourceCulture);
            }
        }
    }
}
