namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Zalrilia_Resource {
        
        /// <summary>
        ///   查找类似 更新日志 的本地化字符串。
        /// </summary>
        public static string Content_UpdateLog {
            get {
                return ResourceManager.GetString("Content_UpdateLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平均涨跌 的本地化字符串。
        /// </summary>
        public static string Content_UpsDowns {
            get {
                return ResourceManager.GetString("Content_UpsDowns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 占用保证金 的本地化字符串。
        /// </summary>
        public static string Content_UsedMargin {
            get {
                return ResourceManager.GetString("Content_UsedMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用者 的本地化字符串。
        /// </summary>
        public static string Content_User {
            get {
                return ResourceManager.GetString("Content_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 双重验证码 的本地化字符串。
        /// </summary>
        public static string Content_VerificationPwd {
            get {
                return ResourceManager.GetString("Content_VerificationPwd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量 的本地化字符串。
        /// </summary>
        public static string Content_Volume {
            get {
                return ResourceManager.GetString("Content_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收仓库 的本地化字符串。
        /// </summary>
        public static string Content_Warehouse {
            get {
                return ResourceManager.GetString("Content_Warehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库代码 的本地化字符串。
        /// </summary>
        public static string Content_WarehouseCode {
            get {
                return ResourceManager.GetString("Content_WarehouseCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 型号 的本地化字符串。
        /// </summary>
        public static string Content_WarehouseModels {
            get {
                return ResourceManager.GetString("Content_WarehouseModels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称 的本地化字符串。
        /// </summary>
        public static string Content_WarehouseName {
            get {
                return ResourceManager.GetString("Content_WarehouseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库费用 的本地化字符串。
        /// </summary>
        public static string Content_WarehousingFee {
            get {
                return ResourceManager.GetString("Content_WarehousingFee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 触发条件 的本地化字符串。
        /// </summary>
        public static string Content_WarningCondition {
            get {
                return ResourceManager.GetString("Content_WarningCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警有效 的本地化字符串。
        /// </summary>
        public static string Content_warningIsValid {
            get {
                return ResourceManager.GetString("Content_warningIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警项 的本地化字符串。
        /// </summary>
        public static string Content_WarningItem {
            get {
                return ResourceManager.GetString("Content_WarningItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警项目 的本地化字符串。
        /// </summary>
        public static string Content_WarningItems {
            get {
                return ResourceManager.GetString("Content_WarningItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警设置 的本地化字符串。
        /// </summary>
        public static string Content_WarningSet {
            get {
                return ResourceManager.GetString("Content_WarningSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警音 的本地化字符串。
        /// </summary>
        public static string Content_WarningSound {
            get {
                return ResourceManager.GetString("Content_WarningSound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警时间 的本地化字符串。
        /// </summary>
        public static string Content_WarningTime {
            get {
                return ResourceManager.GetString("Content_WarningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警类型 的本地化字符串。
        /// </summary>
        public static string Content_WarningType {
            get {
                return ResourceManager.GetString("Content_WarningType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警值 的本地化字符串。
        /// </summary>
        public static string Content_WarningValue {
            get {
                return ResourceManager.GetString("Content_WarningValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警方式 的本地化字符串。
        /// </summary>
        public static string Content_WarningWay {
            get {
                return ResourceManager.GetString("Content_WarningWay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预警窗口 的本地化字符串。
        /// </summary>
        public static string Content_WarningWindow {
            get {
                return ResourceManager.GetString("Content_WarningWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 周 的本地化字符串。
        /// </summary>
        public static string Content_Week {
            get {
                return ResourceManager.GetString("Content_Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示% 的本地化字符串。
        /// </summary>
        public static string Content_WeiBiDisplay {
            get {
                return ResourceManager.GetString("Content_WeiBiDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示差 的本地化字符串。
        /// </summary>
        public static string Content_WeiChaDisplay {
            get {
                return ResourceManager.GetString("Content_WeiChaDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 赢-手续费 的本地化字符串。
        /// </summary>
        public static string Content_WinCharge {
            get {
                return ResourceManager.GetString("Content_WinCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 赢-资金 的本地化字符串。
        /// </summary>
        public static string Content_WinMoney {
            get {
                return ResourceManager.GetString("Content_WinMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 赢-数量 的本地化字符串。
        /// </summary>
        public static string Content_WinNums {
            get {
                return ResourceManager.GetString("Content_WinNums", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 赢-成交价 的本地化字符串。
        /// </summary>
        public static string Content_WinTailNo {
            get {
                return ResourceManager.GetString("Content_WinTailNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 昨日收益 的本地化字符串。
        /// </summary>
        public static string Content_YesterdayIncome {
            get {
                return ResourceManager.GetString("Content_YesterdayIncome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 邮政编码 的本地化字符串。
        /// </summary>
        public static string Content_ZipCode {
            get {
                return ResourceManager.GetString("Content_ZipCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加入预警 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesAddToAlert {
            get {
                return ResourceManager.GetString("ContextMenuNamesAddToAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加入自选 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesAddToMySelected {
            get {
                return ResourceManager.GetString("ContextMenuNamesAddToMySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 到底部 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesBottom {
            get {
                return ResourceManager.GetString("ContextMenuNamesBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消对比 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesCancelComparison {
            get {
                return ResourceManager.GetString("ContextMenuNamesCancelComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消订单 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesCancelOrder {
            get {
                return ResourceManager.GetString("ContextMenuNamesCancelOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 切换商品 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesChangeGoods {
            get {
                return ResourceManager.GetString("ContextMenuNamesChangeGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 清除主图指标 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesClearMainIndicator {
            get {
                return ResourceManager.GetString("ContextMenuNamesClearMainIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对比商品 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesComparisonGoods {
            get {
                return ResourceManager.GetString("ContextMenuNamesComparisonGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据转出 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesDataExport {
            get {
                return ResourceManager.GetString("ContextMenuNamesDataExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 画图工具 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesDrawingTool {
            get {
                return ResourceManager.GetString("ContextMenuNamesDrawingTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编辑列头 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesEditDataGridHeader {
            get {
                return ResourceManager.GetString("ContextMenuNamesEditDataGridHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编辑 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesEditIndicator {
            get {
                return ResourceManager.GetString("ContextMenuNamesEditIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 货源资讯 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesGoodsNews {
            get {
                return ResourceManager.GetString("ContextMenuNamesGoodsNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 隐藏 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesHidden {
            get {
                return ResourceManager.GetString("ContextMenuNamesHidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 到左边 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesLeft {
            get {
                return ResourceManager.GetString("ContextMenuNamesLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 限价平仓 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesLimitClose {
            get {
                return ResourceManager.GetString("ContextMenuNamesLimitClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 限价平仓 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesLimitCloseOrder {
            get {
                return ResourceManager.GetString("ContextMenuNamesLimitCloseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 限价开仓 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesLimitOpen {
            get {
                return ResourceManager.GetString("ContextMenuNamesLimitOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市价平仓 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesMarketClose {
            get {
                return ResourceManager.GetString("ContextMenuNamesMarketClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市价开仓 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesMarketOpen {
            get {
                return ResourceManager.GetString("ContextMenuNamesMarketOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打开分析行情 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesOpenAnaysisChart {
            get {
                return ResourceManager.GetString("ContextMenuNamesOpenAnaysisChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 快捷委托 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesQuickOrder {
            get {
                return ResourceManager.GetString("ContextMenuNamesQuickOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 实时资讯 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesRealTimeNews {
            get {
                return ResourceManager.GetString("ContextMenuNamesRealTimeNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除自选 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesRemoveFromMySelected {
            get {
                return ResourceManager.GetString("ContextMenuNamesRemoveFromMySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 到右边 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesRight {
            get {
                return ResourceManager.GetString("ContextMenuNamesRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择指标 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesSelectIndicator {
            get {
                return ResourceManager.GetString("ContextMenuNamesSelectIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置分类菜单 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesSetCategoryMenu {
            get {
                return ResourceManager.GetString("ContextMenuNamesSetCategoryMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示盘口 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesShowHandicap {
            get {
                return ResourceManager.GetString("ContextMenuNamesShowHandicap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 切换周期 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesSwitchCycle {
            get {
                return ResourceManager.GetString("ContextMenuNamesSwitchCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 到顶部 的本地化字符串。
        /// </summary>
        public static string ContextMenuNamesTop {
            get {
                return ResourceManager.GetString("ContextMenuNamesTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交货信息 的本地化字符串。
        /// </summary>
        public static string Contnet_DeliveryInformations {
            get {
                return ResourceManager.GetString("Contnet_DeliveryInformations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约来源 的本地化字符串。
        /// </summary>
        public static string ContractSouce {
            get {
                return ResourceManager.GetString("ContractSouce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买入 的本地化字符串。
        /// </summary>
        public static string ContSourceBuy {
            get {
                return ResourceManager.GetString("ContSourceBuy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 法转 的本地化字符串。
        /// </summary>
        public static string ContSourceTransfer {
            get {
                return ResourceManager.GetString("ContSourceTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量(吨) 的本地化字符串。
        /// </summary>
        public static string CoolBackCloseWindow_tbk1_Num {
            get {
                return ResourceManager.GetString("CoolBackCloseWindow_tbk1_Num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成交价(元/吨) 的本地化字符串。
        /// </summary>
        public static string CoolBackCloseWindow_tbk1_Price {
            get {
                return ResourceManager.GetString("CoolBackCloseWindow_tbk1_Price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 返回码 的本地化字符串。
        /// </summary>
        public static string CustomException_Code {
            get {
                return ResourceManager.GetString("CustomException_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未知(需培训) 的本地化字符串。
        /// </summary>
        public static string CustomException_UnknowCode {
            get {
                return ResourceManager.GetString("CustomException_UnknowCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入场 的本地化字符串。
        /// </summary>
        public static string Data_Open {
            get {
                return ResourceManager.GetString("Data_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 非交易会员会员资金帐号 的本地化字符串。
        /// </summary>
        public static string DataAdapter_BrokerMemberAccount {
            get {
                return ResourceManager.GetString("DataAdapter_BrokerMemberAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销 的本地化字符串。
        /// </summary>
        public static string DataAdapter_Cancel {
            get {
                return ResourceManager.GetString("DataAdapter_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 关闭 的本地化字符串。
        /// </summary>
        public static string DataAdapter_Close {
            get {
                return ResourceManager.GetString("DataAdapter_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易所管理用资金帐号 的本地化字符串。
        /// </summary>
        public static string DataAdapter_ExchangeAdminiAccount {
            get {
                return ResourceManager.GetString("DataAdapter_ExchangeAdminiAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 冻结 的本地化字符串。
        /// </summary>
        public static string DataAdapter_Freeze {
            get {
                return ResourceManager.GetString("DataAdapter_Freeze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资者交易用资金帐号 的本地化字符串。
        /// </summary>
        public static string DataAdapter_InvestorTradeAccount {
            get {
                return ResourceManager.GetString("DataAdapter_InvestorTradeAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易会员管理用自有资金 的本地化字符串。
        /// </summary>
        public static string DataAdapter_MemberAdminiAccount {
            get {
                return ResourceManager.GetString("DataAdapter_MemberAdminiAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会员自有资金帐号(交易) 的本地化字符串。
        /// </summary>
        public static string DataAdapter_MemberBrokerAccount {
            get {
                return ResourceManager.GetString("DataAdapter_MemberBrokerAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会员交易用资金帐号 的本地化字符串。
        /// </summary>
        public static string DataAdapter_MemberTradeAccount {
            get {
                return ResourceManager.GetString("DataAdapter_MemberTradeAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未激活 的本地化字符串。
        /// </summary>
        public static string DataAdapter_NoActivated {
            get {
                return ResourceManager.GetString("DataAdapter_NoActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正常 的本地化字符串。
        /// </summary>
        public static string DataAdapter_Normal {
            get {
                return ResourceManager.GetString("DataAdapter_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 开仓 的本地化字符串。
        /// </summary>
        public static string DataAdapter_Open {
            get {
                return ResourceManager.GetString("DataAdapter_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 专项会员资金帐号 的本地化字符串。
        /// </summary>
        public static string DataAdapter_SpecialMemberAccount {
            get {
                return ResourceManager.GetString("DataAdapter_SpecialMemberAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 #FF0000FF 的本地化字符串。
        /// </summary>
        public static string DataGridStyle_AdditionalFontColor {
            get {
                return ResourceManager.GetString("DataGridStyle_AdditionalFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 #FFFFFFFF 的本地化字符串。
        /// </summary>
        public static string DataGridStyle_LiquidationFontColor {
            get {
                return ResourceManager.GetString("DataGridStyle_LiquidationFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 #FFFF00FF 的本地化字符串。
        /// </summary>
        public static string DataGridStyle_PromptFontColor {
            get {
                return ResourceManager.GetString("DataGridStyle_PromptFontColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申报仓库：
        /// </summary>
        public static string DeclareConfirm_Message {
            get {
                return ResourceManager.GetString("DeclareConfirm_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请确认信息
        /// </summary>
        public static string DeclareConfirm_Title {
            get {
                return ResourceManager.GetString("DeclareConfirm_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 填写申报预约信息
        /// </summary>
        public static string DeclareStorageAppointmentView_Title {
            get {
                return ResourceManager.GetString("DeclareStorageAppointmentView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新增或修改成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_AddrSuccessIsUsed {
            get {
                return ResourceManager.GetString("Delivery_AddrSuccessIsUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全部 的本地化字符串。
        /// </summary>
        public static string Delivery_All {
            get {
                return ResourceManager.GetString("Delivery_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请信息提交中..... 的本地化字符串。
        /// </summary>
        public static string Delivery_ApplyInfoSubmit {
            get {
                return ResourceManager.GetString("Delivery_ApplyInfoSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请预警 的本地化字符串。
        /// </summary>
        public static string Delivery_ApplyWarningTitle {
            get {
                return ResourceManager.GetString("Delivery_ApplyWarningTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求 的本地化字符串。
        /// </summary>
        public static string Delivery_Ask {
            get {
                return ResourceManager.GetString("Delivery_Ask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 开始时间应小于截止时间 的本地化字符串。
        /// </summary>
        public static string Delivery_BeginTimeShouldLessEndTime {
            get {
                return ResourceManager.GetString("Delivery_BeginTimeShouldLessEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出价 的本地化字符串。
        /// </summary>
        public static string Delivery_Bid {
            get {
                return ResourceManager.GetString("Delivery_Bid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交货预约订单列表 的本地化字符串。
        /// </summary>
        public static string Delivery_Bids {
            get {
                return ResourceManager.GetString("Delivery_Bids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买入 的本地化字符串。
        /// </summary>
        public static string Delivery_BuyIn {
            get {
                return ResourceManager.GetString("Delivery_BuyIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您确需取消此交货预约订单？ 的本地化字符串。
        /// </summary>
        public static string Delivery_CancelOrderTips {
            get {
                return ResourceManager.GetString("Delivery_CancelOrderTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_CancelSuccess {
            get {
                return ResourceManager.GetString("Delivery_CancelSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交货数量请输入正确 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseCorrectDeclareNum {
            get {
                return ResourceManager.GetString("Delivery_ChooseCorrectDeclareNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择希望申请的持仓商品 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseDeliveryApplyGoods {
            get {
                return ResourceManager.GetString("Delivery_ChooseDeliveryApplyGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要操作的持仓! 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseDeliveryGoods {
            get {
                return ResourceManager.GetString("Delivery_ChooseDeliveryGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收数量不能大于持仓量 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseDiliveryGoods_LessNumDilivery {
            get {
                return ResourceManager.GetString("Delivery_ChooseDiliveryGoods_LessNumDilivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请数量不能大于可用量 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseDiliveryGoods_UnuseNumPosi {
            get {
                return ResourceManager.GetString("Delivery_ChooseDiliveryGoods_UnuseNumPosi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收数量应小于或等于可用量! 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseDiliveryNumGreatZreo_LessThanNumPosi {
            get {
                return ResourceManager.GetString("Delivery_ChooseDiliveryNumGreatZreo_LessThanNumPosi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择货源类别！ 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseGoodsClass {
            get {
                return ResourceManager.GetString("Delivery_ChooseGoodsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择申报方向！ 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseGoodsDeclareDriction {
            get {
                return ResourceManager.GetString("Delivery_ChooseGoodsDeclareDriction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择出货品种！ 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseGoodsName {
            get {
                return ResourceManager.GetString("Delivery_ChooseGoodsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择库存货物 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseLibGoods {
            get {
                return ResourceManager.GetString("Delivery_ChooseLibGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存货物出货品种不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseLibGoodsName {
            get {
                return ResourceManager.GetString("Delivery_ChooseLibGoodsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预约库存交收选择库存货物名称不能为空! 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseLibName {
            get {
                return ResourceManager.GetString("Delivery_ChooseLibName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择对应交货持仓! 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseNumOfPosition {
            get {
                return ResourceManager.GetString("Delivery_ChooseNumOfPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收货地址不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseReceiverAddr {
            get {
                return ResourceManager.GetString("Delivery_ChooseReceiverAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 法转时收方交易账号不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseShouRangTraderAccount {
            get {
                return ResourceManager.GetString("Delivery_ChooseShouRangTraderAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预约入库时间不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseStorgeDate {
            get {
                return ResourceManager.GetString("Delivery_ChooseStorgeDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提货货物名称不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseTakeGoods {
            get {
                return ResourceManager.GetString("Delivery_ChooseTakeGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择提货货物库 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseTakeGoodsLib {
            get {
                return ResourceManager.GetString("Delivery_ChooseTakeGoodsLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 相关提货人信息必须全部录入，请完善 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseTakerGoodsInfo {
            get {
                return ResourceManager.GetString("Delivery_ChooseTakerGoodsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预约提货时间不能早于当前时间 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseTakerGoodsTimeGreatNow {
            get {
                return ResourceManager.GetString("Delivery_ChooseTakerGoodsTimeGreatNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择提货仓库 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseTakeWareHouse {
            get {
                return ResourceManager.GetString("Delivery_ChooseTakeWareHouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择仓单处理方式 的本地化字符串。
        /// </summary>
        public static string Delivery_ChooseWarehouseOrderType {
            get {
                return ResourceManager.GetString("Delivery_ChooseWarehouseOrderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认 的本地化字符串。
        /// </summary>
        public static string Delivery_Confirm {
            get {
                return ResourceManager.GetString("Delivery_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_confirmSuccess {
            get {
                return ResourceManager.GetString("Delivery_confirmSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申报预约操作成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_DeclareSuccess {
            get {
                return ResourceManager.GetString("Delivery_DeclareSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_DeleAddrSuccess {
            get {
                return ResourceManager.GetString("Delivery_DeleAddrSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收申请操作成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryApplySuccess {
            get {
                return ResourceManager.GetString("Delivery_DeliveryApplySuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本交易所仅提供标准化仓单交收服务，交收申请经交易所合规审核后，将按照交易所的相关规则执行，不受委托期限限制。如有疑问请联系交易所。 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryApplyTips {
            get {
                return ResourceManager.GetString("Delivery_DeliveryApplyTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收方向 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryDrection {
            get {
                return ResourceManager.GetString("Delivery_DeliveryDrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收货物 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryGoods {
            get {
                return ResourceManager.GetString("Delivery_DeliveryGoods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择货物种类! 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryNoGoodsClass {
            get {
                return ResourceManager.GetString("Delivery_DeliveryNoGoodsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择交易方式! 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryNoTradeType {
            get {
                return ResourceManager.GetString("Delivery_DeliveryNoTradeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库提货可提单量应大于或等于最低提单量! 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryQtyMoreThanMinQty {
            get {
                return ResourceManager.GetString("Delivery_DeliveryQtyMoreThanMinQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您选择的是标准仓单交收方式，交收数量必须为一笔或多笔完整的可用标准仓单,不可拆分交收；如您有疑问请联系相关工作人员。 的本地化字符串。
        /// </summary>
        public static string Delivery_DeliveryTips {
            get {
                return ResourceManager.GetString("Delivery_DeliveryTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您下在品种允许手工交收 的本地化字符串。
        /// </summary>
        public static string Delivery_EnableManualDelivery {
            get {
                return ResourceManager.GetString("Delivery_EnableManualDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 截止时间应大于开始时间 的本地化字符串。
        /// </summary>
        public static string Delivery_EndTimeGreatThanBeginTime {
            get {
                return ResourceManager.GetString("Delivery_EndTimeGreatThanBeginTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库申请数量为正整数 的本地化字符串。
        /// </summary>
        public static string Delivery_EnterStorageNotDouble {
            get {
                return ResourceManager.GetString("Delivery_EnterStorageNotDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库申请数量应大于0 的本地化字符串。
        /// </summary>
        public static string Delivery_EnterStorageNumber {
            get {
                return ResourceManager.GetString("Delivery_EnterStorageNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库申请数量不可为 0 的本地化字符串。
        /// </summary>
        public static string Delivery_EnterStorageNumberIsEmpty {
            get {
                return ResourceManager.GetString("Delivery_EnterStorageNumberIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库申请数量应小于或等于可入库量! 的本地化字符串。
        /// </summary>
        public static string Delivery_EnterStorageNumberMoreThanMax {
            get {
                return ResourceManager.GetString("Delivery_EnterStorageNumberMoreThanMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误 的本地化字符串。
        /// </summary>
        public static string Delivery_ErrorTips {
            get {
                return ResourceManager.GetString("Delivery_ErrorTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单注册预约数必须为 1 的倍数 的本地化字符串。
        /// </summary>
        public static string Delivery_GoodsBespeakNumber {
            get {
                return ResourceManager.GetString("Delivery_GoodsBespeakNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单注册预约数不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_GoodsBespeakNumberIsNull {
            get {
                return ResourceManager.GetString("Delivery_GoodsBespeakNumberIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 法转时收方资金账号必须是数字 的本地化字符串。
        /// </summary>
        public static string Delivery_InputCorrectTransferLoan {
            get {
                return ResourceManager.GetString("Delivery_InputCorrectTransferLoan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交货数量请输入数字 的本地化字符串。
        /// </summary>
        public static string Delivery_InputCorrectTransferNum {
            get {
                return ResourceManager.GetString("Delivery_InputCorrectTransferNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收价格请输入数字 的本地化字符串。
        /// </summary>
        public static string Delivery_InputCorrectTransferprice {
            get {
                return ResourceManager.GetString("Delivery_InputCorrectTransferprice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请完整填写仓库提货手机号 的本地化字符串。
        /// </summary>
        public static string Delivery_InputGoodPhoneNumber {
            get {
                return ResourceManager.GetString("Delivery_InputGoodPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入手机号 的本地化字符串。
        /// </summary>
        public static string Delivery_InputPhoneNum {
            get {
                return ResourceManager.GetString("Delivery_InputPhoneNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入收货地址 的本地化字符串。
        /// </summary>
        public static string Delivery_InputReceiveAddr {
            get {
                return ResourceManager.GetString("Delivery_InputReceiveAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入收货人 的本地化字符串。
        /// </summary>
        public static string Delivery_InputReceiver {
            get {
                return ResourceManager.GetString("Delivery_InputReceiver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库申请数量输入数字 的本地化字符串。
        /// </summary>
        public static string Delivery_InputStorageIsNumber {
            get {
                return ResourceManager.GetString("Delivery_InputStorageIsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入提货人姓名 的本地化字符串。
        /// </summary>
        public static string Delivery_InputTaker {
            get {
                return ResourceManager.GetString("Delivery_InputTaker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入提货人证件号 的本地化字符串。
        /// </summary>
        public static string Delivery_InputTakerCertificatesCode {
            get {
                return ResourceManager.GetString("Delivery_InputTakerCertificatesCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 在库量 的本地化字符串。
        /// </summary>
        public static string Delivery_InRoomQty {
            get {
                return ResourceManager.GetString("Delivery_InRoomQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定要撤销该库存预约吗？ 的本地化字符串。
        /// </summary>
        public static string Delivery_IsOrNotCancelAppiontmentToLibAppion {
            get {
                return ResourceManager.GetString("Delivery_IsOrNotCancelAppiontmentToLibAppion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认操作？ 的本地化字符串。
        /// </summary>
        public static string Delivery_IsOrNotConfirmWarehouseOrder {
            get {
                return ResourceManager.GetString("Delivery_IsOrNotConfirmWarehouseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定不再使用改收货地址吗？ 的本地化字符串。
        /// </summary>
        public static string Delivery_IsOrNotDele {
            get {
                return ResourceManager.GetString("Delivery_IsOrNotDele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定拒绝操作？ 的本地化字符串。
        /// </summary>
        public static string Delivery_IsOrNotRefuseWarehouseOrder {
            get {
                return ResourceManager.GetString("Delivery_IsOrNotRefuseWarehouseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 挂牌 的本地化字符串。
        /// </summary>
        public static string Delivery_Market {
            get {
                return ResourceManager.GetString("Delivery_Market", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_ModifyAddrSuccess {
            get {
                return ResourceManager.GetString("Delivery_ModifyAddrSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改收货地址 的本地化字符串。
        /// </summary>
        public static string Delivery_ModifyReceiveAddr {
            get {
                return ResourceManager.GetString("Delivery_ModifyReceiveAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 修改成功 的本地化字符串。
        /// </summary>
        public static string Delivery_ModifySuccess {
            get {
                return ResourceManager.GetString("Delivery_ModifySuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新增成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_NewIncreaAddrSuccess {
            get {
                return ResourceManager.GetString("Delivery_NewIncreaAddrSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新增必须在3个以内 的本地化字符串。
        /// </summary>
        public static string Delivery_NewIncreAddr_Incre3Addr {
            get {
                return ResourceManager.GetString("Delivery_NewIncreAddr_Incre3Addr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新增成功 的本地化字符串。
        /// </summary>
        public static string Delivery_NewIncreSuccess {
            get {
                return ResourceManager.GetString("Delivery_NewIncreSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该持仓不能申请 的本地化字符串。
        /// </summary>
        public static string Delivery_NotCanApply {
            get {
                return ResourceManager.GetString("Delivery_NotCanApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量 的本地化字符串。
        /// </summary>
        public static string Delivery_Num {
            get {
                return ResourceManager.GetString("Delivery_Num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仅限于增删收货地址 的本地化字符串。
        /// </summary>
        public static string Delivery_OnlyAddRecriveAddr {
            get {
                return ResourceManager.GetString("Delivery_OnlyAddRecriveAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 换租车辆数量应大于 0! 的本地化字符串。
        /// </summary>
        public static string Delivery_PrechangevolumeIsZero {
            get {
                return ResourceManager.GetString("Delivery_PrechangevolumeIsZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在查询收货地址信息,请等待 的本地化字符串。
        /// </summary>
        public static string Delivery_QueryingReceiveAddr_Wait {
            get {
                return ResourceManager.GetString("Delivery_QueryingReceiveAddr_Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收货地址长度不符合规范 的本地化字符串。
        /// </summary>
        public static string Delivery_ReceiverAddrLenOuter {
            get {
                return ResourceManager.GetString("Delivery_ReceiverAddrLenOuter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收货人长度不符合规范 的本地化字符串。
        /// </summary>
        public static string Delivery_ReceiverLengthOuter {
            get {
                return ResourceManager.GetString("Delivery_ReceiverLengthOuter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 如果尚未查询到您需要的收货地址，请添加新地址。 的本地化字符串。
        /// </summary>
        public static string Delivery_RecriveAddrTips {
            get {
                return ResourceManager.GetString("Delivery_RecriveAddrTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拒绝交割成功 的本地化字符串。
        /// </summary>
        public static string Delivery_RefuseSuccess {
            get {
                return ResourceManager.GetString("Delivery_RefuseSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存成功！ 的本地化字符串。
        /// </summary>
        public static string Delivery_SaveSuccess {
            get {
                return ResourceManager.GetString("Delivery_SaveSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 卖出 的本地化字符串。
        /// </summary>
        public static string Delivery_SellOut {
            get {
                return ResourceManager.GetString("Delivery_SellOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单转让 的本地化字符串。
        /// </summary>
        public static string Delivery_StorageAttorn {
            get {
                return ResourceManager.GetString("Delivery_StorageAttorn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库 的本地化字符串。
        /// </summary>
        public static string Delivery_StorageEntry {
            get {
                return ResourceManager.GetString("Delivery_StorageEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单注册 的本地化字符串。
        /// </summary>
        public static string Delivery_StorageRegist {
            get {
                return ResourceManager.GetString("Delivery_StorageRegist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出库 的本地化字符串。
        /// </summary>
        public static string Delivery_StorageWithdraw {
            get {
                return ResourceManager.GetString("Delivery_StorageWithdraw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预约入库时间不能早于当前时间! 的本地化字符串。
        /// </summary>
        public static string Delivery_StorgeDateNotBigThanNow {
            get {
                return ResourceManager.GetString("Delivery_StorgeDateNotBigThanNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在提交删除地址请稍等..... 的本地化字符串。
        /// </summary>
        public static string Delivery_SubmitingDeleInfo_Waiting {
            get {
                return ResourceManager.GetString("Delivery_SubmitingDeleInfo_Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收信息正在提交，请等待..... 的本地化字符串。
        /// </summary>
        public static string Delivery_SubmitingDeliveryInfo_wait {
            get {
                return ResourceManager.GetString("Delivery_SubmitingDeliveryInfo_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在保存请稍等..... 的本地化字符串。
        /// </summary>
        public static string Delivery_SubmitingSaveInfo_Waiting {
            get {
                return ResourceManager.GetString("Delivery_SubmitingSaveInfo_Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提货 的本地化字符串。
        /// </summary>
        public static string Delivery_Take {
            get {
                return ResourceManager.GetString("Delivery_Take", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 货物个数应小于等于可提货量 的本地化字符串。
        /// </summary>
        public static string Delivery_TakeGoodsNumberMax {
            get {
                return ResourceManager.GetString("Delivery_TakeGoodsNumberMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 货物个数应为正整数 的本地化字符串。
        /// </summary>
        public static string Delivery_TakeGoodsNumberNotDouble {
            get {
                return ResourceManager.GetString("Delivery_TakeGoodsNumberNotDouble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提货数量应小于或等于可提货量! 的本地化字符串。
        /// </summary>
        public static string Delivery_TakeGoodsNumGreatZreo_LessThanNumPosi {
            get {
                return ResourceManager.GetString("Delivery_TakeGoodsNumGreatZreo_LessThanNumPosi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作成功,请加入购物车付款！ 的本地化字符串。
        /// </summary>
        public static string Delivery_TakeGoodsPointmentSuccess {
            get {
                return ResourceManager.GetString("Delivery_TakeGoodsPointmentSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提示 的本地化字符串。
        /// </summary>
        public static string Delivery_Tips {
            get {
                return ResourceManager.GetString("Delivery_Tips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转入库量应大于0 的本地化字符串。
        /// </summary>
        public static string Delivery_ToLibGreaterZero {
            get {
                return ResourceManager.GetString("Delivery_ToLibGreaterZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 法转 的本地化字符串。
        /// </summary>
        public static string Delivery_Transfer {
            get {
                return ResourceManager.GetString("Delivery_Transfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无限制 的本地化字符串。
        /// </summary>
        public static string Delivery_Unlimit {
            get {
                return ResourceManager.GetString("Delivery_Unlimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 注册成功,并已绑定活期卡 的本地化字符串。
        /// </summary>
        public static string Delivery_UpdateTips {
            get {
                return ResourceManager.GetString("Delivery_UpdateTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买入 的本地化字符串。
        /// </summary>
        public static string Delivery_Views_Buyin {
            get {
                return ResourceManager.GetString("Delivery_Views_Buyin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择后续处理方式 的本地化字符串。
        /// </summary>
        public static string Delivery_Views_FollowWith {
            get {
                return ResourceManager.GetString("Delivery_Views_FollowWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能为空 的本地化字符串。
        /// </summary>
        public static string Delivery_Views_mustBeFill {
            get {
                return ResourceManager.GetString("Delivery_Views_mustBeFill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓单转让申请 的本地化字符串。
        /// </summary>
        public static string Delivery_Views_TransBillAppl {
            get {
                return ResourceManager.GetString("Delivery_Views_TransBillAppl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交收 的本地化字符串。
        /// </summary>
        public static string Delivery2 {
            get {
                return ResourceManager.GetString("Delivery2", resourceCulture);
            }
        }
    }
}
