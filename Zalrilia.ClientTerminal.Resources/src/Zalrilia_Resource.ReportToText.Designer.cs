namespace Zalrilia.ClientTerminal.Resources {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Zalrilia_Resource {
        
        public static string Report_Delivery_DateTime {
            get {
                return ResourceManager.GetString("Report_Delivery_DateTime", resourceCulture);
            }
        }
        
        public static string Report_Delivery_Goods {
            get {
                return ResourceManager.GetString("Report_Delivery_Goods", resourceCulture);
            }
        }
        
        public static string Report_Delivery_Lots {
            get {
                return ResourceManager.GetString("Report_Delivery_Lots", resourceCulture);
            }
        }
        
        public static string Report_Delivery_Price {
            get {
                return ResourceManager.GetString("Report_Delivery_Price", resourceCulture);
            }
        }
        
        public static string Report_DeliveryAmount {
            get {
                return ResourceManager.GetString("Report_DeliveryAmount", resourceCulture);
            }
        }
        
        public static string Report_DeliveryCharge {
            get {
                return ResourceManager.GetString("Report_DeliveryCharge", resourceCulture);
            }
        }
        
        public static string Report_DeliveryCharges {
            get {
                return ResourceManager.GetString("Report_DeliveryCharges", resourceCulture);
            }
        }
        
        public static string Report_DeliveryDelay {
            get {
                return ResourceManager.GetString("Report_DeliveryDelay", resourceCulture);
            }
        }
        
        public static string Report_DeliveryMargin {
            get {
                return ResourceManager.GetString("Report_DeliveryMargin", resourceCulture);
            }
        }
        
        public static string Report_DeliveryMargins {
            get {
                return ResourceManager.GetString("Report_DeliveryMargins", resourceCulture);
            }
        }
        
        public static string Report_DeliveryOrder {
            get {
                return ResourceManager.GetString("Report_DeliveryOrder", resourceCulture);
            }
        }
        
        public static string Report_DeliveryOrder_Number {
            get {
                return ResourceManager.GetString("Report_DeliveryOrder_Number", resourceCulture);
            }
        }
        
        public static string Report_DeliveryOther {
            get {
                return ResourceManager.GetString("Report_DeliveryOther", resourceCulture);
            }
        }
        
        public static string Report_EachBuyMoney {
            get {
                return ResourceManager.GetString("Report_EachBuyMoney", resourceCulture);
            }
        }
        
        public static string Report_EndTime {
            get {
                return ResourceManager.GetString("Report_EndTime", resourceCulture);
            }
        }
        
        public static string Report_EndTime1 {
            get {
                return ResourceManager.GetString("Report_EndTime1", resourceCulture);
            }
        }
        
        public static string Report_EndTimeError {
            get {
                return ResourceManager.GetString("Report_EndTimeError", resourceCulture);
            }
        }
        
        public static string Report_EntrustLots {
            get {
                return ResourceManager.GetString("Report_EntrustLots", resourceCulture);
            }
        }
        
        public static string Report_EntrustOrders {
            get {
                return ResourceManager.GetString("Report_EntrustOrders", resourceCulture);
            }
        }
        
        public static string Report_EntrustPrice {
            get {
                return ResourceManager.GetString("Report_EntrustPrice", resourceCulture);
            }
        }
        
        public static string Report_EntrustTime {
            get {
                return ResourceManager.GetString("Report_EntrustTime", resourceCulture);
            }
        }
        
        public static string Report_ExpectAnnualInterestRate {
            get {
                return ResourceManager.GetString("Report_ExpectAnnualInterestRate", resourceCulture);
            }
        }
        
        public static string Report_ExpenditureHandPrice {
            get {
                return ResourceManager.GetString("Report_ExpenditureHandPrice", resourceCulture);
            }
        }
        
        public static string Report_FinancingAmount {
            get {
                return ResourceManager.GetString("Report_FinancingAmount", resourceCulture);
            }
        }
        
        public static string Report_FinancingTimeLimit {
            get {
                return ResourceManager.GetString("Report_FinancingTimeLimit", resourceCulture);
            }
        }
        
        public static string Report_FinanctingAmountLog {
            get {
                return ResourceManager.GetString("Report_FinanctingAmountLog", resourceCulture);
            }
        }
        
        public static string Report_FinanctingContractSummary {
            get {
                return ResourceManager.GetString("Report_FinanctingContractSummary", resourceCulture);
            }
        }
        
        public static string Report_FinanctingContractSummaryCount {
            get {
                return ResourceManager.GetString("Report_FinanctingContractSummaryCount", resourceCulture);
            }
        }
        
        public static string Report_FinanctingProjectSummary {
            get {
                return ResourceManager.GetString("Report_FinanctingProjectSummary", resourceCulture);
            }
        }
        
        public static string Report_FinanctingProjectSummaryCount {
            get {
                return ResourceManager.GetString("Report_FinanctingProjectSummaryCount", resourceCulture);
            }
        }
        
        public static string Report_FreezeMargin {
            get {
                return ResourceManager.GetString("Report_FreezeMargin", resourceCulture);
            }
        }
        
        public static string Report_GoodNameContractID {
            get {
                return ResourceManager.GetString("Report_GoodNameContractID", resourceCulture);
            }
        }
        
        public static string Report_Goods {
            get {
                return ResourceManager.GetString("Report_Goods", resourceCulture);
            }
        }
        
        public static string Report_HoldCopies {
            get {
                return ResourceManager.GetString("Report_HoldCopies", resourceCulture);
            }
        }
        
        public static string Report_holdDetail_FloatPL {
            get {
                return ResourceManager.GetString("Report_holdDetail_FloatPL", resourceCulture);
            }
        }
        
        public static string Report_holdDetail_Interest {
            get {
                return ResourceManager.GetString("Report_holdDetail_Interest", resourceCulture);
            }
        }
        
        public static string Report_holdDetail_OpenTime {
            get {
                return ResourceManager.GetString("Report_holdDetail_OpenTime", resourceCulture);
            }
        }
        
        public static string Report_holdDetail_Order {
            get {
                return ResourceManager.GetString("Report_holdDetail_Order", resourceCulture);
            }
        }
        
        public static string Report_HolderPrices {
            get {
                return ResourceManager.GetString("Report_HolderPrices", resourceCulture);
            }
        }
        
        public static string Report_HoldLot {
            get {
                return ResourceManager.GetString("Report_HoldLot", resourceCulture);
            }
        }
        
        public static string Report_HoldOrderNo {
            get {
                return ResourceManager.GetString("Report_HoldOrderNo", resourceCulture);
            }
        }
        
        public static string Report_HoldPrice {
            get {
                return ResourceManager.GetString("Report_HoldPrice", resourceCulture);
            }
        }
        
        public static string Report_InAmount {
            get {
                return ResourceManager.GetString("Report_InAmount", resourceCulture);
            }
        }
        
        public static string Report_Interest {
            get {
                return ResourceManager.GetString("Report_Interest", resourceCulture);
            }
        }
        
        public static string Report_InterestDay {
            get {
                return ResourceManager.GetString("Report_InterestDay", resourceCulture);
            }
        }
        
        public static string Report_InterestExpense {
            get {
                return ResourceManager.GetString("Report_InterestExpense", resourceCulture);
            }
        }
        
        public static string Report_InvestmentProductName {
            get {
                return ResourceManager.GetString("Report_InvestmentProductName", resourceCulture);
            }
        }
        
        public static string Report_InvestorBaseInfo {
            get {
                return ResourceManager.GetString("Report_InvestorBaseInfo", resourceCulture);
            }
        }
        
        public static string Report_InvestorReport {
            get {
                return ResourceManager.GetString("Report_InvestorReport", resourceCulture);
            }
        }
        
        public static string Report_MemberName {
            get {
                return ResourceManager.GetString("Report_MemberName", resourceCulture);
            }
        }
        
        public static string Report_MsgBoxTips {
            get {
                return ResourceManager.GetString("Report_MsgBoxTips", resourceCulture);
            }
        }
        
        public static string Report_NetWorth {
            get {
                return ResourceManager.GetString("Report_NetWorth", resourceCulture);
            }
        }
        
        public static string Report_OpenCharge {
            get {
                return ResourceManager.GetString("Report_OpenCharge", resourceCulture);
            }
        }
        
        public static string Report_OpenClose {
            get {
                return ResourceManager.GetString("Report_OpenClose", resourceCulture);
            }
        }
        
        public static string Report_OpenPrice {
            get {
                return ResourceManager.GetString("Report_OpenPrice", resourceCulture);
            }
        }
        
        public static string Report_OpenPrices {
            get {
                return ResourceManager.GetString("Report_OpenPrices", resourceCulture);
            }
        }
        
        public static string Report_OrderNumber {
            get {
                return ResourceManager.GetString("Report_OrderNumber", resourceCulture);
            }
        }
        
        public static string Report_OutAmount {
            get {
                return ResourceManager.GetString("Report_OutAmount", resourceCulture);
            }
        }
        
        public static string Report_OutFault {
            get {
                return ResourceManager.GetString("Report_OutFault", resourceCulture);
            }
        }
        
        public static string Report_OutOfQuery {
            get {
                return ResourceManager.GetString("Report_OutOfQuery", resourceCulture);
            }
        }
        
        public static string Report_OutputTips {
            get {
                return ResourceManager.GetString("Report_OutputTips", resourceCulture);
            }
        }
        
        public static string Report_PayDate {
            get {
                return ResourceManager.GetString("Report_PayDate", resourceCulture);
            }
        }
        
        public static string Report_PayDirection {
            get {
                return ResourceManager.GetString("Report_PayDirection", resourceCulture);
            }
        }
        
        public static string Report_PayMoney {
            get {
                return ResourceManager.GetString("Report_PayMoney", resourceCulture);
            }
        }
        
        public static string Report_PayType {
            get {
                return ResourceManager.GetString("Report_PayType", resourceCulture);
            }
        }
        
        public static string Report_PrintTime {
            get {
                return ResourceManager.GetString("Report_PrintTime", resourceCulture);
            }
        }
        
        public static string Report_PrintTime1 {
            get {
                return ResourceManager.GetString("Report_PrintTime1", resourceCulture);
            }
        }
        
        public static string Report_ProjectStatusField {
            get {
                return ResourceManager.GetString("Report_ProjectStatusField", resourceCulture);
            }
        }
        
        public static string Report_ReckonPL {
            get {
                return ResourceManager.GetString("Report_ReckonPL", resourceCulture);
            }
        }
        
        public static string Report_Remark {
            get {
                return ResourceManager.GetString("Report_Remark", resourceCulture);
            }
        }
        
        public static string Report_SaleApply {
            get {
                return ResourceManager.GetString("Report_SaleApply", resourceCulture);
            }
        }
        
        public static string Report_SaleCharge {
            get {
                return ResourceManager.GetString("Report_SaleCharge", resourceCulture);
            }
        }
        
        public static string Report_SaleEndTime {
            get {
                return ResourceManager.GetString("Report_SaleEndTime", resourceCulture);
            }
        }
        
        public static string Report_SaleMoney {
            get {
                return ResourceManager.GetString("Report_SaleMoney", resourceCulture);
            }
        }
        
        public static string Report_SaleStartTime {
            get {
                return ResourceManager.GetString("Report_SaleStartTime", resourceCulture);
            }
        }
        
        public static string Report_SelectOutOfTime {
            get {
                return ResourceManager.GetString("Report_SelectOutOfTime", resourceCulture);
            }
        }
        
        public static string Report_ServiceCharge {
            get {
                return ResourceManager.GetString("Report_ServiceCharge", resourceCulture);
            }
        }
        
        public static string Report_StartDate {
            get {
                return ResourceManager.GetString("Report_StartDate", resourceCulture);
            }
        }
        
        public static string Report_StartT {
            get {
                return ResourceManager.GetString("Report_StartT", resourceCulture);
            }
        }
        
        public static string Report_StartTime {
            get {
                return ResourceManager.GetString("Report_StartTime", resourceCulture);
            }
        }
        
        public static string Report_Status {
            get {
                return ResourceManager.GetString("Report_Status", resourceCulture);
            }
        }
        
        public static string Report_StopPL {
            get {
                return ResourceManager.GetString("Report_StopPL", resourceCulture);
            }
        }
        
        public static string Report_StopT {
            get {
                return ResourceManager.GetString("Report_StopT", resourceCulture);
            }
        }
        
        public static string Report_StorageCharge {
            get {
                return ResourceManager.GetString("Report_StorageCharge", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionAmount {
            get {
                return ResourceManager.GetString("Report_SubscriptionAmount", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionAmount1 {
            get {
                return ResourceManager.GetString("Report_SubscriptionAmount1", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionContractNumber {
            get {
                return ResourceManager.GetString("Report_SubscriptionContractNumber", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionDate {
            get {
                return ResourceManager.GetString("Report_SubscriptionDate", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionNumber {
            get {
                return ResourceManager.GetString("Report_SubscriptionNumber", resourceCulture);
            }
        }
        
        public static string Report_SubscriptionNumber1 {
            get {
                return ResourceManager.GetString("Report_SubscriptionNumber1", resourceCulture);
            }
        }
        
        public static string Report_Sum {
            get {
                return ResourceManager.GetString("Report_Sum", resourceCulture);
            }
        }
        
        public static string Report_Sum1 {
            get {
                return ResourceManager.GetString("Report_Sum1", resourceCulture);
            }
        }
        
        public static string Report_TaAccount {
            get {
                return ResourceManager.GetString("Report_TaAccount", resourceCulture);
            }
        }
        
        public static string Report_TotalNumber {
            get {
                return ResourceManager.GetString("Report_TotalNumber", resourceCulture);
            }
        }
        
        public static string Report_TradeAccount {
            get {
                return ResourceManager.GetString("Report_TradeAccount", resourceCulture);
            }
        }
        
        public static string Report_TradeAccountCurrency {
            get {
                return ResourceManager.GetString("Report_TradeAccountCurrency", resourceCulture);
            }
        }
        
        public static string Report_TradeAccounts {
            get {
                return ResourceManager.GetString("Report_TradeAccounts", resourceCulture);
            }
        }
        
        public static string Report_TradeAmount {
            get {
                return ResourceManager.GetString("Report_TradeAmount", resourceCulture);
            }
        }
        
        public static string Report_TradeCharge {
            get {
                return ResourceManager.GetString("Report_TradeCharge", resourceCulture);
            }
        }
        
        public static string Report_TransferSucessCopies {
            get {
                return ResourceManager.GetString("Report_TransferSucessCopies", resourceCulture);
            }
        }
        
        public static string Report_UnSelectError {
            get {
                return ResourceManager.GetString("Report_UnSelectError", resourceCulture);
            }
        }
        
        public static string Report_UsedMargin {
            get {
                return ResourceManager.GetString("Report_UsedMargin", resourceCulture);
            }
        }
        
        public static string ResourceType {
            get {
                return ResourceManager.GetString("ResourceType", resourceCulture);
            }
        }
        
        public static string Risk_Level {
            get {
                return ResourceManager.GetString("Risk_Level", resourceCulture);
            }
        }
        
        public static string Risk_Title {
            get {
                return ResourceManager.GetString("Risk_Title", resourceCulture);
            }
        }
        
        public static string Sale_Apply {
            get {
                return ResourceManager.GetString("Sale_Apply", resourceCulture);
            }
        }
        
        public static string Sale_PlacingApplyBuy {
            get {
                return ResourceManager.GetString("Sale_PlacingApplyBuy", resourceCulture);
            }
        }
        
        public static string Sale_PlacingApplyBuyQty {
            get {
                return ResourceManager.GetString("Sale_PlacingApplyBuyQty", resourceCulture);
            }
        }
        
        public static string Sale_PlacingApplyBuyTime {
            get {
                return ResourceManager.GetString("Sale_PlacingApplyBuyTime", resourceCulture);
            }
        }
        
        public static string Sale_PlacingAvailableQty {
            get {
                return ResourceManager.GetString("Sale_PlacingAvailableQty", resourceCulture);
            }
        }
        
        public static string Sale_PlacingEndTime {
            get {
                return ResourceManager.GetString("Sale_PlacingEndTime", resourceCulture);
            }
        }
        
        public static string Sale_PlacingOrderNum {
            get {
                return ResourceManager.GetString("Sale_PlacingOrderNum", resourceCulture);
            }
        }
        
        public static string Sale_PlacingPrice {
            get {
                return ResourceManager.GetString("Sale_PlacingPrice", resourceCulture);
            }
        }
        
        public static string Sale_PlacingQty {
            get {
                return ResourceManager.GetString("Sale_PlacingQty", resourceCulture);
            }
        }
        
        public static string Sale_PlacingStartTime {
            get {
                return ResourceManager.GetString("Sale_PlacingStartTime", resourceCulture);
            }
        }
        
        public static string Sale_PlacingSubscriptCharge {
            get {
                return ResourceManager.GetString("Sale_PlacingSubscriptCharge", resourceCulture);
            }
        }
        
        public static string Sale_PlacingSubscriptMoney {
            get {
                return ResourceManager.GetString("Sale_PlacingSubscriptMoney", resourceCulture);
            }
        }
        
        public static string Sale_RepealApply {
            get {
                return ResourceManager.GetString("Sale_RepealApply", resourceCulture);
            }
        }
        
        public static string Sale_SpoCount {
            get {
                return ResourceManager.GetString("Sale_SpoCount", resourceCulture);
            }
        }
        
        public static string Sale_SpoStatus {
            get {
                return ResourceManager.GetString("Sale_SpoStatus", resourceCulture);
            }
        }
        
        public static string Sale_SpoType {
            get {
                return ResourceManager.GetString("Sale_SpoType", resourceCulture);
            }
        }
        
        public static string Sale_SpoType_Direct {
            get {
                return ResourceManager.GetString("Sale_SpoType_Direct", resourceCulture);
            }
        }
        
        public static string Sale_SpoType_DirectAndRatable {
            get {
                return ResourceManager.GetString("Sale_SpoType_DirectAndRatable", resourceCulture);
            }
        }
        
        public static string Sale_SpoType_Ratable {
            get {
                return ResourceManager.GetString("Sale_SpoType_Ratable", resourceCulture);
            }
        }
        
        public static string SaleInnerTransferMoney {
            get {
                return ResourceManager.GetString("SaleInnerTransferMoney", resourceCulture);
            }
        }
        
        public static string SalePublishAmount {
            get {
                return ResourceManager.GetString("SalePublishAmount", resourceCulture);
            }
        }
        
        public static string SalePublishCharge {
            get {
                return ResourceManager.GetString("SalePublishCharge", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_Applying {
            get {
                return ResourceManager.GetString("SaleSpoStatus_Applying", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_ApplyingSucceed {
            get {
                return ResourceManager.GetString("SaleSpoStatus_ApplyingSucceed", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_CheckRefuse {
            get {
                return ResourceManager.GetString("SaleSpoStatus_CheckRefuse", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_DealMoneyOk {
            get {
                return ResourceManager.GetString("SaleSpoStatus_DealMoneyOk", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_OrderTransferIng {
            get {
                return ResourceManager.GetString("SaleSpoStatus_OrderTransferIng", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_OrderTransferOk {
            get {
                return ResourceManager.GetString("SaleSpoStatus_OrderTransferOk", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_SpoStoped {
            get {
                return ResourceManager.GetString("SaleSpoStatus_SpoStoped", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_SpoStopedAndMoneyOk {
            get {
                return ResourceManager.GetString("SaleSpoStatus_SpoStopedAndMoneyOk", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_TurnBidMarketOk {
            get {
                return ResourceManager.GetString("SaleSpoStatus_TurnBidMarketOk", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_WaitForApply {
            get {
                return ResourceManager.GetString("SaleSpoStatus_WaitForApply", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_WaitForCheck {
            get {
                return ResourceManager.GetString("SaleSpoStatus_WaitForCheck", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_WaitForOrderTransfer {
            get {
                return ResourceManager.GetString("SaleSpoStatus_WaitForOrderTransfer", resourceCulture);
            }
        }
        
        public static string SaleSpoStatus_WaitUnderwrite {
            get {
                return ResourceManager.GetString("SaleSpoStatus_WaitUnderwrite", resourceCulture);
            }
        }
        
        public static string SaleSubscriptCharge {
            get {
                return ResourceManager.GetString("SaleSubscriptCharge", resourceCulture);
            }
        }
        
        public static string SaleSubscriptCharge_Return {
            get {
                return ResourceManager.GetString("SaleSubscriptCharge_Return", resourceCulture);
            }
        }
        
        public static string SaleSubscriptMargin {
            get {
                return ResourceManager.GetString("SaleSubscriptMargin", resourceCulture);
            }
        }
        
        public static string SaleSubscriptMargin_Return {
            get {
                return ResourceManager.GetString("SaleSubscriptMargin_Return", resourceCulture);
            }
        }
        
        public static string SaleUnderwriteCharge {
            get {
                return ResourceManager.GetString("SaleUnderwriteCharge", resourceCulture);
            }
        }
        
        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        public static string Select_Goods_Error {
            get {
                return ResourceManager.GetString("Select_Goods_Error", resourceCulture);
            }
        }
        
        public static string SelectGoodsView_Title {
            get {
                return ResourceManager.GetString("SelectGoodsView_Title", resourceCulture);
            }
        }
        
        public static string ServerManager_Title {
            get {
                return ResourceManager.GetString("ServerManager_Title", resourceCulture);
            }
        }
        
        public static string SpareLinked {
            get {
                return ResourceManager.GetString("SpareLinked", resourceCulture);
            }
        }
        
        public static string SPO_Direct {
            get {
                return ResourceManager.GetString("SPO_Direct", resourceCulture);
            }
        }
        
        public static string SPO_Ratable {
            get {
                return ResourceManager.GetString("SPO_Ratable", resourceCulture);
            }
        }
        
        public static string SPO_UnderWrite {
            get {
                return ResourceManager.GetString("SPO_UnderWrite", resourceCulture);
            }
        }
        
        public static string SpoRationInfoGenerated {
            get {
                return ResourceManager.GetString("SpoRationInfoGenerated", resourceCulture);
            }
        }
        
        public static string Strategic {
            get {
                return ResourceManager.GetString("Strategic", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_Go {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_Go", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_GoTo {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_GoTo", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_NextPage {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_NextPage", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_Page {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_Page", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_PrevPage {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_PrevPage", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_Publisher {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_Publisher", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_Title {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_Title", resourceCulture);
            }
        }
        
        public static string SystemAnnouncementView_ValidDate {
            get {
                return ResourceManager.GetString("SystemAnnouncementView_ValidDate", resourceCulture);
            }
        }
        
        public static string SystemExit {
            get {
                return ResourceManager.GetString("SystemExit", resourceCulture);
            }
        }
        
        public static string SystemRoleFinanceAdministrator {
            get {
                return ResourceManager.GetString("SystemRoleFinanceAdministrator", resourceCulture);
            }
        }
        
        public static string SystemRoleFinanceSeller {
            get {
                return ResourceManager.GetString("SystemRoleFinanceSeller", resourceCulture);
            }
        }
        
        public static string SystemRoleFinanceSubscriber {
            get {
                return ResourceManager.GetString("SystemRoleFinanceSubscriber", resourceCulture);
            }
        }
        
        public static string SystemServiceAllMarket {
            get {
                return ResourceManager.GetString("SystemServiceAllMarket", resourceCulture);
            }
        }
        
        public static string SystemServiceOptional {
            get {
                return ResourceManager.GetString("SystemServiceOptional", resourceCulture);
            }
        }
        
        public static string TestSpeed {
            get {
                return ResourceManager.GetString("TestSpeed", resourceCulture);
            }
        }
        
        public static string Text_AccountAuthorizedStatus {
            get {
                return ResourceManager.GetString("Text_AccountAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Text_AccountCode {
            get {
                return ResourceManager.GetString("Text_AccountCode", resourceCulture);
            }
        }
        
        public static string Text_AccountName {
            get {
                return ResourceManager.GetString("Text_AccountName", resourceCulture);
            }
        }
        
        public static string Text_ActualRiskRate {
            get {
                return ResourceManager.GetString("Text_ActualRiskRate", resourceCulture);
            }
        }
        
        public static string Text_Address {
            get {
                return ResourceManager.GetString("Text_Address", resourceCulture);
            }
        }
        
        public static string Text_ApplyTime {
            get {
                return ResourceManager.GetString("Text_ApplyTime", resourceCulture);
            }
        }
        
        public static string Text_CardNumber {
            get {
                return ResourceManager.GetString("Text_CardNumber", resourceCulture);
            }
        }
        
        public static string Text_Charge {
            get {
                return ResourceManager.GetString("Text_Charge", resourceCulture);
            }
        }
        
        public static string Text_City {
            get {
                return ResourceManager.GetString("Text_City", resourceCulture);
            }
        }
        
        public static string Text_ConfPassword {
            get {
                return ResourceManager.GetString("Text_ConfPassword", resourceCulture);
            }
        }
        
        public static string Text_Consignee {
            get {
                return ResourceManager.GetString("Text_Consignee", resourceCulture);
            }
        }
        
        public static string Text_Content {
            get {
                return ResourceManager.GetString("Text_Content", resourceCulture);
            }
        }
        
        public static string Text_CurrenTime {
            get {
                return ResourceManager.GetString("Text_CurrenTime", resourceCulture);
            }
        }
        
        public static string Text_Date {
            get {
                return ResourceManager.GetString("Text_Date", resourceCulture);
            }
        }
        
        public static string Text_DeliveryBusinStuep {
            get {
                return ResourceManager.GetString("Text_DeliveryBusinStuep", resourceCulture);
            }
        }
        
        public static string Text_DeliveryDirection {
            get {
                return ResourceManager.GetString("Text_DeliveryDirection", resourceCulture);
            }
        }
        
        public static string Text_DeliveryGoods {
            get {
                return ResourceManager.GetString("Text_DeliveryGoods", resourceCulture);
            }
        }
        
        public static string Text_DeliveryHoldId {
            get {
                return ResourceManager.GetString("Text_DeliveryHoldId", resourceCulture);
            }
        }
        
        public static string Text_DeliveryID {
            get {
                return ResourceManager.GetString("Text_DeliveryID", resourceCulture);
            }
        }
        
        public static string Text_DeliveryInSell {
            get {
                return ResourceManager.GetString("Text_DeliveryInSell", resourceCulture);
            }
        }
        
        public static string Text_DeliveryLots {
            get {
                return ResourceManager.GetString("Text_DeliveryLots", resourceCulture);
            }
        }
        
        public static string Text_DeliveryMarket {
            get {
                return ResourceManager.GetString("Text_DeliveryMarket", resourceCulture);
            }
        }
        
        public static string Text_DeliveryNumber {
            get {
                return ResourceManager.GetString("Text_DeliveryNumber", resourceCulture);
            }
        }
        
        public static string Text_DeliveryOutSell {
            get {
                return ResourceManager.GetString("Text_DeliveryOutSell", resourceCulture);
            }
        }
        
        public static string Text_DeliveryPayment {
            get {
                return ResourceManager.GetString("Text_DeliveryPayment", resourceCulture);
            }
        }
        
        public static string Text_DeliveryPrice {
            get {
                return ResourceManager.GetString("Text_DeliveryPrice", resourceCulture);
            }
        }
        
        public static string Text_DeliveryQty {
            get {
                return ResourceManager.GetString("Text_DeliveryQty", resourceCulture);
            }
        }
        
        public static string Text_DeliveryStatus {
            get {
                return ResourceManager.GetString("Text_DeliveryStatus", resourceCulture);
            }
        }
        
        public static string Text_DeliveryStorage {
            get {
                return ResourceManager.GetString("Text_DeliveryStorage", resourceCulture);
            }
        }
        
        public static string Text_DetailedAddress {
            get {
                return ResourceManager.GetString("Text_DetailedAddress", resourceCulture);
            }
        }
        
        public static string Text_Direction {
            get {
                return ResourceManager.GetString("Text_Direction", resourceCulture);
            }
        }
        
        public static string Text_EditCustomCycleView {
            get {
                return ResourceManager.GetString("Text_EditCustomCycleView", resourceCulture);
            }
        }
        
        public static string Text_ExchAuthorizedStatus {
            get {
                return ResourceManager.GetString("Text_ExchAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Text_FixedTelephone {
            get {
                return ResourceManager.GetString("Text_FixedTelephone", resourceCulture);
            }
        }
        
        public static string Text_FixedTelephones {
            get {
                return ResourceManager.GetString("Text_FixedTelephones", resourceCulture);
            }
        }
        
        public static string Text_Goods {
            get {
                return ResourceManager.GetString("Text_Goods", resourceCulture);
            }
        }
        
        public static string Text_GoodsBreedCode {
            get {
                return ResourceManager.GetString("Text_GoodsBreedCode", resourceCulture);
            }
        }
        
        public static string Text_GoodsBreedName {
            get {
                return ResourceManager.GetString("Text_GoodsBreedName", resourceCulture);
            }
        }
        
        public static string Text_GoodsCode {
            get {
                return ResourceManager.GetString("Text_GoodsCode", resourceCulture);
            }
        }
        
        public static string Text_GoodsName {
            get {
                return ResourceManager.GetString("Text_GoodsName", resourceCulture);
            }
        }
        
        public static string Text_HandsCount {
            get {
                return ResourceManager.GetString("Text_HandsCount", resourceCulture);
            }
        }
        
        public static string Text_HoldIDs {
            get {
                return ResourceManager.GetString("Text_HoldIDs", resourceCulture);
            }
        }
        
        public static string Text_IP {
            get {
                return ResourceManager.GetString("Text_IP", resourceCulture);
            }
        }
        
        public static string Text_Link {
            get {
                return ResourceManager.GetString("Text_Link", resourceCulture);
            }
        }
        
        public static string Text_OldCapitalPassword {
            get {
                return ResourceManager.GetString("Text_OldCapitalPassword", resourceCulture);
            }
        }
        
        public static string Text_OldCommunicationPassword {
            get {
                return ResourceManager.GetString("Text_OldCommunicationPassword", resourceCulture);
            }
        }
        
        public static string Text_OldTelphonePassword {
            get {
                return ResourceManager.GetString("Text_OldTelphonePassword", resourceCulture);
            }
        }
        
        public static string Text_OldTradePassword {
            get {
                return ResourceManager.GetString("Text_OldTradePassword", resourceCulture);
            }
        }
        
        public static string Text_OrderId {
            get {
                return ResourceManager.GetString("Text_OrderId", resourceCulture);
            }
        }
        
        public static string Text_Password {
            get {
                return ResourceManager.GetString("Text_Password", resourceCulture);
            }
        }
        
        public static string Text_PersonalInformation {
            get {
                return ResourceManager.GetString("Text_PersonalInformation", resourceCulture);
            }
        }
    }
}
