namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   强类型资源类，用于查找本地化字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Zalrilia_Resource {
        
        /// <summary>
        ///   查找类似 转价设置范围不正确 的本地化字符串。
        /// </summary>
        public static string TransferPriceSetRange {
            get {
                return ResourceManager.GetString("TransferPriceSetRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 回购价/转卖价不能为空 的本地化字符串。
        /// </summary>
        public static string TransferPriceShouldInput {
            get {
                return ResourceManager.GetString("TransferPriceShouldInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 关于我们 的本地化字符串。
        /// </summary>
        public static string UI2014_AboutUs {
            get {
                return ResourceManager.GetString("UI2014_AboutUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 注销 的本地化字符串。
        /// </summary>
        public static string UI2014_AccountCancellation {
            get {
                return ResourceManager.GetString("UI2014_AccountCancellation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号已注销不可以开仓！ 的本地化字符串。
        /// </summary>
        public static string UI2014_AccountCancellationNotOpenPosition {
            get {
                return ResourceManager.GetString("UI2014_AccountCancellationNotOpenPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号不能少于3个字符 的本地化字符串。
        /// </summary>
        public static string UI2014_AccountNotLessThan3Characters {
            get {
                return ResourceManager.GetString("UI2014_AccountNotLessThan3Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号不能少于6个字符 的本地化字符串。
        /// </summary>
        public static string UI2014_AccountNotLessThan6Characters {
            get {
                return ResourceManager.GetString("UI2014_AccountNotLessThan6Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您设置的可成交数量为{0}，您只能添加{1}手！ 的本地化字符串。
        /// </summary>
        public static string UI2014_CanOnlyAddCentainAmountFocusGoods {
            get {
                return ResourceManager.GetString("UI2014_CanOnlyAddCentainAmountFocusGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全部可平仓量为零，不可以平仓！ 的本地化字符串。
        /// </summary>
        public static string UI2014_ClosePositionTips {
            get {
                return ResourceManager.GetString("UI2014_ClosePositionTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 配置错误，请联系服务人员 的本地化字符串。
        /// </summary>
        public static string UI2014_ConfigurationError {
            get {
                return ResourceManager.GetString("UI2014_ConfigurationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 警告:连接已关闭,需要重新连接！ 的本地化字符串。
        /// </summary>
        public static string ui2014_Connect_LinkStatus {
            get {
                return ResourceManager.GetString("ui2014_Connect_LinkStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 免责声明 的本地化字符串。
        /// </summary>
        public static string UI2014_DisclaimerClause {
            get {
                return ResourceManager.GetString("UI2014_DisclaimerClause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误消息框 的本地化字符串。
        /// </summary>
        public static string UI2014_ErrorMSG_BoxTitle {
            get {
                return ResourceManager.GetString("UI2014_ErrorMSG_BoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 客户端系统出现错误，错误信息如下： 的本地化字符串。
        /// </summary>
        public static string UI2014_ErrorMSG_SendContent {
            get {
                return ResourceManager.GetString("UI2014_ErrorMSG_SendContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 友情提示:
        /// </summary>
        public static string UI2014_ErrorMSG_Tips {
            get {
                return ResourceManager.GetString("UI2014_ErrorMSG_Tips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出 的本地化字符串。
        /// </summary>
        public static string UI2014_Exit {
            get {
                return ResourceManager.GetString("UI2014_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加载失败 的本地化字符串。
        /// </summary>
        public static string UI2014_FailedToLoad {
            get {
                return ResourceManager.GetString("UI2014_FailedToLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 挂单操作说明（1）选择商品行情进入商品市场； （2）在指定价格输入申报价格； （3）在指定数量输入挂单数量； （4）点击提交按钮。 的本地化字符串。
        /// </summary>
        public static string UI2014_FoucusGoodsSettingTips {
            get {
                return ResourceManager.GetString("UI2014_FoucusGoodsSettingTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您的账户已被冻结，如有问题请及时联系客服！ 的本地化字符串。
        /// </summary>
        public static string UI2014_FrozenAccountNotOpenPosition {
            get {
                return ResourceManager.GetString("UI2014_FrozenAccountNotOpenPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在检测更新，请稍候！ 的本地化字符串。
        /// </summary>
        public static string UI2014_IsCheckingUpdatesPleaseWaiting {
            get {
                return ResourceManager.GetString("UI2014_IsCheckingUpdatesPleaseWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定要退出系统吗？ 的本地化字符串。
        /// </summary>
        public static string UI2014_IsOrNotExit {
            get {
                return ResourceManager.GetString("UI2014_IsOrNotExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账户受限制不可以开仓！ 的本地化字符串。
        /// </summary>
        public static string UI2014_LimitedAccountNotOpenPosition {
            get {
                return ResourceManager.GetString("UI2014_LimitedAccountNotOpenPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统连接状况设置 的本地化字符串。
        /// </summary>
        public static string ui2014_Login_ConnectSet {
            get {
                return ResourceManager.GetString("ui2014_Login_ConnectSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 验证码 的本地化字符串。
        /// </summary>
        public static string ui2014_Login_IdentifyingCode {
            get {
                return ResourceManager.GetString("ui2014_Login_IdentifyingCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 网络类型 的本地化字符串。
        /// </summary>
        public static string ui2014_login_NetworkType {
            get {
                return ResourceManager.GetString("ui2014_login_NetworkType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 刷新验证码 的本地化字符串。
        /// </summary>
        public static string ui2014_Login_RefreshCode {
            get {
                return ResourceManager.GetString("ui2014_Login_RefreshCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 警告: 连接中断,全部为成功状态 的本地化字符串。
        /// </summary>
        public static string UI2014_LoginErrorTips {
            get {
                return ResourceManager.GetString("UI2014_LoginErrorTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 由于您长时未操作，系统自动登出！ 的本地化字符串。
        /// </summary>
        public static string UI2014_LoginTips {
            get {
                return ResourceManager.GetString("UI2014_LoginTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最大化 的本地化字符串。
        /// </summary>
        public static string UI2014_Maximum {
            get {
                return ResourceManager.GetString("UI2014_Maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 官方网站为空，请到配置文件中配置 的本地化字符串。
        /// </summary>
        public static string UI2014_NoOfficialWebsitePleaseConfigurationFile {
            get {
                return ResourceManager.GetString("UI2014_NoOfficialWebsitePleaseConfigurationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂无服务，请联系服务人员 的本地化字符串。
        /// </summary>
        public static string UI2014_NoServicePleaseContactServicStaff {
            get {
                return ResourceManager.GetString("UI2014_NoServicePleaseContactServicStaff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 【可用保证金】或【报价】小于或者等于0，不可以开仓！ 的本地化字符串。
        /// </summary>
        public static string UI2014_OpenPositionTips {
            get {
                return ResourceManager.GetString("UI2014_OpenPositionTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请登录 的本地化字符串。
        /// </summary>
        public static string UI2014_PleaseLogin {
            get {
                return ResourceManager.GetString("UI2014_PleaseLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 向下还原 的本地化字符串。
        /// </summary>
        public static string UI2014_RestoreDown {
            get {
                return ResourceManager.GetString("UI2014_RestoreDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 测试速度。。。 的本地化字符串。
        /// </summary>
        public static string UI2014_TestingSpeed {
            get {
                return ResourceManager.GetString("UI2014_TestingSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 温馨提示 的本地化字符串。
        /// </summary>
        public static string UI2014_Tips {
            get {
                return ResourceManager.GetString("UI2014_Tips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号未激活 的本地化字符串。
        /// </summary>
        public static string UI2014_UnactivatedAccount {
            get {
                return ResourceManager.GetString("UI2014_UnactivatedAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号未激活不可以开仓！ 的本地化字符串。
        /// </summary>
        public static string UI2014_UnactivatedAccountNotOpenPosition {
            get {
                return ResourceManager.GetString("UI2014_UnactivatedAccountNotOpenPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 K线图表 的本地化字符串。
        /// </summary>
        public static string UI2014_Views_KCandleStickCharts {
            get {
                return ResourceManager.GetString("UI2014_Views_KCandleStickCharts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市场列表 的本地化字符串。
        /// </summary>
        public static string UI2014_Views_MarketList {
            get {
                return ResourceManager.GetString("UI2014_Views_MarketList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 行情 的本地化字符串。
        /// </summary>
        public static string UI2014_Views_Quotation {
            get {
                return ResourceManager.GetString("UI2014_Views_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 报价延时 的本地化字符串。
        /// </summary>
        public static string UnderWriting {
            get {
                return ResourceManager.GetString("UnderWriting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 网络名称 的本地化字符串。
        /// </summary>
        public static string Union_Net {
            get {
                return ResourceManager.GetString("Union_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接中断 的本地化字符串。
        /// </summary>
        public static string UnionNetMianLinked {
            get {
                return ResourceManager.GetString("UnionNetMianLinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更新文件下载完成 的本地化字符串。
        /// </summary>
        public static string Update_FileAllFinish {
            get {
                return ResourceManager.GetString("Update_FileAllFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 获取配置文件异常 的本地化字符串。
        /// </summary>
        public static string Update_GetConfigEx {
            get {
                return ResourceManager.GetString("Update_GetConfigEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 获取更新服务文件列表异常 的本地化字符串。
        /// </summary>
        public static string Update_GetServiceFileEx {
            get {
                return ResourceManager.GetString("Update_GetServiceFileEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有新的文件下载 的本地化字符串。
        /// </summary>
        public static string Update_NoNewFileDowm {
            get {
                return ResourceManager.GetString("Update_NoNewFileDowm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在下载更新文件 的本地化字符串。
        /// </summary>
        public static string Update_NowDownFile {
            get {
                return ResourceManager.GetString("Update_NowDownFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 应用自动更新中。。。 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_AppUpdating {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_AppUpdating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易系统更新下载完成！ 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_CompleteDownload {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_CompleteDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在下载更新文件 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_DownloadingFile {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_DownloadingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 获取配置文件异常 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_GetConfigurationFileException {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_GetConfigurationFileException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 获取文件信息的服务器错误 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_GetFileInfoServerError {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_GetFileInfoServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有新的文件下载 的本地化字符串。
        /// </summary>
        public static string UpdateForm_Cs_NoNewFileDownload {
            get {
                return ResourceManager.GetString("UpdateForm_Cs_NoNewFileDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在准备更新文档 的本地化字符串。
        /// </summary>
        public static string UpdateForm_txtB_PrepareDocInfo {
            get {
                return ResourceManager.GetString("UpdateForm_txtB_PrepareDocInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市场有风险，入市须谨慎！ 的本地化字符串。
        /// </summary>
        public static string vail_RiskTip {
            get {
                return ResourceManager.GetString("vail_RiskTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市场有风险，入市须谨慎！ 的本地化字符串。
        /// </summary>
        public static string vail_RiskTip1 {
            get {
                return ResourceManager.GetString("vail_RiskTip1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单转让管理 的本地化字符串。
        /// </summary>
        public static string WarehoseReceiptTransfer_Title {
            get {
                return ResourceManager.GetString("WarehoseReceiptTransfer_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发往仓库 的本地化字符串。
        /// </summary>
        public static string WarehoseReceiptTransfer_txtB_Warehose {
            get {
                return ResourceManager.GetString("WarehoseReceiptTransfer_txtB_Warehose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可委托交收数量大于可交仓单数量 的本地化字符串。
        /// </summary>
        public static string WareHouseReceipt_MoreThanMax {
            get {
                return ResourceManager.GetString("WareHouseReceipt_MoreThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托交收数量必须为整数 的本地化字符串。
        /// </summary>
        public static string WareHouseReceipt_QtyIsDouble {
            get {
                return ResourceManager.GetString("WareHouseReceipt_QtyIsDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托交收数量必须不能为0 的本地化字符串。
        /// </summary>
        public static string WareHouseReceipt_QtyIsMust {
            get {
                return ResourceManager.GetString("WareHouseReceipt_QtyIsMust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托交收数量必须为数字 的本地化字符串。
        /// </summary>
        public static string WareHouseReceipt_QtyIsNotNumber {
            get {
                return ResourceManager.GetString("WareHouseReceipt_QtyIsNotNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让完成 的本地化字符串。
        /// </summary>
        public static string WarehouseReceiptTransfereeModel_Cs_End {
            get {
                return ResourceManager.GetString("WarehouseReceiptTransfereeModel_Cs_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 同意转让 的本地化字符串。
        /// </summary>
        public static string WarehouseReceiptTransfereeModel_Cs_Pass {
            get {
                return ResourceManager.GetString("WarehouseReceiptTransfereeModel_Cs_Pass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 等待接收 的本地化字符串。
        /// </summary>
        public static string WarehouseReceiptTransfereeModel_Cs_Pending {
            get {
                return ResourceManager.GetString("WarehouseReceiptTransfereeModel_Cs_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拒绝转让 的本地化字符串。
        /// </summary>
        public static string WarehouseReceiptTransfereeModel_Cs_Refused {
            get {
                return ResourceManager.GetString("WarehouseReceiptTransfereeModel_Cs_Refused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择闹钟响起时间为整点或者为半点的时间 的本地化字符串。
        /// </summary>
        public static string Warning_AllValid {
            get {
                return ResourceManager.GetString("Warning_AllValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 指定的音乐文件不存在! 的本地化字符串。
        /// </summary>
        public static string Warning_AudioNoExist {
            get {
                return ResourceManager.GetString("Warning_AudioNoExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委买限价低于 的本地化字符串。
        /// </summary>
        public static string Warning_BidLimitClose {
            get {
                return ResourceManager.GetString("Warning_BidLimitClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当委买限价高于 的本地化字符串。
        /// </summary>
        public static string Warning_BidLimitOpen {
            get {
                return ResourceManager.GetString("Warning_BidLimitOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委买市价低于 的本地化字符串。
        /// </summary>
        public static string Warning_BidMarketClose {
            get {
                return ResourceManager.GetString("Warning_BidMarketClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当委买市价高于 的本地化字符串。
        /// </summary>
        public static string Warning_BidMarketOpen {
            get {
                return ResourceManager.GetString("Warning_BidMarketOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 警告结果：当前持仓总浮动盈亏小于等于&lt;WarningValue&gt;元。 的本地化字符串。
        /// </summary>
        public static string Warning_CloseWarning {
            get {
                return ResourceManager.GetString("Warning_CloseWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前权益 的本地化字符串。
        /// </summary>
        public static string Warning_CurrentRightAndInterests {
            get {
                return ResourceManager.GetString("Warning_CurrentRightAndInterests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择闹钟响起日  的本地化字符串。
        /// </summary>
        public static string Warning_FixDayValid {
            get {
                return ResourceManager.GetString("Warning_FixDayValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择闹钟响起时间为整点或者为半点的时间 的本地化字符串。
        /// </summary>
        public static string Warning_FixTimeValid {
            get {
                return ResourceManager.GetString("Warning_FixTimeValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入预警阀值 的本地化字符串。
        /// </summary>
        public static string Warning_InputWarningThreshold {
            get {
                return ResourceManager.GetString("Warning_InputWarningThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您是否确定清除所有预警商品的订单预警记录？ 的本地化字符串。
        /// </summary>
        public static string Warning_IsSureClearAllWarningRecord {
            get {
                return ResourceManager.GetString("Warning_IsSureClearAllWarningRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您是否确定删除所有的预警记录！ 的本地化字符串。
        /// </summary>
        public static string Warning_IsSureDele {
            get {
                return ResourceManager.GetString("Warning_IsSureDele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;BidColse&gt;低于设置平仓阀值&lt;OpenValue&gt;。 的本地化字符串。
        /// </summary>
        public static string Warning_Margin {
            get {
                return ResourceManager.GetString("Warning_Margin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 定时 的本地化字符串。
        /// </summary>
        public static string Warning_MixBillColse {
            get {
                return ResourceManager.GetString("Warning_MixBillColse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改止盈(损) 的本地化字符串。
        /// </summary>
        public static string Warning_ModifyProfitLoss {
            get {
                return ResourceManager.GetString("Warning_ModifyProfitLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购价高于设置预警阀值 的本地化字符串。
        /// </summary>
        public static string Warning_PurchasePrice {
            get {
                return ResourceManager.GetString("Warning_PurchasePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 警告结果：&lt;TName&gt;&lt;GName&gt;的&lt;OpenColse&gt;&lt;BullBear&gt;&lt;OpenPrice&gt; 的本地化字符串。
        /// </summary>
        public static string Warning_QuotationWarning {
            get {
                return ResourceManager.GetString("Warning_QuotationWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前持仓账户总风险 的本地化字符串。
        /// </summary>
        public static string Warning_RiskWarning {
            get {
                return ResourceManager.GetString("Warning_RiskWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买价低于设置预警阀值 的本地化字符串。
        /// </summary>
        public static string Warning_SalePrice {
            get {
                return ResourceManager.GetString("Warning_SalePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择音乐 的本地化字符串。
        /// </summary>
        public static string Warning_SelectAudio {
            get {
                return ResourceManager.GetString("Warning_SelectAudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择提示音乐 的本地化字符串。
        /// </summary>
        public static string Warning_SelectTipMusic {
            get {
                return ResourceManager.GetString("Warning_SelectTipMusic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择预警类型 的本地化字符串。
        /// </summary>
        public static string Warning_SelectWarningType {
            get {
                return ResourceManager.GetString("Warning_SelectWarningType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 音乐文件:|*.mp3;*.mp1;*.mp2;*.wav;*.wma 的本地化字符串。
        /// </summary>
        public static string Warning_SoundFile {
            get {
                return ResourceManager.GetString("Warning_SoundFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警服务已启动 的本地化字符串。
        /// </summary>
        public static string Warning_StartWarning {
            get {
                return ResourceManager.GetString("Warning_StartWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订单预警提示 的本地化字符串。
        /// </summary>
        public static string Warning_Tips {
            get {
                return ResourceManager.GetString("Warning_Tips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警 的本地化字符串。
        /// </summary>
        public static string Warning_Title {
            get {
                return ResourceManager.GetString("Warning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前持仓总浮动盈亏 的本地化字符串。
        /// </summary>
        public static string Warning_TotalFloatingProfitAndLoss {
            get {
                return ResourceManager.GetString("Warning_TotalFloatingProfitAndLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您是否确定清除所有订单预警记录 的本地化字符串。
        /// </summary>
        public static string Warning_WarninClearTips {
            get {
                return ResourceManager.GetString("Warning_WarninClearTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定要删除所选预警么？ 的本地化字符串。
        /// </summary>
        public static string Warning_WarningDeleTip {
            get {
                return ResourceManager.GetString("Warning_WarningDeleTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警信息 的本地化字符串。
        /// </summary>
        public static string Warning_WarningInfo {
            get {
                return ResourceManager.GetString("Warning_WarningInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在提交 的本地化字符串。
        /// </summary>
        public static string WarningDeliveryMarketSubmit {
            get {
                return ResourceManager.GetString("WarningDeliveryMarketSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您的交收数量不足500手，是否确定继续提交申请？ 的本地化字符串。
        /// </summary>
        public static string WarningDeliveryMinQty {
            get {
                return ResourceManager.GetString("WarningDeliveryMinQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您还没有相应的可提仓库！ 的本地化字符串。
        /// </summary>
        public static string WarningDeliveryNoWareHouse {
            get {
                return ResourceManager.GetString("WarningDeliveryNoWareHouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警信息设置 的本地化字符串。
        /// </summary>
        public static string WarningEdit_Title {
            get {
                return ResourceManager.GetString("WarningEdit_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已启动预警服务 的本地化字符串。
        /// </summary>
        public static string WarningOpen {
            get {
                return ResourceManager.GetString("WarningOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否重新启动预警服务 的本地化字符串。
        /// </summary>
        public static string WarningOpenPrompt {
            get {
                return ResourceManager.GetString("WarningOpenPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 低于 的本地化字符串。
        /// </summary>
        public static string WarningServiceAvailableBail {
            get {
                return ResourceManager.GetString("WarningServiceAvailableBail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前权益小于等于&lt;WarningValue&gt;元。 的本地化字符串。
        /// </summary>
        public static string WarningServiceCurrentInterests {
            get {
                return ResourceManager.GetString("WarningServiceCurrentInterests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 高于 的本地化字符串。
        /// </summary>
        public static string WarningServiceDynamicTotalProfit {
            get {
                return ResourceManager.GetString("WarningServiceDynamicTotalProfit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 5分钟 的本地化字符串。
        /// </summary>
        public static string WarningServiceFiveMinutes {
            get {
                return ResourceManager.GetString("WarningServiceFiveMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 大于 的本地化字符串。
        /// </summary>
        public static string WarningServiceRiskValue {
            get {
                return ResourceManager.GetString("WarningServiceRiskValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 小于 的本地化字符串。
        /// </summary>
        public static string WarningServiceRiskValue1 {
            get {
                return ResourceManager.GetString("WarningServiceRiskValue1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1分钟 的本地化字符串。
        /// </summary>
        public static string WarningServiceSixtySeconds {
            get {
                return ResourceManager.GetString("WarningServiceSixtySeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 10秒钟 的本地化字符串。
        /// </summary>
        public static string WarningServiceTenSeconds {
            get {
                return ResourceManager.GetString("WarningServiceTenSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 30秒钟 的本地化字符串。
        /// </summary>
        public static string WarningServiceThirtySeconds {
            get {
                return ResourceManager.GetString("WarningServiceThirtySeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 优惠券开仓 的本地化字符串。
        /// </summary>
        public static string WeipanCouponOpen {
            get {
                return ResourceManager.GetString("WeipanCouponOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市价平仓 的本地化字符串。
        /// </summary>
        public static string WeipanMarketClose {
            get {
                return ResourceManager.GetString("WeipanMarketClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市价开仓 的本地化字符串。
        /// </summary>
        public static string WeipanMarketOpen {
            get {
                return ResourceManager.GetString("WeipanMarketOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合单平仓 的本地化字符串。
        /// </summary>
        public static string WeipanMixClose {
            get {
                return ResourceManager.GetString("WeipanMixClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   获取一个值，该值指示是否加载了资源视图。
        /// </summary>
        public static bool ResourceLoaded {
            get {
                return _resourceLoaded;
            }
        }
        
        static bool _resourceLoaded = false;
        
        /// <summary>
        ///   加载资源视图
        /// </summary>
        /// <param name="manager">资源视图</param>
        public static void Resource(global::System.Resources.ResourceManager manager) {
            resourceMan = manager;
            _resourceLoaded = true;
        }
    }
}
