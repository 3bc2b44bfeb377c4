namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    public partial class Zalrilia_Resource {

        public static string DeliveryApllyViewModels_Cs_DeliveryQuantityError {
            get {
                return ResourceManager.GetString("DeliveryApllyViewModels_Cs_DeliveryQuantityError", resourceCulture);
            }
        }
        public static string DeliveryApply_txtB_DeliveryNum {
            get {
                return ResourceManager.GetString("DeliveryApply_txtB_DeliveryNum", resourceCulture);
            }
        }
        public static string DeliveryApply_Warn {
            get {
                return ResourceManager.GetString("DeliveryApply_Warn", resourceCulture);
            }
        }
        public static string DeliveryApplyWarning_txtB_RiskWarning {
            get {
                return ResourceManager.GetString("DeliveryApplyWarning_txtB_RiskWarning", resourceCulture);
            }
        }
        public static string DeliveryClose {
            get {
                return ResourceManager.GetString("DeliveryClose", resourceCulture);
            }
        }
        public static string DeliveryDeclare_Message {
            get {
                return ResourceManager.GetString("DeliveryDeclare_Message", resourceCulture);
            }
        }
        public static string DeliveryDeclare_Title {
            get {
                return ResourceManager.GetString("DeliveryDeclare_Title", resourceCulture);
            }
        }
        public static string DeliveryDeclareView_Quantity {
            get {
                return ResourceManager.GetString("DeliveryDeclareView_Quantity", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_InputWrongSettleQuantity {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_InputWrongSettleQuantity", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_QueryConfigWrong {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_QueryConfigWrong", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_QuerySettleParameterWrong {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_QuerySettleParameterWrong", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_SettleQuantityShouldBiggerThanMinUnit {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_SettleQuantityShouldBiggerThanMinUnit", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_SettleQuantityShouldLessHoldQuantity {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_SettleQuantityShouldLessHoldQuantity", resourceCulture);
            }
        }
        public static string DeliveryDeclareViewModel_WrongChangeUnit {
            get {
                return ResourceManager.GetString("DeliveryDeclareViewModel_WrongChangeUnit", resourceCulture);
            }
        }
        public static string DeliveryDetail_Title {
            get {
                return ResourceManager.GetString("DeliveryDetail_Title", resourceCulture);
            }
        }
        public static string DeliveryGoodsBespeak_Title {
            get {
                return ResourceManager.GetString("DeliveryGoodsBespeak_Title", resourceCulture);
            }
        }
        public static string DeliveryGoodsClassConfigDetail_Title {
            get {
                return ResourceManager.GetString("DeliveryGoodsClassConfigDetail_Title", resourceCulture);
            }
        }
        public static string DeliveryGoodsConfirm_Title {
            get {
                return ResourceManager.GetString("DeliveryGoodsConfirm_Title", resourceCulture);
            }
        }
        public static string DeliveryGoodsDetailConfirm_Title {
            get {
                return ResourceManager.GetString("DeliveryGoodsDetailConfirm_Title", resourceCulture);
            }
        }
        public static string DeliveryHoldDetials_Cs_DeliveryFreeze {
            get {
                return ResourceManager.GetString("DeliveryHoldDetials_Cs_DeliveryFreeze", resourceCulture);
            }
        }
        public static string DeliveryHoldDetials_Cs_DeliveryNull {
            get {
                return ResourceManager.GetString("DeliveryHoldDetials_Cs_DeliveryNull", resourceCulture);
            }
        }
        public static string DeliveryMM {
            get {
                return ResourceManager.GetString("DeliveryMM", resourceCulture);
            }
        }
        public static string DeliveryPenalty {
            get {
                return ResourceManager.GetString("DeliveryPenalty", resourceCulture);
            }
        }
        public static string DivideSaleCharge {
            get {
                return ResourceManager.GetString("DivideSaleCharge", resourceCulture);
            }
        }
        public static string DivideSalePublishCharge {
            get {
                return ResourceManager.GetString("DivideSalePublishCharge", resourceCulture);
            }
        }
        public static string Domain_Accoun {
            get {
                return ResourceManager.GetString("Domain_Accoun", resourceCulture);
            }
        }
        public static string Domain_Account {
            get {
                return ResourceManager.GetString("Domain_Account", resourceCulture);
            }
        }
        public static string Domain_AccountH {
            get {
                return ResourceManager.GetString("Domain_AccountH", resourceCulture);
            }
        }
        public static string Domain_Adjustment {
            get {
                return ResourceManager.GetString("Domain_Adjustment", resourceCulture);
            }
        }
        public static string Domain_Auto {
            get {
                return ResourceManager.GetString("Domain_Auto", resourceCulture);
            }
        }
        public static string Domain_AvailableFunds {
            get {
                return ResourceManager.GetString("Domain_AvailableFunds", resourceCulture);
            }
        }
        public static string Domain_BackhandOpen_AllowSpreads {
            get {
                return ResourceManager.GetString("Domain_BackhandOpen_AllowSpreads", resourceCulture);
            }
        }
        public static string Domain_BidCancel {
            get {
                return ResourceManager.GetString("Domain_BidCancel", resourceCulture);
            }
        }
        public static string Domain_BorrowSell {
            get {
                return ResourceManager.GetString("Domain_BorrowSell", resourceCulture);
            }
        }
        public static string Domain_Buy {
            get {
                return ResourceManager.GetString("Domain_Buy", resourceCulture);
            }
        }
        public static string Domain_BuyIn {
            get {
                return ResourceManager.GetString("Domain_BuyIn", resourceCulture);
            }
        }
        public static string Domain_Close {
            get {
                return ResourceManager.GetString("Domain_Close", resourceCulture);
            }
        }
        public static string Domain_CloseAll {
            get {
                return ResourceManager.GetString("Domain_CloseAll", resourceCulture);
            }
        }
        public static string Domain_DeliveryMM {
            get {
                return ResourceManager.GetString("Domain_DeliveryMM", resourceCulture);
            }
        }
        public static string Domain_Diposit {
            get {
                return ResourceManager.GetString("Domain_Diposit", resourceCulture);
            }
        }
        public static string Domain_Fobidden {
            get {
                return ResourceManager.GetString("Domain_Fobidden", resourceCulture);
            }
        }
        public static string Domain_FundUseRate {
            get {
                return ResourceManager.GetString("Domain_FundUseRate", resourceCulture);
            }
        }
        public static string Domain_Hedge {
            get {
                return ResourceManager.GetString("Domain_Hedge", resourceCulture);
            }
        }
        public static string Domain_HistoryClose {
            get {
                return ResourceManager.GetString("Domain_HistoryClose", resourceCulture);
            }
        }
        public static string Domain_Investor {
            get {
                return ResourceManager.GetString("Domain_Investor", resourceCulture);
            }
        }
        public static string Domain_MarketLimitCancel {
            get {
                return ResourceManager.GetString("Domain_MarketLimitCancel", resourceCulture);
            }
        }
        public static string Domain_MarketLimitMixCancel {
            get {
                return ResourceManager.GetString("Domain_MarketLimitMixCancel", resourceCulture);
            }
        }
        public static string Domain_MarketMarketCancel {
            get {
                return ResourceManager.GetString("Domain_MarketMarketCancel", resourceCulture);
            }
        }
        public static string Domain_Memb {
            get {
                return ResourceManager.GetString("Domain_Memb", resourceCulture);
            }
        }
        public static string Domain_MembBid {
            get {
                return ResourceManager.GetString("Domain_MembBid", resourceCulture);
            }
        }
        public static string Domain_No {
            get {
                return ResourceManager.GetString("Domain_No", resourceCulture);
            }
        }
        public static string Domain_NoDeal_PendingOrder {
            get {
                return ResourceManager.GetString("Domain_NoDeal_PendingOrder", resourceCulture);
            }
        }
        public static string Domain_OneHundredmillion {
            get {
                return ResourceManager.GetString("Domain_OneHundredmillion", resourceCulture);
            }
        }
        public static string Domain_Open {
            get {
                return ResourceManager.GetString("Domain_Open", resourceCulture);
            }
        }
        public static string Domain_RiskRatio {
            get {
                return ResourceManager.GetString("Domain_RiskRatio", resourceCulture);
            }
        }
        public static string Domain_SellOut {
            get {
                return ResourceManager.GetString("Domain_SellOut", resourceCulture);
            }
        }
        public static string Domain_Stop_OnlyProfit_AllowSpreads {
            get {
                return ResourceManager.GetString("Domain_Stop_OnlyProfit_AllowSpreads", resourceCulture);
            }
        }
        public static string Domain_Stop_Trriger {
            get {
                return ResourceManager.GetString("Domain_Stop_Trriger", resourceCulture);
            }
        }
        public static string Domain_TenThousand {
            get {
                return ResourceManager.GetString("Domain_TenThousand", resourceCulture);
            }
        }
        public static string Domain_ThisWeekAvailable {
            get {
                return ResourceManager.GetString("Domain_ThisWeekAvailable", resourceCulture);
            }
        }
        public static string Domain_Timeout {
            get {
                return ResourceManager.GetString("Domain_Timeout", resourceCulture);
            }
        }
        public static string Domain_TodayAvailable {
            get {
                return ResourceManager.GetString("Domain_TodayAvailable", resourceCulture);
            }
        }
        public static string Domain_TodayClose {
            get {
                return ResourceManager.GetString("Domain_TodayClose", resourceCulture);
            }
        }
        public static string Domain_Withdraw {
            get {
                return ResourceManager.GetString("Domain_Withdraw", resourceCulture);
            }
        }
        public static string DynamicHoldIncome_Free {
            get {
                return ResourceManager.GetString("DynamicHoldIncome_Free", resourceCulture);
            }
        }
        public static string EditCustomCycleView_Title {
            get {
                return ResourceManager.GetString("EditCustomCycleView_Title", resourceCulture);
            }
        }
        public static string EditQutoListHeader_Title {
            get {
                return ResourceManager.GetString("EditQutoListHeader_Title", resourceCulture);
            }
        }
        public static string Element {
            get {
                return ResourceManager.GetString("Element", resourceCulture);
            }
        }
        public static string EntrustDeliveryHold_Cs_Buy {
            get {
                return ResourceManager.GetString("EntrustDeliveryHold_Cs_Buy", resourceCulture);
            }
        }
        public static string EntrustDeliveryHold_Cs_Sell {
            get {
                return ResourceManager.GetString("EntrustDeliveryHold_Cs_Sell", resourceCulture);
            }
        }
        public static string EntrustOrder_orderType {
            get {
                return ResourceManager.GetString("EntrustOrder_orderType", resourceCulture);
            }
        }
        public static string Enum_AttornCharge {
            get {
                return ResourceManager.GetString("Enum_AttornCharge", resourceCulture);
            }
        }
        public static string Enum_AttornPayment {
            get {
                return ResourceManager.GetString("Enum_AttornPayment", resourceCulture);
            }
        }
        public static string Enum_BalancePL {
            get {
                return ResourceManager.GetString("Enum_BalancePL", resourceCulture);
            }
        }
        public static string Enum_Cancel {
            get {
                return ResourceManager.GetString("Enum_Cancel", resourceCulture);
            }
        }
        public static string Enum_ClosePL {
            get {
                return ResourceManager.GetString("Enum_ClosePL", resourceCulture);
            }
        }
        public static string Enum_Contango {
            get {
                return ResourceManager.GetString("Enum_Contango", resourceCulture);
            }
        }
        public static string Enum_CpitalCommission {
            get {
                return ResourceManager.GetString("Enum_CpitalCommission", resourceCulture);
            }
        }
        public static string Enum_CpitalInterest {
            get {
                return ResourceManager.GetString("Enum_CpitalInterest", resourceCulture);
            }
        }
        public static string Enum_DeliveryAllAmount {
            get {
                return ResourceManager.GetString("Enum_DeliveryAllAmount", resourceCulture);
            }
        }
        public static string Enum_DeliveryAmount {
            get {
                return ResourceManager.GetString("Enum_DeliveryAmount", resourceCulture);
            }
        }
        public static string Enum_DeliveryCharge {
            get {
                return ResourceManager.GetString("Enum_DeliveryCharge", resourceCulture);
            }
        }
        public static string Enum_DeliveryDelay {
            get {
                return ResourceManager.GetString("Enum_DeliveryDelay", resourceCulture);
            }
        }
        public static string Enum_DeliveryDelayBalance {
            get {
                return ResourceManager.GetString("Enum_DeliveryDelayBalance", resourceCulture);
            }
        }
        public static string Enum_DivideBalancePL {
            get {
                return ResourceManager.GetString("Enum_DivideBalancePL", resourceCulture);
            }
        }
        public static string Enum_DivideClosePL {
            get {
                return ResourceManager.GetString("Enum_DivideClosePL", resourceCulture);
            }
        }
        public static string Enum_DivideContango {
            get {
                return ResourceManager.GetString("Enum_DivideContango", resourceCulture);
            }
        }
        public static string Enum_DivideDeliveryCharge {
            get {
                return ResourceManager.GetString("Enum_DivideDeliveryCharge", resourceCulture);
            }
        }
        public static string Enum_DivideDeliveryMargin {
            get {
                return ResourceManager.GetString("Enum_DivideDeliveryMargin", resourceCulture);
            }
        }
        public static string Enum_DivideTradeCommision {
            get {
                return ResourceManager.GetString("Enum_DivideTradeCommision", resourceCulture);
            }
        }
        public static string Enum_DivideWareHouseCharge {
            get {
                return ResourceManager.GetString("Enum_DivideWareHouseCharge", resourceCulture);
            }
        }
        public static string Enum_ExPayMoney {
            get {
                return ResourceManager.GetString("Enum_ExPayMoney", resourceCulture);
            }
        }
        public static string Enum_Failed {
            get {
                return ResourceManager.GetString("Enum_Failed", resourceCulture);
            }
        }
        public static string Enum_Finished {
            get {
                return ResourceManager.GetString("Enum_Finished", resourceCulture);
            }
        }
        public static string Enum_Freeze {
            get {
                return ResourceManager.GetString("Enum_Freeze", resourceCulture);
            }
        }
        public static string Enum_GodownChanges {
            get {
                return ResourceManager.GetString("Enum_GodownChanges", resourceCulture);
            }
        }
        public static string Enum_InOutAmountAdjust {
            get {
                return ResourceManager.GetString("Enum_InOutAmountAdjust", resourceCulture);
            }
        }
        public static string Enum_InspectionChanges {
            get {
                return ResourceManager.GetString("Enum_InspectionChanges", resourceCulture);
            }
        }
        public static string Enum_MoneyOpTypeIn {
            get {
                return ResourceManager.GetString("Enum_MoneyOpTypeIn", resourceCulture);
            }
        }
        public static string Enum_MoneyOpTypeOut {
            get {
                return ResourceManager.GetString("Enum_MoneyOpTypeOut", resourceCulture);
            }
        }
        public static string Enum_NoComplete {
            get {
                return ResourceManager.GetString("Enum_NoComplete", resourceCulture);
            }
        }
        public static string Enum_OrderCancel {
            get {
                return ResourceManager.GetString("Enum_OrderCancel", resourceCulture);
            }
        }
        public static string Enum_PartialCanceled {
            get {
                return ResourceManager.GetString("Enum_PartialCanceled", resourceCulture);
            }
        }
        public static string Enum_PartialDeal {
            get {
                return ResourceManager.GetString("Enum_PartialDeal", resourceCulture);
            }
        }
        public static string Enum_PLAdjust {
            get {
                return ResourceManager.GetString("Enum_PLAdjust", resourceCulture);
            }
        }
        public static string Enum_Request {
            get {
                return ResourceManager.GetString("Enum_Request", resourceCulture);
            }
        }
        public static string Enum_Succeed {
            get {
                return ResourceManager.GetString("Enum_Succeed", resourceCulture);
            }
        }
        public static string Enum_TradeCommision {
            get {
                return ResourceManager.GetString("Enum_TradeCommision", resourceCulture);
            }
        }
        public static string Enum_Unfreeze {
            get {
                return ResourceManager.GetString("Enum_Unfreeze", resourceCulture);
            }
        }
        public static string Enum_WaitCancel {
            get {
                return ResourceManager.GetString("Enum_WaitCancel", resourceCulture);
            }
        }
        public static string Enum_WarehouseCharge {
            get {
                return ResourceManager.GetString("Enum_WarehouseCharge", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_DownOfLimit {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_DownOfLimit", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_DownOfRange {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_DownOfRange", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_Invalid {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_Invalid", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_Limite {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_Limite", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_UpOfLimit {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_UpOfLimit", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_UpOfRange {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_UpOfRange", resourceCulture);
            }
        }
        public static string ExecutePrice_Vailed_UpZero {
            get {
                return ResourceManager.GetString("ExecutePrice_Vailed_UpZero", resourceCulture);
            }
        }
        public static string Expenditure {
            get {
                return ResourceManager.GetString("Expenditure", resourceCulture);
            }
        }
        public static string ExpirationType_Today {
            get {
                return ResourceManager.GetString("ExpirationType_Today", resourceCulture);
            }
        }
        public static string ExpirationType_Week {
            get {
                return ResourceManager.GetString("ExpirationType_Week", resourceCulture);
            }
        }
        public static string Finace_ArrowForTransferContract {
            get {
                return ResourceManager.GetString("Finace_ArrowForTransferContract", resourceCulture);
            }
        }
        public static string Finace_ArrowForTransferOutContract {
            get {
                return ResourceManager.GetString("Finace_ArrowForTransferOutContract", resourceCulture);
            }
        }
        public static string Finace_ArrowProductQuery {
            get {
                return ResourceManager.GetString("Finace_ArrowProductQuery", resourceCulture);
            }
        }
        public static string Finace_BuyMan {
            get {
                return ResourceManager.GetString("Finace_BuyMan", resourceCulture);
            }
        }
        public static string Finace_BuyManAccount {
            get {
                return ResourceManager.GetString("Finace_BuyManAccount", resourceCulture);
            }
        }
        public static string Finace_CancleSuccess {
            get {
                return ResourceManager.GetString("Finace_CancleSuccess", resourceCulture);
            }
        }
        public static string Finace_ContractBuyCopiesNotBigRemineCopies {
            get {
                return ResourceManager.GetString("Finace_ContractBuyCopiesNotBigRemineCopies", resourceCulture);
            }
        }
        public static string Finace_ContractBuyCopiesSureBig0 {
            get {
                return ResourceManager.GetString("Finace_ContractBuyCopiesSureBig0", resourceCulture);
            }
        }
        public static string Finace_ContractBuyDate1 {
            get {
                return ResourceManager.GetString("Finace_ContractBuyDate1", resourceCulture);
            }
        }
        public static string Finace_ContractBuySuccess {
            get {
                return ResourceManager.GetString("Finace_ContractBuySuccess", resourceCulture);
            }
        }
        public static string Finace_ContractMessage {
            get {
                return ResourceManager.GetString("Finace_ContractMessage", resourceCulture);
            }
        }
        public static string Finace_FinaceingLimitInputError {
            get {
                return ResourceManager.GetString("Finace_FinaceingLimitInputError", resourceCulture);
            }
        }
        public static string Finace_FinacingLimitEndValueSureBig0 {
            get {
                return ResourceManager.GetString("Finace_FinacingLimitEndValueSureBig0", resourceCulture);
            }
        }
        public static string Finace_InterestStartTimeNotBigEndTime {
            get {
                return ResourceManager.GetString("Finace_InterestStartTimeNotBigEndTime", resourceCulture);
            }
        }
        public static string Finace_OperatingTip {
            get {
                return ResourceManager.GetString("Finace_OperatingTip", resourceCulture);
            }
        }
        public static string Finace_ProductQuery {
            get {
                return ResourceManager.GetString("Finace_ProductQuery", resourceCulture);
            }
        }
        public static string Finace_ProductStatus {
            get {
                return ResourceManager.GetString("Finace_ProductStatus", resourceCulture);
            }
        }
        public static string Finace_TransferApplying {
            get {
                return ResourceManager.GetString("Finace_TransferApplying", resourceCulture);
            }
        }
        public static string Finace_TransferContractApply {
            get {
                return ResourceManager.GetString("Finace_TransferContractApply", resourceCulture);
            }
        }
        public static string Finace_TransferContractQuery {
            get {
                return ResourceManager.GetString("Finace_TransferContractQuery", resourceCulture);
            }
        }
        public static string Finace_TransferCopiesSureSmallCanTransferNum {
            get {
                return ResourceManager.GetString("Finace_TransferCopiesSureSmallCanTransferNum", resourceCulture);
            }
        }
        public static string Finace_TransferOutContractQuery {
            get {
                return ResourceManager.GetString("Finace_TransferOutContractQuery", resourceCulture);
            }
        }
        public static string Finace_TransferPriceInputError {
            get {
                return ResourceManager.GetString("Finace_TransferPriceInputError", resourceCulture);
            }
        }
        public static string Finace_TransferStartTimeNotBigEndTime {
            get {
                return ResourceManager.GetString("Finace_TransferStartTimeNotBigEndTime", resourceCulture);
            }
        }
        public static string Finace_TransferStatus {
            get {
                return ResourceManager.GetString("Finace_TransferStatus", resourceCulture);
            }
        }
        public static string Finace_TransferValidTimeNotBigContEndDate {
            get {
                return ResourceManager.GetString("Finace_TransferValidTimeNotBigContEndDate", resourceCulture);
            }
        }
        public static string Finace_TransferValidTimeNotBigContractEndTime {
            get {
                return ResourceManager.GetString("Finace_TransferValidTimeNotBigContractEndTime", resourceCulture);
            }
        }
        public static string Finace_TransferValidTimeNotSmallNow {
            get {
                return ResourceManager.GetString("Finace_TransferValidTimeNotSmallNow", resourceCulture);
            }
        }
        public static string Finace_TransterContractSucess {
            get {
                return ResourceManager.GetString("Finace_TransterContractSucess", resourceCulture);
            }
        }
        public static string Finace_YearEndTimeSureBig0 {
            get {
                return ResourceManager.GetString("Finace_YearEndTimeSureBig0", resourceCulture);
            }
        }
        public static string FinacingBuyCopiesInputError {
            get {
                return ResourceManager.GetString("FinacingBuyCopiesInputError", resourceCulture);
            }
        }
        public static string FinacingBuyCopiesIsNotEmpty {
            get {
                return ResourceManager.GetString("FinacingBuyCopiesIsNotEmpty", resourceCulture);
            }
        }
        public static string FinacingBuyCopiesNotMoreThanRemianCopies {
            get {
                return ResourceManager.GetString("FinacingBuyCopiesNotMoreThanRemianCopies", resourceCulture);
            }
        }
        public static string FinacingBuyPrompt {
            get {
                return ResourceManager.GetString("FinacingBuyPrompt", resourceCulture);
            }
        }
        public static string FinacingBuySucess {
            get {
                return ResourceManager.GetString("FinacingBuySucess", resourceCulture);
            }
        }
        public static string FinacingCopiesIngter {
            get {
                return ResourceManager.GetString("FinacingCopiesIngter", resourceCulture);
            }
        }
        public static string FinacingFactsTotalMoney {
            get {
                return ResourceManager.GetString("FinacingFactsTotalMoney", resourceCulture);
            }
        }
        public static string FinacingFreezeMoney {
            get {
                return ResourceManager.GetString("FinacingFreezeMoney", resourceCulture);
            }
        }
        public static string FinacingGoodsQuery {
            get {
                return ResourceManager.GetString("FinacingGoodsQuery", resourceCulture);
            }
        }
        public static string FinacingInterestStartDate {
            get {
                return ResourceManager.GetString("FinacingInterestStartDate", resourceCulture);
            }
        }
        public static string FinacingInterestStartTimeNotMoreThanInterestEndTime {
            get {
                return ResourceManager.GetString("FinacingInterestStartTimeNotMoreThanInterestEndTime", resourceCulture);
            }
        }
        public static string FinacingLimitError {
            get {
                return ResourceManager.GetString("FinacingLimitError", resourceCulture);
            }
        }
        public static string FinacingLimitMustMoreThan0 {
            get {
                return ResourceManager.GetString("FinacingLimitMustMoreThan0", resourceCulture);
            }
        }
        public static string FinacingMyFinacingContract {
            get {
                return ResourceManager.GetString("FinacingMyFinacingContract", resourceCulture);
            }
        }
        public static string FinacingMyFinacingProduct {
            get {
                return ResourceManager.GetString("FinacingMyFinacingProduct", resourceCulture);
            }
        }
        public static string FinacingProducts {
            get {
                return ResourceManager.GetString("FinacingProducts", resourceCulture);
            }
        }
        public static string FinacingProductsReport {
            get {
                return ResourceManager.GetString("FinacingProductsReport", resourceCulture);
            }
        }
        public static string FinacingQueryPrompt {
            get {
                return ResourceManager.GetString("FinacingQueryPrompt", resourceCulture);
            }
        }
        public static string FinacingQueryTimeNotMoreThanOneMonth {
            get {
                return ResourceManager.GetString("FinacingQueryTimeNotMoreThanOneMonth", resourceCulture);
            }
        }
        public static string FinacingRateError {
            get {
                return ResourceManager.GetString("FinacingRateError", resourceCulture);
            }
        }
        public static string FinacingRateMustMoreThan0 {
            get {
                return ResourceManager.GetString("FinacingRateMustMoreThan0", resourceCulture);
            }
        }
        public static string FinacingSellStartTimeNotMoreThanSellEndTime {
            get {
                return ResourceManager.GetString("FinacingSellStartTimeNotMoreThanSellEndTime", resourceCulture);
            }
        }
        public static string FinacingTargetTotalMoney {
            get {
                return ResourceManager.GetString("FinacingTargetTotalMoney", resourceCulture);
            }
        }
        public static string FinacingTransferGoodsContract {
            get {
                return ResourceManager.GetString("FinacingTransferGoodsContract", resourceCulture);
            }
        }
        public static string Finance_TransferContractBuyRecords {
            get {
                return ResourceManager.GetString("Finance_TransferContractBuyRecords", resourceCulture);
            }
        }
        public static string Finance_TransferContractOutMessage {
            get {
                return ResourceManager.GetString("Finance_TransferContractOutMessage", resourceCulture);
            }
        }
        public static string FinanceBusinessTypeContract {
            get {
                return ResourceManager.GetString("FinanceBusinessTypeContract", resourceCulture);
            }
        }
        public static string FinanceBusinessTypeGoods {
            get {
                return ResourceManager.GetString("FinanceBusinessTypeGoods", resourceCulture);
            }
        }
        public static string FinanceBusinessTypeTransferContract {
            get {
                return ResourceManager.GetString("FinanceBusinessTypeTransferContract", resourceCulture);
            }
        }
        public static string FinanceBuyCharge {
            get {
                return ResourceManager.GetString("FinanceBuyCharge", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Audit {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Audit", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Audit_OK {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Audit_OK", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Audit_Reject {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Audit_Reject", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Broken {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Broken", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_GetBack {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_GetBack", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_NoApply {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_NoApply", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Pause {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Pause", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatus_Transfering {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatus_Transfering", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatuss_Cancel {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatuss_Cancel", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatuss_Overdue {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatuss_Overdue", resourceCulture);
            }
        }
        public static string FinanceContract_TransferStatuss_Transfered {
            get {
                return ResourceManager.GetString("FinanceContract_TransferStatuss_Transfered", resourceCulture);
            }
        }
        public static string FinanceContractAll {
            get {
                return ResourceManager.GetString("FinanceContractAll", resourceCulture);
            }
        }
        public static string FinanceContractAll1 {
            get {
                return ResourceManager.GetString("FinanceContractAll1", resourceCulture);
            }
        }
        public static string FinanceContractStatusBroken {
            get {
                return ResourceManager.GetString("FinanceContractStatusBroken", resourceCulture);
            }
        }
        public static string FinanceContractStatusBroken1 {
            get {
                return ResourceManager.GetString("FinanceContractStatusBroken1", resourceCulture);
            }
        }
        public static string FinanceContractStatusEnd {
            get {
                return ResourceManager.GetString("FinanceContractStatusEnd", resourceCulture);
            }
        }
        public static string FinanceContractStatusEnd1 {
            get {
                return ResourceManager.GetString("FinanceContractStatusEnd1", resourceCulture);
            }
        }
        public static string FinanceContractStatusGetBack {
            get {
                return ResourceManager.GetString("FinanceContractStatusGetBack", resourceCulture);
            }
        }
        public static string FinanceContractStatusGetBack1 {
            get {
                return ResourceManager.GetString("FinanceContractStatusGetBack1", resourceCulture);
            }
        }
        public static string FinanceContractStatusNormal {
            get {
                return ResourceManager.GetString("FinanceContractStatusNormal", resourceCulture);
            }
        }
        public static string FinanceContractStatusNormal1 {
            get {
                return ResourceManager.GetString("FinanceContractStatusNormal1", resourceCulture);
            }
        }
        public static string FinanceContractStatusNormalExch {
            get {
                return ResourceManager.GetString("FinanceContractStatusNormalExch", resourceCulture);
            }
        }
    }
}
