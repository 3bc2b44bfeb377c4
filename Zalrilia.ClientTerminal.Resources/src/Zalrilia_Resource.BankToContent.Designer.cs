namespace Zalrilia.ClientTerminal.Resources {
    public partial class Zalrilia_Resource {
        
        public static string Bank_Update_Title {
            get {
                return ResourceManager.GetString("Bank_Update_Title", resourceCulture);
            }
        }
        
        public static string Bank_Views_AccountName {
            get {
                return ResourceManager.GetString("Bank_Views_AccountName", resourceCulture);
            }
        }
        
        public static string Bank_Views_AvailableFund {
            get {
                return ResourceManager.GetString("Bank_Views_AvailableFund", resourceCulture);
            }
        }
        
        public static string Bank_Views_BankAccount {
            get {
                return ResourceManager.GetString("Bank_Views_BankAccount", resourceCulture);
            }
        }
        
        public static string Bank_Views_BankDate {
            get {
                return ResourceManager.GetString("Bank_Views_BankDate", resourceCulture);
            }
        }
        
        public static string Bank_Views_Cancel {
            get {
                return ResourceManager.GetString("Bank_Views_Cancel", resourceCulture);
            }
        }
        
        public static string Bank_Views_ChangeBankAccount {
            get {
                return ResourceManager.GetString("Bank_Views_ChangeBankAccount", resourceCulture);
            }
        }
        
        public static string Bank_Views_ConfirmNewBankAccount {
            get {
                return ResourceManager.GetString("Bank_Views_ConfirmNewBankAccount", resourceCulture);
            }
        }
        
        public static string Bank_Views_DepositAmount {
            get {
                return ResourceManager.GetString("Bank_Views_DepositAmount", resourceCulture);
            }
        }
        
        public static string Bank_Views_FillInfoOfSign {
            get {
                return ResourceManager.GetString("Bank_Views_FillInfoOfSign", resourceCulture);
            }
        }
        
        public static string Bank_Views_FundPassword {
            get {
                return ResourceManager.GetString("Bank_Views_FundPassword", resourceCulture);
            }
        }
        
        public static string Bank_Views_HandlProceduresInCCB {
            get {
                return ResourceManager.GetString("Bank_Views_HandlProceduresInCCB", resourceCulture);
            }
        }
        
        public static string Bank_Views_NewBankAccount {
            get {
                return ResourceManager.GetString("Bank_Views_NewBankAccount", resourceCulture);
            }
        }
        
        public static string Bank_Views_Ok {
            get {
                return ResourceManager.GetString("Bank_Views_Ok", resourceCulture);
            }
        }
        
        public static string Bank_Views_OldBankInfo {
            get {
                return ResourceManager.GetString("Bank_Views_OldBankInfo", resourceCulture);
            }
        }
        
        public static string Bank_Views_OpenAccountBank {
            get {
                return ResourceManager.GetString("Bank_Views_OpenAccountBank", resourceCulture);
            }
        }
        
        public static string Bank_Views_OpenAccountBankName {
            get {
                return ResourceManager.GetString("Bank_Views_OpenAccountBankName", resourceCulture);
            }
        }
        
        public static string Bank_Views_Refresh {
            get {
                return ResourceManager.GetString("Bank_Views_Refresh", resourceCulture);
            }
        }
        
        public static string Bank_Views_Remarks {
            get {
                return ResourceManager.GetString("Bank_Views_Remarks", resourceCulture);
            }
        }
        
        public static string Bank_Views_RiskTipsOfReading {
            get {
                return ResourceManager.GetString("Bank_Views_RiskTipsOfReading", resourceCulture);
            }
        }
        
        public static string Bank_Views_SignBank {
            get {
                return ResourceManager.GetString("Bank_Views_SignBank", resourceCulture);
            }
        }
        
        public static string Bank_Views_SignBankName {
            get {
                return ResourceManager.GetString("Bank_Views_SignBankName", resourceCulture);
            }
        }
        
        public static string Bank_Views_SignOfBank {
            get {
                return ResourceManager.GetString("Bank_Views_SignOfBank", resourceCulture);
            }
        }
        
        public static string Bank_Views_TelPhonBankPassword {
            get {
                return ResourceManager.GetString("Bank_Views_TelPhonBankPassword", resourceCulture);
            }
        }

        public static string Bank_Views_WithdrawAmount {
            get {
                return ResourceManager.GetString("Bank_Views_WithdrawAmount", resourceCulture);
            }
        }
        
        public static string BankTransfer {
            get {
                return ResourceManager.GetString("BankTransfer", resourceCulture);
            }
        }
        
        public static string BidBalancePL {
            get {
                return ResourceManager.GetString("BidBalancePL", resourceCulture);
            }
        }
        
        public static string BidCancel {
            get {
                return ResourceManager.GetString("BidCancel", resourceCulture);
            }
        }
        
        public static string BidClosePL {
            get {
                return ResourceManager.GetString("BidClosePL", resourceCulture);
            }
        }
        
        public static string BidContango {
            get {
                return ResourceManager.GetString("BidContango", resourceCulture);
            }
        }
        
        public static string BiddingFullAmount {
            get {
                return ResourceManager.GetString("BiddingFullAmount", resourceCulture);
            }
        }
        
        public static string BidDivideBalancePL {
            get {
                return ResourceManager.GetString("BidDivideBalancePL", resourceCulture);
            }
        }
        
        public static string BidDivideClosePL {
            get {
                return ResourceManager.GetString("BidDivideClosePL", resourceCulture);
            }
        }
        
        public static string BidDivideContango {
            get {
                return ResourceManager.GetString("BidDivideContango", resourceCulture);
            }
        }
        
        public static string BidDivideStorageSaveCharge {
            get {
                return ResourceManager.GetString("BidDivideStorageSaveCharge", resourceCulture);
            }
        }
        
        public static string BidDivideTradeCommision {
            get {
                return ResourceManager.GetString("BidDivideTradeCommision", resourceCulture);
            }
        }
        
        public static string BidDynamicHoldCharge {
            get {
                return ResourceManager.GetString("BidDynamicHoldCharge", resourceCulture);
            }
        }
        
        public static string BidDynamicHoldProfit {
            get {
                return ResourceManager.GetString("BidDynamicHoldProfit", resourceCulture);
            }
        }
        
        public static string BidMarketClose {
            get {
                return ResourceManager.GetString("BidMarketClose", resourceCulture);
            }
        }
        
        public static string BidMarketOpen {
            get {
                return ResourceManager.GetString("BidMarketOpen", resourceCulture);
            }
        }
        
        public static string BidOrderClose {
            get {
                return ResourceManager.GetString("BidOrderClose", resourceCulture);
            }
        }
        
        public static string BidOrderOpen {
            get {
                return ResourceManager.GetString("BidOrderOpen", resourceCulture);
            }
        }
        
        public static string BidStorageSaveCharge {
            get {
                return ResourceManager.GetString("BidStorageSaveCharge", resourceCulture);
            }
        }
        
        public static string BidTradeCommision {
            get {
                return ResourceManager.GetString("BidTradeCommision", resourceCulture);
            }
        }
        
        public static string Busy_Summit_Wait {
            get {
                return ResourceManager.GetString("Busy_Summit_Wait", resourceCulture);
            }
        }
        
        public static string Button_Agent {
            get {
                return ResourceManager.GetString("Button_Agent", resourceCulture);
            }
        }
        
        public static string Button_CanCancel {
            get {
                return ResourceManager.GetString("Button_CanCancel", resourceCulture);
            }
        }
        
        public static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        public static string Button_Cancellation {
            get {
                return ResourceManager.GetString("Button_Cancellation", resourceCulture);
            }
        }
        
        public static string Button_Clear {
            get {
                return ResourceManager.GetString("Button_Clear", resourceCulture);
            }
        }
        
        public static string Button_Clear1 {
            get {
                return ResourceManager.GetString("Button_Clear1", resourceCulture);
            }
        }
        
        public static string Button_Close {
            get {
                return ResourceManager.GetString("Button_Close", resourceCulture);
            }
        }
        
        public static string Button_CloseAllOrder {
            get {
                return ResourceManager.GetString("Button_CloseAllOrder", resourceCulture);
            }
        }
        
        public static string Button_Confirm {
            get {
                return ResourceManager.GetString("Button_Confirm", resourceCulture);
            }
        }
        
        public static string Button_Confirm2 {
            get {
                return ResourceManager.GetString("Button_Confirm2", resourceCulture);
            }
        }
        
        public static string Button_Copy_Link {
            get {
                return ResourceManager.GetString("Button_Copy_Link", resourceCulture);
            }
        }
        
        public static string Button_Default {
            get {
                return ResourceManager.GetString("Button_Default", resourceCulture);
            }
        }
        
        public static string Button_Delete {
            get {
                return ResourceManager.GetString("Button_Delete", resourceCulture);
            }
        }
        
        public static string Button_Determine {
            get {
                return ResourceManager.GetString("Button_Determine", resourceCulture);
            }
        }
        
        public static string Button_Down {
            get {
                return ResourceManager.GetString("Button_Down", resourceCulture);
            }
        }
        
        public static string Button_Export {
            get {
                return ResourceManager.GetString("Button_Export", resourceCulture);
            }
        }
        
        public static string Button_InSelected {
            get {
                return ResourceManager.GetString("Button_InSelected", resourceCulture);
            }
        }
        
        public static string Button_Last {
            get {
                return ResourceManager.GetString("Button_Last", resourceCulture);
            }
        }
        
        public static string Button_LeftKey {
            get {
                return ResourceManager.GetString("Button_LeftKey", resourceCulture);
            }
        }
        
        public static string Button_LimitCloseOrder {
            get {
                return ResourceManager.GetString("Button_LimitCloseOrder", resourceCulture);
            }
        }
        
        public static string Button_Login {
            get {
                return ResourceManager.GetString("Button_Login", resourceCulture);
            }
        }
        
        public static string Button_MarketCloseOrder {
            get {
                return ResourceManager.GetString("Button_MarketCloseOrder", resourceCulture);
            }
        }
        
        public static string Button_NewBulid {
            get {
                return ResourceManager.GetString("Button_NewBulid", resourceCulture);
            }
        }
        
        public static string Button_Next {
            get {
                return ResourceManager.GetString("Button_Next", resourceCulture);
            }
        }
        
        public static string Button_NextStep {
            get {
                return ResourceManager.GetString("Button_NextStep", resourceCulture);
            }
        }
        
        public static string Button_Ok {
            get {
                return ResourceManager.GetString("Button_Ok", resourceCulture);
            }
        }
        
        public static string Button_OutSelected {
            get {
                return ResourceManager.GetString("Button_OutSelected", resourceCulture);
            }
        }
        
        public static string Button_Print {
            get {
                return ResourceManager.GetString("Button_Print", resourceCulture);
            }
        }
        
        public static string Button_Refresh {
            get {
                return ResourceManager.GetString("Button_Refresh", resourceCulture);
            }
        }
        
        public static string Button_Refuse {
            get {
                return ResourceManager.GetString("Button_Refuse", resourceCulture);
            }
        }
        
        public static string Button_Reset {
            get {
                return ResourceManager.GetString("Button_Reset", resourceCulture);
            }
        }
        
        public static string Button_ReturnLogin {
            get {
                return ResourceManager.GetString("Button_ReturnLogin", resourceCulture);
            }
        }
        
        public static string Button_RightKey {
            get {
                return ResourceManager.GetString("Button_RightKey", resourceCulture);
            }
        }
        
        public static string Button_Save {
            get {
                return ResourceManager.GetString("Button_Save", resourceCulture);
            }
        }
        
        public static string Button_Search {
            get {
                return ResourceManager.GetString("Button_Search", resourceCulture);
            }
        }
        
        public static string Button_Search1 {
            get {
                return ResourceManager.GetString("Button_Search1", resourceCulture);
            }
        }
        
        public static string Button_See {
            get {
                return ResourceManager.GetString("Button_See", resourceCulture);
            }
        }
        
        public static string Button_Speed {
            get {
                return ResourceManager.GetString("Button_Speed", resourceCulture);
            }
        }
        
        public static string Button_Submit {
            get {
                return ResourceManager.GetString("Button_Submit", resourceCulture);
            }
        }
        
        public static string Button_System {
            get {
                return ResourceManager.GetString("Button_System", resourceCulture);
            }
        }
        
        public static string Button_Up {
            get {
                return ResourceManager.GetString("Button_Up", resourceCulture);
            }
        }
        
        public static string Button_Update {
            get {
                return ResourceManager.GetString("Button_Update", resourceCulture);
            }
        }
        
        public static string Button_WriteInvesteLog {
            get {
                return ResourceManager.GetString("Button_WriteInvesteLog", resourceCulture);
            }
        }

        public static string Buyin_Or_Sellout {
            get {
                return ResourceManager.GetString("Buyin_Or_Sellout", resourceCulture);
            }
        }
        
        public static string BuyNumIsNotNull {
            get {
                return ResourceManager.GetString("BuyNumIsNotNull", resourceCulture);
            }
        }
        
        public static string China_Net {
            get {
                return ResourceManager.GetString("China_Net", resourceCulture);
            }
        }
        
        public static string ChinaNetMianLinked {
            get {
                return ResourceManager.GetString("ChinaNetMianLinked", resourceCulture);
            }
        }
        
        public static string ClosePage_Tilte_OrderNum {
            get {
                return ResourceManager.GetString("ClosePage_Tilte_OrderNum", resourceCulture);
            }
        }
        
        public static string ClosePage_Title {
            get {
                return ResourceManager.GetString("ClosePage_Title", resourceCulture);
            }
        }
        
        public static string CloseplAdjust {
            get {
                return ResourceManager.GetString("CloseplAdjust", resourceCulture);
            }
        }
        
        public static string CloseTips_Title {
            get {
                return ResourceManager.GetString("CloseTips_Title", resourceCulture);
            }
        }
        
        public static string CloseTips_Title_Limit {
            get {
                return ResourceManager.GetString("CloseTips_Title_Limit", resourceCulture);
            }
        }
        
        public static string Collect {
            get {
                return ResourceManager.GetString("Collect", resourceCulture);
            }
        }
        
        public static string CommonEnum_Cs_GeneralStorage {
            get {
                return ResourceManager.GetString("CommonEnum_Cs_GeneralStorage", resourceCulture);
            }
        }
        
        public static string CommonEnum_Cs_SaleStorage {
            get {
                return ResourceManager.GetString("CommonEnum_Cs_SaleStorage", resourceCulture);
            }
        }
        
        public static string CommonStringsCFFEX {
            get {
                return ResourceManager.GetString("CommonStringsCFFEX", resourceCulture);
            }
        }
        
        public static string CommonStringsCZCE {
            get {
                return ResourceManager.GetString("CommonStringsCZCE", resourceCulture);
            }
        }
        
        public static string CommonStringsDCE {
            get {
                return ResourceManager.GetString("CommonStringsDCE", resourceCulture);
            }
        }
        
        public static string CommonStringsForex {
            get {
                return ResourceManager.GetString("CommonStringsForex", resourceCulture);
            }
        }
        
        public static string CommonStringsInformationPrompt {
            get {
                return ResourceManager.GetString("CommonStringsInformationPrompt", resourceCulture);
            }
        }
        
        public static string CommonStringsNoAccountTitle {
            get {
                return ResourceManager.GetString("CommonStringsNoAccountTitle", resourceCulture);
            }
        }
        
        public static string CommonStringsPreciousMetal {
            get {
                return ResourceManager.GetString("CommonStringsPreciousMetal", resourceCulture);
            }
        }
        
        public static string CommonStringsQuoteAnalysis {
            get {
                return ResourceManager.GetString("CommonStringsQuoteAnalysis", resourceCulture);
            }
        }
        
        public static string CommonStringsQuoteList {
            get {
                return ResourceManager.GetString("CommonStringsQuoteList", resourceCulture);
            }
        }
        
        public static string CommonStringsRealTimeNews {
            get {
                return ResourceManager.GetString("CommonStringsRealTimeNews", resourceCulture);
            }
        }
        
        public static string CommonStringsSelectGoodsPrompt {
            get {
                return ResourceManager.GetString("CommonStringsSelectGoodsPrompt", resourceCulture);
            }
        }
        
        public static string CommonStringsSHCE {
            get {
                return ResourceManager.GetString("CommonStringsSHCE", resourceCulture);
            }
        }
        
        public static string CommonStringsSHFE {
            get {
                return ResourceManager.GetString("CommonStringsSHFE", resourceCulture);
            }
        }
        
        public static string CommonStringsSZCE {
            get {
                return ResourceManager.GetString("CommonStringsSZCE", resourceCulture);
            }
        }
        
        public static string CommunicationSet_Title {
            get {
                return ResourceManager.GetString("CommunicationSet_Title", resourceCulture);
            }
        }
        
        public static string Content_AccountAuthorizedStatus {
            get {
                return ResourceManager.GetString("Content_AccountAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Content_AccountCode {
            get {
                return ResourceManager.GetString("Content_AccountCode", resourceCulture);
            }
        }
        
        public static string Content_AccountName {
            get {
                return ResourceManager.GetString("Content_AccountName", resourceCulture);
            }
        }
        
        public static string Content_AccountNumber {
            get {
                return ResourceManager.GetString("Content_AccountNumber", resourceCulture);
            }
        }
        
        public static string Content_Address {
            get {
                return ResourceManager.GetString("Content_Address", resourceCulture);
            }
        }
        
        public static string Content_AgencyAskQty {
            get {
                return ResourceManager.GetString("Content_AgencyAskQty", resourceCulture);
            }
        }
        
        public static string Content_AgencyBidQty {
            get {
                return ResourceManager.GetString("Content_AgencyBidQty", resourceCulture);
            }
        }
        
        public static string Content_Agent {
            get {
                return ResourceManager.GetString("Content_Agent", resourceCulture);
            }
        }
        
        public static string Content_AgentAddress {
            get {
                return ResourceManager.GetString("Content_AgentAddress", resourceCulture);
            }
        }
        
        public static string Content_AgreeUnit {
            get {
                return ResourceManager.GetString("Content_AgreeUnit", resourceCulture);
            }
        }
        
        public static string Content_AlternativeHeader {
            get {
                return ResourceManager.GetString("Content_AlternativeHeader", resourceCulture);
            }
        }
        
        public static string Content_Amount {
            get {
                return ResourceManager.GetString("Content_Amount", resourceCulture);
            }
        }
        
        public static string Content_Amount_Money {
            get {
                return ResourceManager.GetString("Content_Amount_Money", resourceCulture);
            }
        }
        
        public static string Content_AmountLog {
            get {
                return ResourceManager.GetString("Content_AmountLog", resourceCulture);
            }
        }
        
        public static string Content_Amplitude {
            get {
                return ResourceManager.GetString("Content_Amplitude", resourceCulture);
            }
        }
        
        public static string Content_AnalysisMarket {
            get {
                return ResourceManager.GetString("Content_AnalysisMarket", resourceCulture);
            }
        }
        
        public static string Content_AnalysisServer {
            get {
                return ResourceManager.GetString("Content_AnalysisServer", resourceCulture);
            }
        }
        
        public static string Content_Apply {
            get {
                return ResourceManager.GetString("Content_Apply", resourceCulture);
            }
        }
        
        public static string Content_ApplyBussesID {
            get {
                return ResourceManager.GetString("Content_ApplyBussesID", resourceCulture);
            }
        }
        
        public static string Content_ApplyDateTime {
            get {
                return ResourceManager.GetString("Content_ApplyDateTime", resourceCulture);
            }
        }
        
        public static string Content_ApplyDirection {
            get {
                return ResourceManager.GetString("Content_ApplyDirection", resourceCulture);
            }
        }
        
        public static string Content_ApplyEndTime {
            get {
                return ResourceManager.GetString("Content_ApplyEndTime", resourceCulture);
            }
        }
        
        public static string Content_ApplyEntrust {
            get {
                return ResourceManager.GetString("Content_ApplyEntrust", resourceCulture);
            }
        }
        
        public static string Content_ApplyOK {
            get {
                return ResourceManager.GetString("Content_ApplyOK", resourceCulture);
            }
        }
        
        public static string Content_ApplyOrderId {
            get {
                return ResourceManager.GetString("Content_ApplyOrderId", resourceCulture);
            }
        }
        
        public static string Content_ApplyQty {
            get {
                return ResourceManager.GetString("Content_ApplyQty", resourceCulture);
            }
        }
        
        public static string Content_ApplyRemarkTitle {
            get {
                return ResourceManager.GetString("Content_ApplyRemarkTitle", resourceCulture);
            }
        }
        
        public static string Content_ApplyStartTime {
            get {
                return ResourceManager.GetString("Content_ApplyStartTime", resourceCulture);
            }
        }
        
        public static string Content_ApplyTime {
            get {
                return ResourceManager.GetString("Content_ApplyTime", resourceCulture);
            }
        }
        
        public static string Content_ApplyTimes {
            get {
                return ResourceManager.GetString("Content_ApplyTimes", resourceCulture);
            }
        }
        
        public static string Content_AskDeliveryQty {
            get {
                return ResourceManager.GetString("Content_AskDeliveryQty", resourceCulture);
            }
        }
        
        public static string Content_AskTradeAccount {
            get {
                return ResourceManager.GetString("Content_AskTradeAccount", resourceCulture);
            }
        }
        
        public static string Content_Audition {
            get {
                return ResourceManager.GetString("Content_Audition", resourceCulture);
            }
        }
        
        public static string Content_AuditStatus {
            get {
                return ResourceManager.GetString("Content_AuditStatus", resourceCulture);
            }
        }
        
        public static string Content_AuthorizedStatus {
            get {
                return ResourceManager.GetString("Content_AuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Content_AvailMarginDisplay {
            get {
                return ResourceManager.GetString("Content_AvailMarginDisplay", resourceCulture);
            }
        }
        
        public static string Content_AvailQty {
            get {
                return ResourceManager.GetString("Content_AvailQty", resourceCulture);
            }
        }
        
        public static string Content_Bank {
            get {
                return ResourceManager.GetString("Content_Bank", resourceCulture);
            }
        }
        
        public static string Content_BankAccount {
            get {
                return ResourceManager.GetString("Content_BankAccount", resourceCulture);
            }
        }
        
        public static string Content_BankAccountConfirm {
            get {
                return ResourceManager.GetString("Content_BankAccountConfirm", resourceCulture);
            }
        }
        
        public static string Content_BankData {
            get {
                return ResourceManager.GetString("Content_BankData", resourceCulture);
            }
        }
        
        public static string Content_BankName {
            get {
                return ResourceManager.GetString("Content_BankName", resourceCulture);
            }
        }
        
        public static string Content_BankPassword {
            get {
                return ResourceManager.GetString("Content_BankPassword", resourceCulture);
            }
        }
        
        public static string Content_BasedOn {
            get {
                return ResourceManager.GetString("Content_BasedOn", resourceCulture);
            }
        }
        
        public static string Content_BidDeliveryQty {
            get {
                return ResourceManager.GetString("Content_BidDeliveryQty", resourceCulture);
            }
        }
        
        public static string Content_BidTradeAccount {
            get {
                return ResourceManager.GetString("Content_BidTradeAccount", resourceCulture);
            }
        }
        
        public static string Content_BreakSign {
            get {
                return ResourceManager.GetString("Content_BreakSign", resourceCulture);
            }
        }
        
        public static string Content_BusinessResult {
            get {
                return ResourceManager.GetString("Content_BusinessResult", resourceCulture);
            }
        }
        
        public static string Content_BusinessStep {
            get {
                return ResourceManager.GetString("Content_BusinessStep", resourceCulture);
            }
        }
        
        public static string Content_Busy {
            get {
                return ResourceManager.GetString("Content_Busy", resourceCulture);
            }
        }
        
        public static string Content_Busy1 {
            get {
                return ResourceManager.GetString("Content_Busy1", resourceCulture);
            }
        }
        
        public static string Content_CanceledQty {
            get {
                return ResourceManager.GetString("Content_CanceledQty", resourceCulture);
            }
        }
        
        public static string Content_CancelQty {
            get {
                return ResourceManager.GetString("Content_CancelQty", resourceCulture);
            }
        }
        
        public static string Content_CapitalInformation {
            get {
                return ResourceManager.GetString("Content_CapitalInformation", resourceCulture);
            }
        }
        
        public static string Content_CapitalPWDUpdate {
            get {
                return ResourceManager.GetString("Content_CapitalPWDUpdate", resourceCulture);
            }
        }
        
        public static string Content_CardNumber {
            get {
                return ResourceManager.GetString("Content_CardNumber", resourceCulture);
            }
        }
        
        public static string Content_Center {
            get {
                return ResourceManager.GetString("Content_Center", resourceCulture);
            }
        }
        
        public static string Content_Charge {
            get {
                return ResourceManager.GetString("Content_Charge", resourceCulture);
            }
        }
        
        public static string Content_Charge1 {
            get {
                return ResourceManager.GetString("Content_Charge1", resourceCulture);
            }
        }
        
        public static string Content_Chinese {
            get {
                return ResourceManager.GetString("Content_Chinese", resourceCulture);
            }
        }
        
        public static string Content_Close {
            get {
                return ResourceManager.GetString("Content_Close", resourceCulture);
            }
        }
        
        public static string Content_Close1 {
            get {
                return ResourceManager.GetString("Content_Close1", resourceCulture);
            }
        }
        
        public static string Content_CloseDate {
            get {
                return ResourceManager.GetString("Content_CloseDate", resourceCulture);
            }
        }
        
        public static string Content_CloseNumber {
            get {
                return ResourceManager.GetString("Content_CloseNumber", resourceCulture);
            }
        }
        
        public static string Content_ClosePrice {
            get {
                return ResourceManager.GetString("Content_ClosePrice", resourceCulture);
            }
        }
        
        public static string Content_Code {
            get {
                return ResourceManager.GetString("Content_Code", resourceCulture);
            }
        }
        
        public static string Content_CommunicationPwd {
            get {
                return ResourceManager.GetString("Content_CommunicationPwd", resourceCulture);
            }
        }
        
        public static string Content_CommunicationPWDUpdate {
            get {
                return ResourceManager.GetString("Content_CommunicationPWDUpdate", resourceCulture);
            }
        }
        
        public static string Content_CompanyName {
            get {
                return ResourceManager.GetString("Content_CompanyName", resourceCulture);
            }
        }
        
        public static string Content_CompletePrice {
            get {
                return ResourceManager.GetString("Content_CompletePrice", resourceCulture);
            }
        }
        
        public static string Content_Consignee {
            get {
                return ResourceManager.GetString("Content_Consignee", resourceCulture);
            }
        }
        
        public static string Content_Contact {
            get {
                return ResourceManager.GetString("Content_Contact", resourceCulture);
            }
        }
        
        public static string Content_Copyright {
            get {
                return ResourceManager.GetString("Content_Copyright", resourceCulture);
            }
        }
        
        public static string Content_Count {
            get {
                return ResourceManager.GetString("Content_Count", resourceCulture);
            }
        }
        
        public static string Content_CredentialTypeName {
            get {
                return ResourceManager.GetString("Content_CredentialTypeName", resourceCulture);
            }
        }
        
        public static string Content_Currency {
            get {
                return ResourceManager.GetString("Content_Currency", resourceCulture);
            }
        }
        
        public static string Content_Current {
            get {
                return ResourceManager.GetString("Content_Current", resourceCulture);
            }
        }
        
        public static string Content_CurrentBankCardType {
            get {
                return ResourceManager.GetString("Content_CurrentBankCardType", resourceCulture);
            }
        }
        
        public static string Content_CurrentCity {
            get {
                return ResourceManager.GetString("Content_CurrentCity", resourceCulture);
            }
        }
        
        public static string Content_CurrentProvince {
            get {
                return ResourceManager.GetString("Content_CurrentProvince", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_AccountName {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_AccountName", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_AgentCID {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_AgentCID", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_AgentCredentialType {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_AgentCredentialType", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_AgentName {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_AgentName", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_BankAccount {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_BankAccount", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_CredentialNumber {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_CredentialNumber", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_PaymentNumber {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_PaymentNumber", resourceCulture);
            }
        }
        
        public static string Content_CurrentSigningBank_ProtocolNumber {
            get {
                return ResourceManager.GetString("Content_CurrentSigningBank_ProtocolNumber", resourceCulture);
            }
        }
        
        public static string Content_CurrentVolumeDisplay {
            get {
                return ResourceManager.GetString("Content_CurrentVolumeDisplay", resourceCulture);
            }
        }
        
        public static string Content_CusBankName {
            get {
                return ResourceManager.GetString("Content_CusBankName", resourceCulture);
            }
        }
        
        public static string Content_CustomerNetQty {
            get {
                return ResourceManager.GetString("Content_CustomerNetQty", resourceCulture);
            }
        }
        
        public static string Content_Customize {
            get {
                return ResourceManager.GetString("Content_Customize", resourceCulture);
            }
        }
        
        public static string Content_CustomTradeFloatPLDisplay {
            get {
                return ResourceManager.GetString("Content_CustomTradeFloatPLDisplay", resourceCulture);
            }
        }
        
        public static string Content_Daily {
            get {
                return ResourceManager.GetString("Content_Daily", resourceCulture);
            }
        }
        
        public static string Content_Date {
            get {
                return ResourceManager.GetString("Content_Date", resourceCulture);
            }
        }
        
        public static string Content_DateTime {
            get {
                return ResourceManager.GetString("Content_DateTime", resourceCulture);
            }
        }
        
        public static string Content_DateTime1 {
            get {
                return ResourceManager.GetString("Content_DateTime1", resourceCulture);
            }
        }
        
        public static string Content_DeclarePrice {
            get {
                return ResourceManager.GetString("Content_DeclarePrice", resourceCulture);
            }
        }
        
        public static string Content_DeferredCharge {
            get {
                return ResourceManager.GetString("Content_DeferredCharge", resourceCulture);
            }
        }
        
        public static string Content_DeferredCompensationFee {
            get {
                return ResourceManager.GetString("Content_DeferredCompensationFee", resourceCulture);
            }
        }
        
        public static string Content_DeleteLog {
            get {
                return ResourceManager.GetString("Content_DeleteLog", resourceCulture);
            }
        }
        
        public static string Content_Delivery {
            get {
                return ResourceManager.GetString("Content_Delivery", resourceCulture);
            }
        }
        
        public static string Content_DeliveryApplyLot {
            get {
                return ResourceManager.GetString("Content_DeliveryApplyLot", resourceCulture);
            }
        }
        
        public static string Content_DeliveryApplyTime {
            get {
                return ResourceManager.GetString("Content_DeliveryApplyTime", resourceCulture);
            }
        }
        
        public static string Content_DeliveryAuditTime {
            get {
                return ResourceManager.GetString("Content_DeliveryAuditTime", resourceCulture);
            }
        }
        
        public static string Content_DeliveryBillID {
            get {
                return ResourceManager.GetString("Content_DeliveryBillID", resourceCulture);
            }
        }
        
        public static string Content_DeliveryCharge {
            get {
                return ResourceManager.GetString("Content_DeliveryCharge", resourceCulture);
            }
        }
        
        public static string Content_DeliveryDirection {
            get {
                return ResourceManager.GetString("Content_DeliveryDirection", resourceCulture);
            }
        }
        
        public static string Content_DeliveryFreezon {
            get {
                return ResourceManager.GetString("Content_DeliveryFreezon", resourceCulture);
            }
        }
        
        public static string Content_DeliveryGoods {
            get {
                return ResourceManager.GetString("Content_DeliveryGoods", resourceCulture);
            }
        }
        
        public static string Content_DeliveryID {
            get {
                return ResourceManager.GetString("Content_DeliveryID", resourceCulture);
            }
        }
        
        public static string Content_DeliveryInformation {
            get {
                return ResourceManager.GetString("Content_DeliveryInformation", resourceCulture);
            }
        }
    }
}
