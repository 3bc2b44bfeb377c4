namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    public partial class Zalrilia_Resource {
        
        public static string Text_PhoneNumber {
            get {
                return ResourceManager.GetString("Text_PhoneNumber", resourceCulture);
            }
        }
        
        public static string Text_Port {
            get {
                return ResourceManager.GetString("Text_Port", resourceCulture);
            }
        }
        
        public static string Text_PostalCode {
            get {
                return ResourceManager.GetString("Text_PostalCode", resourceCulture);
            }
        }
        
        public static string Text_Prompt {
            get {
                return ResourceManager.GetString("Text_Prompt", resourceCulture);
            }
        }
        
        public static string Text_Province {
            get {
                return ResourceManager.GetString("Text_Province", resourceCulture);
            }
        }
        
        public static string Text_Quantifiable {
            get {
                return ResourceManager.GetString("Text_Quantifiable", resourceCulture);
            }
        }
        
        public static string Text_ReceiptAddress {
            get {
                return ResourceManager.GetString("Text_ReceiptAddress", resourceCulture);
            }
        }
        
        public static string Text_ReceiptPerson {
            get {
                return ResourceManager.GetString("Text_ReceiptPerson", resourceCulture);
            }
        }
        
        public static string Text_ReleascDates {
            get {
                return ResourceManager.GetString("Text_ReleascDates", resourceCulture);
            }
        }
        
        public static string Text_ReserveTime {
            get {
                return ResourceManager.GetString("Text_ReserveTime", resourceCulture);
            }
        }
        
        public static string Text_RiskLevel {
            get {
                return ResourceManager.GetString("Text_RiskLevel", resourceCulture);
            }
        }
        
        public static string Text_ServerName {
            get {
                return ResourceManager.GetString("Text_ServerName", resourceCulture);
            }
        }
        
        public static string Text_SetRiskRate {
            get {
                return ResourceManager.GetString("Text_SetRiskRate", resourceCulture);
            }
        }
        
        public static string Text_StorageAuthorizedStatus {
            get {
                return ResourceManager.GetString("Text_StorageAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Text_StorageDate {
            get {
                return ResourceManager.GetString("Text_StorageDate", resourceCulture);
            }
        }
        
        public static string Text_StorageGoodsBreedName {
            get {
                return ResourceManager.GetString("Text_StorageGoodsBreedName", resourceCulture);
            }
        }
        
        public static string Text_StorageGoodsName {
            get {
                return ResourceManager.GetString("Text_StorageGoodsName", resourceCulture);
            }
        }
        
        public static string Text_StorageNumber {
            get {
                return ResourceManager.GetString("Text_StorageNumber", resourceCulture);
            }
        }
        
        public static string Text_StorageType {
            get {
                return ResourceManager.GetString("Text_StorageType", resourceCulture);
            }
        }
        
        public static string Text_StorageTypeName {
            get {
                return ResourceManager.GetString("Text_StorageTypeName", resourceCulture);
            }
        }
        
        public static string Text_StrCardType {
            get {
                return ResourceManager.GetString("Text_StrCardType", resourceCulture);
            }
        }
        
        public static string Text_StrStatus {
            get {
                return ResourceManager.GetString("Text_StrStatus", resourceCulture);
            }
        }
        
        public static string Text_Telphone {
            get {
                return ResourceManager.GetString("Text_Telphone", resourceCulture);
            }
        }
        
        public static string Text_Theme {
            get {
                return ResourceManager.GetString("Text_Theme", resourceCulture);
            }
        }
        
        public static string Text_TipInformation {
            get {
                return ResourceManager.GetString("Text_TipInformation", resourceCulture);
            }
        }
        
        public static string Text_Title {
            get {
                return ResourceManager.GetString("Text_Title", resourceCulture);
            }
        }
        
        public static string Text_TouchTime {
            get {
                return ResourceManager.GetString("Text_TouchTime", resourceCulture);
            }
        }
        
        public static string Text_TouchValue {
            get {
                return ResourceManager.GetString("Text_TouchValue", resourceCulture);
            }
        }
        
        public static string Text_TradeAccount {
            get {
                return ResourceManager.GetString("Text_TradeAccount", resourceCulture);
            }
        }
        
        public static string Text_TradeAccount1 {
            get {
                return ResourceManager.GetString("Text_TradeAccount1", resourceCulture);
            }
        }
        
        public static string Text_TradeQty {
            get {
                return ResourceManager.GetString("Text_TradeQty", resourceCulture);
            }
        }
        
        public static string Text_TradersAccount {
            get {
                return ResourceManager.GetString("Text_TradersAccount", resourceCulture);
            }
        }
        
        public static string Text_TransfereeAccountName {
            get {
                return ResourceManager.GetString("Text_TransfereeAccountName", resourceCulture);
            }
        }
        
        public static string Text_TransfereeAccountUserName {
            get {
                return ResourceManager.GetString("Text_TransfereeAccountUserName", resourceCulture);
            }
        }
        
        public static string Text_TransferLoan {
            get {
                return ResourceManager.GetString("Text_TransferLoan", resourceCulture);
            }
        }
        
        public static string Text_TransferNumber {
            get {
                return ResourceManager.GetString("Text_TransferNumber", resourceCulture);
            }
        }
        
        public static string Text_TransferPrice {
            get {
                return ResourceManager.GetString("Text_TransferPrice", resourceCulture);
            }
        }
        
        public static string Text_WarehouseCode {
            get {
                return ResourceManager.GetString("Text_WarehouseCode", resourceCulture);
            }
        }
        
        public static string Text_WarehouseModels {
            get {
                return ResourceManager.GetString("Text_WarehouseModels", resourceCulture);
            }
        }
        
        public static string Text_WarehouseName {
            get {
                return ResourceManager.GetString("Text_WarehouseName", resourceCulture);
            }
        }
        
        public static string Text_WarningItem {
            get {
                return ResourceManager.GetString("Text_WarningItem", resourceCulture);
            }
        }
        
        public static string Text_warningSign {
            get {
                return ResourceManager.GetString("Text_warningSign", resourceCulture);
            }
        }
        
        public static string Text_WarningType {
            get {
                return ResourceManager.GetString("Text_WarningType", resourceCulture);
            }
        }
        
        public static string Themes_BuyBill {
            get {
                return ResourceManager.GetString("Themes_BuyBill", resourceCulture);
            }
        }
        
        public static string Themes_Min {
            get {
                return ResourceManager.GetString("Themes_Min", resourceCulture);
            }
        }
        
        public static string Themes_ShutWindow {
            get {
                return ResourceManager.GetString("Themes_ShutWindow", resourceCulture);
            }
        }
        
        public static string TispWindow_btn_Cancel {
            get {
                return ResourceManager.GetString("TispWindow_btn_Cancel", resourceCulture);
            }
        }
        
        public static string TispWindow_btn_Submit {
            get {
                return ResourceManager.GetString("TispWindow_btn_Submit", resourceCulture);
            }
        }
        
        public static string TispWindow_Title {
            get {
                return ResourceManager.GetString("TispWindow_Title", resourceCulture);
            }
        }
        
        public static string TispWindow_txtB_Title {
            get {
                return ResourceManager.GetString("TispWindow_txtB_Title", resourceCulture);
            }
        }
        
        public static string TodayNotNotice {
            get {
                return ResourceManager.GetString("TodayNotNotice", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCreate {
            get {
                return ResourceManager.GetString("ToolbarNamesCreate", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCustomToolbar {
            get {
                return ResourceManager.GetString("ToolbarNamesCustomToolbar", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycle {
            get {
                return ResourceManager.GetString("ToolbarNamesCycle", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleCustom {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleCustom", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleDay {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleDay", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleHour {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleHour", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleHour4 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleHour4", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute1 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute1", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute10 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute10", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute120 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute120", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute15 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute15", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute180 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute180", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute240 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute240", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute3 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute3", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute30 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute30", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute5 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute5", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute60 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute60", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMinute90 {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMinute90", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleMonth {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleMonth", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleQuarter {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleQuarter", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleWeek {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleWeek", resourceCulture);
            }
        }
        
        public static string ToolbarNamesCycleYear {
            get {
                return ResourceManager.GetString("ToolbarNamesCycleYear", resourceCulture);
            }
        }
        
        public static string ToolbarNamesDeposit {
            get {
                return ResourceManager.GetString("ToolbarNamesDeposit", resourceCulture);
            }
        }
        
        public static string ToolbarNamesF10 {
            get {
                return ResourceManager.GetString("ToolbarNamesF10", resourceCulture);
            }
        }
        
        public static string ToolbarNamesOrder {
            get {
                return ResourceManager.GetString("ToolbarNamesOrder", resourceCulture);
            }
        }
        
        public static string ToolbarNamesSave {
            get {
                return ResourceManager.GetString("ToolbarNamesSave", resourceCulture);
            }
        }
        
        public static string ToolbarNamesWidthdraw {
            get {
                return ResourceManager.GetString("ToolbarNamesWidthdraw", resourceCulture);
            }
        }
        
        public static string ToolbarNamesZoomIn {
            get {
                return ResourceManager.GetString("ToolbarNamesZoomIn", resourceCulture);
            }
        }
        
        public static string ToolbarNamesZoomOut {
            get {
                return ResourceManager.GetString("ToolbarNamesZoomOut", resourceCulture);
            }
        }
        
        public static string TotalInterest {
            get {
                return ResourceManager.GetString("TotalInterest", resourceCulture);
            }
        }
        
        public static string TotalWhExpense {
            get {
                return ResourceManager.GetString("TotalWhExpense", resourceCulture);
            }
        }
        
        public static string Trade_AllowMaxmumSpreads {
            get {
                return ResourceManager.GetString("Trade_AllowMaxmumSpreads", resourceCulture);
            }
        }
        
        public static string Trade_AllowSpreadsGreatZero {
            get {
                return ResourceManager.GetString("Trade_AllowSpreadsGreatZero", resourceCulture);
            }
        }
        
        public static string Trade_BackhandOpenPosition {
            get {
                return ResourceManager.GetString("Trade_BackhandOpenPosition", resourceCulture);
            }
        }
        
        public static string Trade_BidBlow_Title {
            get {
                return ResourceManager.GetString("Trade_BidBlow_Title", resourceCulture);
            }
        }
        
        public static string Trade_BidIncrement_Title {
            get {
                return ResourceManager.GetString("Trade_BidIncrement_Title", resourceCulture);
            }
        }
        
        public static string Trade_Button_Cancel {
            get {
                return ResourceManager.GetString("Trade_Button_Cancel", resourceCulture);
            }
        }
        
        public static string Trade_Button_Ok {
            get {
                return ResourceManager.GetString("Trade_Button_Ok", resourceCulture);
            }
        }
        
        public static string Trade_Buy {
            get {
                return ResourceManager.GetString("Trade_Buy", resourceCulture);
            }
        }
        
        public static string Trade_Buyin {
            get {
                return ResourceManager.GetString("Trade_Buyin", resourceCulture);
            }
        }
        
        public static string Trade_CloseHistory {
            get {
                return ResourceManager.GetString("Trade_CloseHistory", resourceCulture);
            }
        }
        
        public static string Trade_CloseToday {
            get {
                return ResourceManager.GetString("Trade_CloseToday", resourceCulture);
            }
        }
        
        public static string Trade_Content_Open {
            get {
                return ResourceManager.GetString("Trade_Content_Open", resourceCulture);
            }
        }
        
        public static string Trade_Content_OrderModes {
            get {
                return ResourceManager.GetString("Trade_Content_OrderModes", resourceCulture);
            }
        }
        
        public static string Trade_Content_PurchasePrice {
            get {
                return ResourceManager.GetString("Trade_Content_PurchasePrice", resourceCulture);
            }
        }
        
        public static string Trade_Content_Range {
            get {
                return ResourceManager.GetString("Trade_Content_Range", resourceCulture);
            }
        }
        
        public static string Trade_Content_ReverseOpen {
            get {
                return ResourceManager.GetString("Trade_Content_ReverseOpen", resourceCulture);
            }
        }
        
        public static string Trade_Content_SellPrice {
            get {
                return ResourceManager.GetString("Trade_Content_SellPrice", resourceCulture);
            }
        }
        
        public static string Trade_Content_Set {
            get {
                return ResourceManager.GetString("Trade_Content_Set", resourceCulture);
            }
        }
        
        public static string Trade_Content_SlStrategy {
            get {
                return ResourceManager.GetString("Trade_Content_SlStrategy", resourceCulture);
            }
        }
        
        public static string Trade_Content_SlTriggerPrice {
            get {
                return ResourceManager.GetString("Trade_Content_SlTriggerPrice", resourceCulture);
            }
        }
        
        public static string Trade_Content_SpStrategy {
            get {
                return ResourceManager.GetString("Trade_Content_SpStrategy", resourceCulture);
            }
        }
        
        public static string Trade_Content_SPTriggerPrice {
            get {
                return ResourceManager.GetString("Trade_Content_SPTriggerPrice", resourceCulture);
            }
        }
        
        public static string Trade_CurrentNoMarketQuotation {
            get {
                return ResourceManager.GetString("Trade_CurrentNoMarketQuotation", resourceCulture);
            }
        }
        
        public static string Trade_CurrentPrice_Stop_Profit {
            get {
                return ResourceManager.GetString("Trade_CurrentPrice_Stop_Profit", resourceCulture);
            }
        }
        
        public static string Trade_CurrentPrice_Title {
            get {
                return ResourceManager.GetString("Trade_CurrentPrice_Title", resourceCulture);
            }
        }
        
        public static string Trade_DealAttribute {
            get {
                return ResourceManager.GetString("Trade_DealAttribute", resourceCulture);
            }
        }
        
        public static string Trade_Direction_Buy {
            get {
                return ResourceManager.GetString("Trade_Direction_Buy", resourceCulture);
            }
        }
        
        public static string Trade_Direction_Sell {
            get {
                return ResourceManager.GetString("Trade_Direction_Sell", resourceCulture);
            }
        }
        
        public static string Trade_DirectionClose_Bid {
            get {
                return ResourceManager.GetString("Trade_DirectionClose_Bid", resourceCulture);
            }
        }
        
        public static string Trade_DirectionClose_Sell {
            get {
                return ResourceManager.GetString("Trade_DirectionClose_Sell", resourceCulture);
            }
        }
        
        public static string Trade_EntrustPriceIsNotRangTip {
            get {
                return ResourceManager.GetString("Trade_EntrustPriceIsNotRangTip", resourceCulture);
            }
        }
        
        public static string Trade_ExpirationTime_Title {
            get {
                return ResourceManager.GetString("Trade_ExpirationTime_Title", resourceCulture);
            }
        }
        
        public static string Trade_Lot_Title {
            get {
                return ResourceManager.GetString("Trade_Lot_Title", resourceCulture);
            }
        }
        
        public static string Trade_LotCountIncorrect {
            get {
                return ResourceManager.GetString("Trade_LotCountIncorrect", resourceCulture);
            }
        }
        
        public static string Trade_MarkettPrice_Stop_Profit {
            get {
                return ResourceManager.GetString("Trade_MarkettPrice_Stop_Profit", resourceCulture);
            }
        }
        
        public static string Trade_MaximumDealNum {
            get {
                return ResourceManager.GetString("Trade_MaximumDealNum", resourceCulture);
            }
        }
        
        public static string Trade_MobileStop {
            get {
                return ResourceManager.GetString("Trade_MobileStop", resourceCulture);
            }
        }
        
        public static string Trade_No {
            get {
                return ResourceManager.GetString("Trade_No", resourceCulture);
            }
        }
        
        public static string Trade_OnlyTwoDecimalPlaces {
            get {
                return ResourceManager.GetString("Trade_OnlyTwoDecimalPlaces", resourceCulture);
            }
        }
        
        public static string Trade_OpenPage_Title {
            get {
                return ResourceManager.GetString("Trade_OpenPage_Title", resourceCulture);
            }
        }
        
        public static string Trade_Or {
            get {
                return ResourceManager.GetString("Trade_Or", resourceCulture);
            }
        }
        
        public static string Trade_OrderConfirm {
            get {
                return ResourceManager.GetString("Trade_OrderConfirm", resourceCulture);
            }
        }
        
        public static string Trade_OrderConfirm_Message {
            get {
                return ResourceManager.GetString("Trade_OrderConfirm_Message", resourceCulture);
            }
        }
        
        public static string Trade_OrderConfirm_Title {
            get {
                return ResourceManager.GetString("Trade_OrderConfirm_Title", resourceCulture);
            }
        }
        
        public static string Trade_Pips_Title {
            get {
                return ResourceManager.GetString("Trade_Pips_Title", resourceCulture);
            }
        }
        
        public static string Trade_Price_Title {
            get {
                return ResourceManager.GetString("Trade_Price_Title", resourceCulture);
            }
        }
        
        public static string Trade_Profit {
            get {
                return ResourceManager.GetString("Trade_Profit", resourceCulture);
            }
        }
        
        public static string Trade_ProfitIsOut {
            get {
                return ResourceManager.GetString("Trade_ProfitIsOut", resourceCulture);
            }
        }
        
        public static string Trade_ProfitLessThanZero {
            get {
                return ResourceManager.GetString("Trade_ProfitLessThanZero", resourceCulture);
            }
        }
        
        public static string Trade_ProfitTrigger {
            get {
                return ResourceManager.GetString("Trade_ProfitTrigger", resourceCulture);
            }
        }
        
        public static string Trade_Rang {
            get {
                return ResourceManager.GetString("Trade_Rang", resourceCulture);
            }
        }
        
        public static string Trade_ReferenceCanOrderQuantity {
            get {
                return ResourceManager.GetString("Trade_ReferenceCanOrderQuantity", resourceCulture);
            }
        }
        
        public static string Trade_ReferenceMargin {
            get {
                return ResourceManager.GetString("Trade_ReferenceMargin", resourceCulture);
            }
        }
        
        public static string Trade_Sell {
            get {
                return ResourceManager.GetString("Trade_Sell", resourceCulture);
            }
        }
        
        public static string Trade_Sellout {
            get {
                return ResourceManager.GetString("Trade_Sellout", resourceCulture);
            }
        }
        
        public static string Trade_SetProfitAndStop {
            get {
                return ResourceManager.GetString("Trade_SetProfitAndStop", resourceCulture);
            }
        }
        
        public static string Trade_SpecMember_Title {
            get {
                return ResourceManager.GetString("Trade_SpecMember_Title", resourceCulture);
            }
        }
        
        public static string Trade_Stop {
            get {
                return ResourceManager.GetString("Trade_Stop", resourceCulture);
            }
        }
        
        public static string Trade_StopIsOut {
            get {
                return ResourceManager.GetString("Trade_StopIsOut", resourceCulture);
            }
        }
        
        public static string Trade_StopLessLengthNotThan16 {
            get {
                return ResourceManager.GetString("Trade_StopLessLengthNotThan16", resourceCulture);
            }
        }
        
        public static string Trade_StopLessThanZero {
            get {
                return ResourceManager.GetString("Trade_StopLessThanZero", resourceCulture);
            }
        }
        
        public static string Trade_StopProfitLengthNotThan16 {
            get {
                return ResourceManager.GetString("Trade_StopProfitLengthNotThan16", resourceCulture);
            }
        }
        
        public static string Trade_StopSet {
            get {
                return ResourceManager.GetString("Trade_StopSet", resourceCulture);
            }
        }
        
        public static string Trade_StopTrigger {
            get {
                return ResourceManager.GetString("Trade_StopTrigger", resourceCulture);
            }
        }
        
        public static string Trade_Text_Account {
            get {
                return ResourceManager.GetString("Trade_Text_Account", resourceCulture);
            }
        }
        
        public static string Trade_Text_Goods {
            get {
                return ResourceManager.GetString("Trade_Text_Goods", resourceCulture);
            }
        }
        
        public static string Trade_Text_Number {
            get {
                return ResourceManager.GetString("Trade_Text_Number", resourceCulture);
            }
        }
        
        public static string Trade_Text_Pips {
            get {
                return ResourceManager.GetString("Trade_Text_Pips", resourceCulture);
            }
        }
        
        public static string Trade_Text_Price {
            get {
                return ResourceManager.GetString("Trade_Text_Price", resourceCulture);
            }
        }
        
        public static string Trade_Text_SlStrategy {
            get {
                return ResourceManager.GetString("Trade_Text_SlStrategy", resourceCulture);
            }
        }
        
        public static string Trade_Text_SpStrategy {
            get {
                return ResourceManager.GetString("Trade_Text_SpStrategy", resourceCulture);
            }
        }
        
        public static string Trade_Text_Type {
            get {
                return ResourceManager.GetString("Trade_Text_Type", resourceCulture);
            }
        }
        
        public static string Trade_Text_ValidatyPeriod {
            get {
                return ResourceManager.GetString("Trade_Text_ValidatyPeriod", resourceCulture);
            }
        }
        
        public static string Trade_Unlimit {
            get {
                return ResourceManager.GetString("Trade_Unlimit", resourceCulture);
            }
        }
        
        public static string Trade_Xaml_Accout_Title {
            get {
                return ResourceManager.GetString("Trade_Xaml_Accout_Title", resourceCulture);
            }
        }
        
        public static string Trade_Xaml_Goods_Title {
            get {
                return ResourceManager.GetString("Trade_Xaml_Goods_Title", resourceCulture);
            }
        }
        
        public static string Trade_Xaml_OrderDir_Title {
            get {
                return ResourceManager.GetString("Trade_Xaml_OrderDir_Title", resourceCulture);
            }
        }
        
        public static string Trade_Xaml_OrderType_Title {
            get {
                return ResourceManager.GetString("Trade_Xaml_OrderType_Title", resourceCulture);
            }
        }
        
        public static string TradechargeAdjust {
            get {
                return ResourceManager.GetString("TradechargeAdjust", resourceCulture);
            }
        }
        
        public static string TradeLogin_Title {
            get {
                return ResourceManager.GetString("TradeLogin_Title", resourceCulture);
            }
        }
        
        public static string TradeParamerSet_Title {
            get {
                return ResourceManager.GetString("TradeParamerSet_Title", resourceCulture);
            }
        }
        
        public static string TradeResverOpen {
            get {
                return ResourceManager.GetString("TradeResverOpen", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_AccountInfo {
            get {
                return ResourceManager.GetString("TradeTreeMenu_AccountInfo", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_AmountInApply {
            get {
                return ResourceManager.GetString("TradeTreeMenu_AmountInApply", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_AmountOutApply {
            get {
                return ResourceManager.GetString("TradeTreeMenu_AmountOutApply", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_AmountQuety {
            get {
                return ResourceManager.GetString("TradeTreeMenu_AmountQuety", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_BankBreak {
            get {
                return ResourceManager.GetString("TradeTreeMenu_BankBreak", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_BankSign {
            get {
                return ResourceManager.GetString("TradeTreeMenu_BankSign", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_BankUpdate {
            get {
                return ResourceManager.GetString("TradeTreeMenu_BankUpdate", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_CloseOrder {
            get {
                return ResourceManager.GetString("TradeTreeMenu_CloseOrder", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_CompleteOrder {
            get {
                return ResourceManager.GetString("TradeTreeMenu_CompleteOrder", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeclareStorageAppointment {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeclareStorageAppointment", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_Delivery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_Delivery", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryAplly {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryAplly", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryApllyQuery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryApllyQuery", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryApply {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryApply", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryParent {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryParent", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryQuety {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryQuety", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_DeliveryQuoteQuery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_DeliveryQuoteQuery", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_EntrustOrder {
            get {
                return ResourceManager.GetString("TradeTreeMenu_EntrustOrder", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_FinacingAndInvestment {
            get {
                return ResourceManager.GetString("TradeTreeMenu_FinacingAndInvestment", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_GoodsOrderQuety {
            get {
                return ResourceManager.GetString("TradeTreeMenu_GoodsOrderQuety", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_HoldOrder {
            get {
                return ResourceManager.GetString("TradeTreeMenu_HoldOrder", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_IntermediateBinDeclaration {
            get {
                return ResourceManager.GetString("TradeTreeMenu_IntermediateBinDeclaration", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_IntermediateBinQuery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_IntermediateBinQuery", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_Notice {
            get {
                return ResourceManager.GetString("TradeTreeMenu_Notice", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_Ntf {
            get {
                return ResourceManager.GetString("TradeTreeMenu_Ntf", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_OperationLog {
            get {
                return ResourceManager.GetString("TradeTreeMenu_OperationLog", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_PickingGoodsApply {
            get {
                return ResourceManager.GetString("TradeTreeMenu_PickingGoodsApply", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_PickingGoodsQuery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_PickingGoodsQuery", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_Position {
            get {
                return ResourceManager.GetString("TradeTreeMenu_Position", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_QueryDealPurchase {
            get {
                return ResourceManager.GetString("TradeTreeMenu_QueryDealPurchase", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_Search {
            get {
                return ResourceManager.GetString("TradeTreeMenu_Search", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_StorageManagement {
            get {
                return ResourceManager.GetString("TradeTreeMenu_StorageManagement", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_UserReport {
            get {
                return ResourceManager.GetString("TradeTreeMenu_UserReport", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_WarehouseReceiptManagement {
            get {
                return ResourceManager.GetString("TradeTreeMenu_WarehouseReceiptManagement", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_WarehouseReceiptTransfer {
            get {
                return ResourceManager.GetString("TradeTreeMenu_WarehouseReceiptTransfer", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_WarehouseReceiptTransferDetail {
            get {
                return ResourceManager.GetString("TradeTreeMenu_WarehouseReceiptTransferDetail", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_WarehouseReceiptTransferee {
            get {
                return ResourceManager.GetString("TradeTreeMenu_WarehouseReceiptTransferee", resourceCulture);
            }
        }
        
        public static string TradeTreeMenu_WarehouseReceiptTransferQuery {
            get {
                return ResourceManager.GetString("TradeTreeMenu_WarehouseReceiptTransferQuery", resourceCulture);
            }
        }
        
        public static string TradPWDModify_Title {
            get {
                return ResourceManager.GetString("TradPWDModify_Title", resourceCulture);
            }
        }
        
        public static string TransferContractBuy_run_TransferAppNum {
            get {
                return ResourceManager.GetString("TransferContractBuy_run_TransferAppNum", resourceCulture);
            }
        }
        
        public static string TransferNumMustIsBigEnableNum {
            get {
                return ResourceManager.GetString("TransferNumMustIsBigEnableNum", resourceCulture);
            }
        }
        
        public static string TransferNumShouldBig0 {
            get {
                return ResourceManager.GetString("TransferNumShouldBig0", resourceCulture);
            }
        }
        
        public static string TransferNumShouldInput {
            get {
                return ResourceManager.GetString("TransferNumShouldInput", resourceCulture);
            }
        }
        
        public static string TransferPriceNotBeginSetRange {
            get {
                return ResourceManager.GetString("TransferPriceNotBeginSetRange", resourceCulture);
            }
        }
    }
}
