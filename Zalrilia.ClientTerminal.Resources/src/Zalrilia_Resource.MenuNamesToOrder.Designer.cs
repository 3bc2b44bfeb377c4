namespace Zalrilia.ClientTerminal.Resources {
    public partial class Zalrilia_Resource {
        
        public static string MenuNamesTradingSettings {
            get {
                return ResourceManager.GetString("MenuNamesTradingSettings", resourceCulture);
            }
        }
        
        public static string MenuNamesTradingWriteLog {
            get {
                return ResourceManager.GetString("MenuNamesTradingWriteLog", resourceCulture);
            }
        }
        
        public static string MenuNamesVertical {
            get {
                return ResourceManager.GetString("MenuNamesVertical", resourceCulture);
            }
        }
        
        public static string MenuNamesZoomIn {
            get {
                return ResourceManager.GetString("MenuNamesZoomIn", resourceCulture);
            }
        }
        
        public static string MenuNamesZoomOut {
            get {
                return ResourceManager.GetString("MenuNamesZoomOut", resourceCulture);
            }
        }
        
        public static string MessageBox_Error_Title {
            get {
                return ResourceManager.GetString("MessageBox_Error_Title", resourceCulture);
            }
        }
        
        public static string MessageBoxSend_ContactInformation {
            get {
                return ResourceManager.GetString("MessageBoxSend_ContactInformation", resourceCulture);
            }
        }
        
        public static string MessageBoxSend_LookOver {
            get {
                return ResourceManager.GetString("MessageBoxSend_LookOver", resourceCulture);
            }
        }
        
        public static string MessageBoxSend_ProblemDescription {
            get {
                return ResourceManager.GetString("MessageBoxSend_ProblemDescription", resourceCulture);
            }
        }
        
        public static string MessageBoxSend_SpecificError {
            get {
                return ResourceManager.GetString("MessageBoxSend_SpecificError", resourceCulture);
            }
        }
        
        public static string MobileNetMianLinked {
            get {
                return ResourceManager.GetString("MobileNetMianLinked", resourceCulture);
            }
        }
        
        public static string Model_DeliveryFreeze {
            get {
                return ResourceManager.GetString("Model_DeliveryFreeze", resourceCulture);
            }
        }
        
        public static string Model_Five {
            get {
                return ResourceManager.GetString("Model_Five", resourceCulture);
            }
        }
        
        public static string Model_Four {
            get {
                return ResourceManager.GetString("Model_Four", resourceCulture);
            }
        }
        
        public static string Model_One {
            get {
                return ResourceManager.GetString("Model_One", resourceCulture);
            }
        }
        
        public static string Model_SubPrice {
            get {
                return ResourceManager.GetString("Model_SubPrice", resourceCulture);
            }
        }
        
        public static string Model_SystemPlaceOrder {
            get {
                return ResourceManager.GetString("Model_SystemPlaceOrder", resourceCulture);
            }
        }
        
        public static string Model_Three {
            get {
                return ResourceManager.GetString("Model_Three", resourceCulture);
            }
        }
        
        public static string Model_Two {
            get {
                return ResourceManager.GetString("Model_Two", resourceCulture);
            }
        }
        
        public static string Model_UserPlaceOrder {
            get {
                return ResourceManager.GetString("Model_UserPlaceOrder", resourceCulture);
            }
        }
        
        public static string Model_Zero {
            get {
                return ResourceManager.GetString("Model_Zero", resourceCulture);
            }
        }
        
        public static string Models_AlreadyReceive {
            get {
                return ResourceManager.GetString("Models_AlreadyReceive", resourceCulture);
            }
        }
        
        public static string Models_Bill {
            get {
                return ResourceManager.GetString("Models_Bill", resourceCulture);
            }
        }
        
        public static string Models_Buyin {
            get {
                return ResourceManager.GetString("Models_Buyin", resourceCulture);
            }
        }
        
        public static string Models_Cancel {
            get {
                return ResourceManager.GetString("Models_Cancel", resourceCulture);
            }
        }
        
        public static string Models_CancelBillEntrustSuccess {
            get {
                return ResourceManager.GetString("Models_CancelBillEntrustSuccess", resourceCulture);
            }
        }
        
        public static string Models_CancelBillTips {
            get {
                return ResourceManager.GetString("Models_CancelBillTips", resourceCulture);
            }
        }
        
        public static string Models_CanNotGreatThan3Month {
            get {
                return ResourceManager.GetString("Models_CanNotGreatThan3Month", resourceCulture);
            }
        }
        
        public static string Models_DistributionShares {
            get {
                return ResourceManager.GetString("Models_DistributionShares", resourceCulture);
            }
        }
        
        public static string Models_DistributionSharesDetial {
            get {
                return ResourceManager.GetString("Models_DistributionSharesDetial", resourceCulture);
            }
        }
        
        public static string Models_EndDateLessBegin {
            get {
                return ResourceManager.GetString("Models_EndDateLessBegin", resourceCulture);
            }
        }
        
        public static string Models_Highest {
            get {
                return ResourceManager.GetString("Models_Highest", resourceCulture);
            }
        }
        
        public static string Models_Lowest {
            get {
                return ResourceManager.GetString("Models_Lowest", resourceCulture);
            }
        }
        
        public static string Models_MakesureCancel {
            get {
                return ResourceManager.GetString("Models_MakesureCancel", resourceCulture);
            }
        }
        
        public static string Models_MakesureClose {
            get {
                return ResourceManager.GetString("Models_MakesureClose", resourceCulture);
            }
        }
        
        public static string Models_MakesureOnekeyAllCancel {
            get {
                return ResourceManager.GetString("Models_MakesureOnekeyAllCancel", resourceCulture);
            }
        }
        
        public static string Models_NoAudit {
            get {
                return ResourceManager.GetString("Models_NoAudit", resourceCulture);
            }
        }
        
        public static string Models_RefuseAudit {
            get {
                return ResourceManager.GetString("Models_RefuseAudit", resourceCulture);
            }
        }
        
        public static string Models_Sellout {
            get {
                return ResourceManager.GetString("Models_Sellout", resourceCulture);
            }
        }
        
        public static string Models_TenMillion {
            get {
                return ResourceManager.GetString("Models_TenMillion", resourceCulture);
            }
        }
        
        public static string Models_Tips {
            get {
                return ResourceManager.GetString("Models_Tips", resourceCulture);
            }
        }
        
        public static string Models_TodayOpening {
            get {
                return ResourceManager.GetString("Models_TodayOpening", resourceCulture);
            }
        }
        
        public static string Models_Unlimited {
            get {
                return ResourceManager.GetString("Models_Unlimited", resourceCulture);
            }
        }
        
        public static string Models_UpDown {
            get {
                return ResourceManager.GetString("Models_UpDown", resourceCulture);
            }
        }
        
        public static string Models_UpRange {
            get {
                return ResourceManager.GetString("Models_UpRange", resourceCulture);
            }
        }
        
        public static string Models_WaitingDeliver {
            get {
                return ResourceManager.GetString("Models_WaitingDeliver", resourceCulture);
            }
        }
        
        public static string Models_WaitingReceive {
            get {
                return ResourceManager.GetString("Models_WaitingReceive", resourceCulture);
            }
        }
        
        public static string Models_YesterdayClosing {
            get {
                return ResourceManager.GetString("Models_YesterdayClosing", resourceCulture);
            }
        }
        
        public static string ModifyFail {
            get {
                return ResourceManager.GetString("ModifyFail", resourceCulture);
            }
        }
        
        public static string NewDelivery_DeliveryGoodsBespeakViewModel_ReceiveType_OnlyInt {
            get {
                return ResourceManager.GetString("NewDelivery_DeliveryGoodsBespeakViewModel_ReceiveType_OnlyInt", resourceCulture);
            }
        }
        
        public static string NumLenthIsNotInLimit {
            get {
                return ResourceManager.GetString("NumLenthIsNotInLimit", resourceCulture);
            }
        }
        
        public static string Open_MessageBox_Title {
            get {
                return ResourceManager.GetString("Open_MessageBox_Title", resourceCulture);
            }
        }
        
        public static string OpenListingError {
            get {
                return ResourceManager.GetString("OpenListingError", resourceCulture);
            }
        }
        
        public static string Order_Success_Result {
            get {
                return ResourceManager.GetString("Order_Success_Result", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_DateWareHouse {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_DateWareHouse", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusBroken {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusBroken", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusEnd {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusEnd", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusGetBack {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusGetBack", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusNormal {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusNormal", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusNormalExch {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusNormalExch", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusPause {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusPause", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceContractStatusTransfered {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceContractStatusTransfered", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusAuditOk {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusAuditOk", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusEnd {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusEnd", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusEndBroken {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusEndBroken", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusPause {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusPause", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepaying {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepaying", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepayingExch {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepayingExch", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribed {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribed", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribing {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribing", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_GoodsTreasureContract {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_GoodsTreasureContract", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_GoodsTreasureProduct {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_GoodsTreasureProduct", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_NightWareHouse {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_NightWareHouse", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_Paid {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_Paid", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_Received {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_Received", resourceCulture);
            }
        }
        
        public static string OrderResponseAdapter_Cs_TransferContract {
            get {
                return ResourceManager.GetString("OrderResponseAdapter_Cs_TransferContract", resourceCulture);
            }
        }
        
        public static string OrderType_Enum_LimitClose {
            get {
                return ResourceManager.GetString("OrderType_Enum_LimitClose", resourceCulture);
            }
        }
        
        public static string OrderType_Enum_MarketClose {
            get {
                return ResourceManager.GetString("OrderType_Enum_MarketClose", resourceCulture);
            }
        }
        
        public static string Pips_MoreThenZero {
            get {
                return ResourceManager.GetString("Pips_MoreThenZero", resourceCulture);
            }
        }
        
        public static string PlacingApplyBuy_QtyAvailable {
            get {
                return ResourceManager.GetString("PlacingApplyBuy_QtyAvailable", resourceCulture);
            }
        }
        
        public static string PlacingApplyBuy_QtyGreaterThanZero {
            get {
                return ResourceManager.GetString("PlacingApplyBuy_QtyGreaterThanZero", resourceCulture);
            }
        }
        
        public static string PlacingOrder_TimeAvailable {
            get {
                return ResourceManager.GetString("PlacingOrder_TimeAvailable", resourceCulture);
            }
        }
        
        public static string PlacingOrder_TimeGreaterThanDay {
            get {
                return ResourceManager.GetString("PlacingOrder_TimeGreaterThanDay", resourceCulture);
            }
        }
        
        public static string PleaseCheckFixedPhone {
            get {
                return ResourceManager.GetString("PleaseCheckFixedPhone", resourceCulture);
            }
        }
        
        public static string PleaseWriteBizLinked {
            get {
                return ResourceManager.GetString("PleaseWriteBizLinked", resourceCulture);
            }
        }
        
        public static string OrderType_Enum_MarketOpen {
            get {
                return ResourceManager.GetString("OrderType_Enum_MarketOpen", resourceCulture);
            }
        }
        
        public static string OrderType_Enum_LimitOpen {
            get {
                return ResourceManager.GetString("OrderType_Enum_LimitOpen", resourceCulture);
            }
        }
        
        public static string Open_Busy_QuetyMember {
            get {
                return ResourceManager.GetString("Open_Busy_QuetyMember", resourceCulture);
            }
        }
        
        public static string Order_MemberSelect {
            get {
                return ResourceManager.GetString("Order_MemberSelect", resourceCulture);
            }
        }
    }
}
