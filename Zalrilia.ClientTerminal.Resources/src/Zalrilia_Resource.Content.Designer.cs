namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Zalrilia_Resource {
        
        public static string Content_DeliveryLots {
            get {
                return ResourceManager.GetString("Content_DeliveryLots", resourceCulture);
            }
        }
        
        public static string Content_DeliveryManage {
            get {
                return ResourceManager.GetString("Content_DeliveryManage", resourceCulture);
            }
        }
        
        public static string Content_DeliveryMarketType {
            get {
                return ResourceManager.GetString("Content_DeliveryMarketType", resourceCulture);
            }
        }
        
        public static string Content_DeliveryNumber {
            get {
                return ResourceManager.GetString("Content_DeliveryNumber", resourceCulture);
            }
        }
        
        public static string Content_DeliveryOrderStatus {
            get {
                return ResourceManager.GetString("Content_DeliveryOrderStatus", resourceCulture);
            }
        }
        
        public static string Content_DeliveryPayment {
            get {
                return ResourceManager.GetString("Content_DeliveryPayment", resourceCulture);
            }
        }
        
        public static string Content_DeliveryPrice {
            get {
                return ResourceManager.GetString("Content_DeliveryPrice", resourceCulture);
            }
        }
        
        public static string Content_DeliveryPriceFinal {
            get {
                return ResourceManager.GetString("Content_DeliveryPriceFinal", resourceCulture);
            }
        }
        
        public static string Content_DeliveryQty {
            get {
                return ResourceManager.GetString("Content_DeliveryQty", resourceCulture);
            }
        }
        
        public static string Content_DeliveryStorage {
            get {
                return ResourceManager.GetString("Content_DeliveryStorage", resourceCulture);
            }
        }
        
        public static string Content_DeliveryTime {
            get {
                return ResourceManager.GetString("Content_DeliveryTime", resourceCulture);
            }
        }
        
        public static string Content_DeliveryType {
            get {
                return ResourceManager.GetString("Content_DeliveryType", resourceCulture);
            }
        }
        
        public static string Content_DeliveryType1 {
            get {
                return ResourceManager.GetString("Content_DeliveryType1", resourceCulture);
            }
        }
        
        public static string Content_DeliveryWay {
            get {
                return ResourceManager.GetString("Content_DeliveryWay", resourceCulture);
            }
        }
        
        public static string Content_DeliveryWay1 {
            get {
                return ResourceManager.GetString("Content_DeliveryWay1", resourceCulture);
            }
        }
        
        public static string Content_DesirableAmount {
            get {
                return ResourceManager.GetString("Content_DesirableAmount", resourceCulture);
            }
        }
        
        public static string Content_DetailedAddress {
            get {
                return ResourceManager.GetString("Content_DetailedAddress", resourceCulture);
            }
        }
        
        public static string Content_Details {
            get {
                return ResourceManager.GetString("Content_Details", resourceCulture);
            }
        }
        
        public static string Content_Direction {
            get {
                return ResourceManager.GetString("Content_Direction", resourceCulture);
            }
        }
        
        public static string Content_DisplayCompleteDate {
            get {
                return ResourceManager.GetString("Content_DisplayCompleteDate", resourceCulture);
            }
        }
        
        public static string Content_DisplayEntrustPrice {
            get {
                return ResourceManager.GetString("Content_DisplayEntrustPrice", resourceCulture);
            }
        }
        
        public static string Content_DisplayHoldingAVGPrice {
            get {
                return ResourceManager.GetString("Content_DisplayHoldingAVGPrice", resourceCulture);
            }
        }
        
        public static string Content_DisplayOpenDate {
            get {
                return ResourceManager.GetString("Content_DisplayOpenDate", resourceCulture);
            }
        }
        
        public static string Content_DisplayOpentime {
            get {
                return ResourceManager.GetString("Content_DisplayOpentime", resourceCulture);
            }
        }
        
        public static string Content_DisplayOrderType {
            get {
                return ResourceManager.GetString("Content_DisplayOrderType", resourceCulture);
            }
        }
        
        public static string Content_DistributionNums {
            get {
                return ResourceManager.GetString("Content_DistributionNums", resourceCulture);
            }
        }
        
        public static string Content_DistributionsNo {
            get {
                return ResourceManager.GetString("Content_DistributionsNo", resourceCulture);
            }
        }
        
        public static string Content_DrawIdentifyCode {
            get {
                return ResourceManager.GetString("Content_DrawIdentifyCode", resourceCulture);
            }
        }
        
        public static string Content_Edition {
            get {
                return ResourceManager.GetString("Content_Edition", resourceCulture);
            }
        }
        
        public static string Content_EffectiveTime {
            get {
                return ResourceManager.GetString("Content_EffectiveTime", resourceCulture);
            }
        }
        
        public static string Content_EffectiveTime1 {
            get {
                return ResourceManager.GetString("Content_EffectiveTime1", resourceCulture);
            }
        }
        
        public static string Content_EnableQty {
            get {
                return ResourceManager.GetString("Content_EnableQty", resourceCulture);
            }
        }
        
        public static string Content_English {
            get {
                return ResourceManager.GetString("Content_English", resourceCulture);
            }
        }
        
        public static string Content_Exchange {
            get {
                return ResourceManager.GetString("Content_Exchange", resourceCulture);
            }
        }
        
        public static string Content_ExchAuthorizedStatus {
            get {
                return ResourceManager.GetString("Content_ExchAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Content_ExchTicket {
            get {
                return ResourceManager.GetString("Content_ExchTicket", resourceCulture);
            }
        }
        
        public static string Content_FixedTelephone {
            get {
                return ResourceManager.GetString("Content_FixedTelephone", resourceCulture);
            }
        }
        
        public static string Content_FloatingProfit {
            get {
                return ResourceManager.GetString("Content_FloatingProfit", resourceCulture);
            }
        }
        
        public static string Content_FormulaType {
            get {
                return ResourceManager.GetString("Content_FormulaType", resourceCulture);
            }
        }
        
        public static string Content_FPLTypeString {
            get {
                return ResourceManager.GetString("Content_FPLTypeString", resourceCulture);
            }
        }
        
        public static string Content_FreezeFinacingOfGoods {
            get {
                return ResourceManager.GetString("Content_FreezeFinacingOfGoods", resourceCulture);
            }
        }
        
        public static string Content_FreezeFinacingOfSale {
            get {
                return ResourceManager.GetString("Content_FreezeFinacingOfSale", resourceCulture);
            }
        }
        
        public static string Content_FreezeMargin {
            get {
                return ResourceManager.GetString("Content_FreezeMargin", resourceCulture);
            }
        }
        
        public static string Content_FreezeQty {
            get {
                return ResourceManager.GetString("Content_FreezeQty", resourceCulture);
            }
        }
        
        public static string Content_FreezeSaleOfCounterFee {
            get {
                return ResourceManager.GetString("Content_FreezeSaleOfCounterFee", resourceCulture);
            }
        }
        
        public static string Content_FreezingNumber {
            get {
                return ResourceManager.GetString("Content_FreezingNumber", resourceCulture);
            }
        }
        
        public static string Content_FrozenQty {
            get {
                return ResourceManager.GetString("Content_FrozenQty", resourceCulture);
            }
        }
        
        public static string Content_FullBankId {
            get {
                return ResourceManager.GetString("Content_FullBankId", resourceCulture);
            }
        }
        
        public static string Content_FundPassword {
            get {
                return ResourceManager.GetString("Content_FundPassword", resourceCulture);
            }
        }
        
        public static string Content_Goods {
            get {
                return ResourceManager.GetString("Content_Goods", resourceCulture);
            }
        }
        
        public static string Content_GoodsBreedCode {
            get {
                return ResourceManager.GetString("Content_GoodsBreedCode", resourceCulture);
            }
        }
        
        public static string Content_GoodsBreedConfig {
            get {
                return ResourceManager.GetString("Content_GoodsBreedConfig", resourceCulture);
            }
        }
        
        public static string Content_GoodsBreedName {
            get {
                return ResourceManager.GetString("Content_GoodsBreedName", resourceCulture);
            }
        }
        
        public static string Content_GoodsCode {
            get {
                return ResourceManager.GetString("Content_GoodsCode", resourceCulture);
            }
        }
        
        public static string Content_GoodsName {
            get {
                return ResourceManager.GetString("Content_GoodsName", resourceCulture);
            }
        }
        
        public static string Content_HandCount {
            get {
                return ResourceManager.GetString("Content_HandCount", resourceCulture);
            }
        }
        
        public static string Content_History {
            get {
                return ResourceManager.GetString("Content_History", resourceCulture);
            }
        }
        
        public static string Content_Holder {
            get {
                return ResourceManager.GetString("Content_Holder", resourceCulture);
            }
        }
        
        public static string Content_HolderID {
            get {
                return ResourceManager.GetString("Content_HolderID", resourceCulture);
            }
        }
        
        public static string Content_HoldGoods {
            get {
                return ResourceManager.GetString("Content_HoldGoods", resourceCulture);
            }
        }
        
        public static string Content_HoldIDs {
            get {
                return ResourceManager.GetString("Content_HoldIDs", resourceCulture);
            }
        }
        
        public static string Content_HoldingPrice {
            get {
                return ResourceManager.GetString("Content_HoldingPrice", resourceCulture);
            }
        }
        
        public static string Content_GetBusy {
            get {
                return ResourceManager.GetString("Content_GetBusy", resourceCulture);
            }
        }
        
        public static string Content_GoldAmount {
            get {
                return ResourceManager.GetString("Content_GoldAmount", resourceCulture);
            }
        }
        
        public static string Content_HedgeTradeFloatPLDisplay {
            get {
                return ResourceManager.GetString("Content_HedgeTradeFloatPLDisplay", resourceCulture);
            }
        }
        
        public static string Content_HoldNetWorthFloatPLDisplay {
            get {
                return ResourceManager.GetString("Content_HoldNetWorthFloatPLDisplay", resourceCulture);
            }
        }
        
        public static string Content_In {
            get {
                return ResourceManager.GetString("Content_In", resourceCulture);
            }
        }
        
        public static string Content_InSizeDisplay {
            get {
                return ResourceManager.GetString("Content_InSizeDisplay", resourceCulture);
            }
        }
        
        public static string Content_IntendedDateWarehousing {
            get {
                return ResourceManager.GetString("Content_IntendedDateWarehousing", resourceCulture);
            }
        }
        
        public static string Content_Ip {
            get {
                return ResourceManager.GetString("Content_Ip", resourceCulture);
            }
        }
        
        public static string Content_IpAddress {
            get {
                return ResourceManager.GetString("Content_IpAddress", resourceCulture);
            }
        }
        
        public static string Content_JiancangTime {
            get {
                return ResourceManager.GetString("Content_JiancangTime", resourceCulture);
            }
        }
        
        public static string Content_Language {
            get {
                return ResourceManager.GetString("Content_Language", resourceCulture);
            }
        }
        
        public static string Content_LastMonth {
            get {
                return ResourceManager.GetString("Content_LastMonth", resourceCulture);
            }
        }
        
        public static string Content_LastWeek {
            get {
                return ResourceManager.GetString("Content_LastWeek", resourceCulture);
            }
        }
        
        public static string Content_Left {
            get {
                return ResourceManager.GetString("Content_Left", resourceCulture);
            }
        }
        
        public static string Content_LineGraph {
            get {
                return ResourceManager.GetString("Content_LineGraph", resourceCulture);
            }
        }
        
        public static string Content_LoadPWDUpdate {
            get {
                return ResourceManager.GetString("Content_LoadPWDUpdate", resourceCulture);
            }
        }
        
        public static string Content_Locator {
            get {
                return ResourceManager.GetString("Content_Locator", resourceCulture);
            }
        }
        
        public static string Content_LoginAccount {
            get {
                return ResourceManager.GetString("Content_LoginAccount", resourceCulture);
            }
        }
        
        public static string Content_LoginBusy {
            get {
                return ResourceManager.GetString("Content_LoginBusy", resourceCulture);
            }
        }
        
        public static string Content_LoginPwd {
            get {
                return ResourceManager.GetString("Content_LoginPwd", resourceCulture);
            }
        }
        
        public static string Content_LoginSet {
            get {
                return ResourceManager.GetString("Content_LoginSet", resourceCulture);
            }
        }
        
        public static string Content_LoginWay {
            get {
                return ResourceManager.GetString("Content_LoginWay", resourceCulture);
            }
        }
        
        public static string Content_Lot {
            get {
                return ResourceManager.GetString("Content_Lot", resourceCulture);
            }
        }
        
        public static string Content_Lot1 {
            get {
                return ResourceManager.GetString("Content_Lot1", resourceCulture);
            }
        }
        
        public static string Content_Masukura {
            get {
                return ResourceManager.GetString("Content_Masukura", resourceCulture);
            }
        }
        
        public static string Content_MatchQty {
            get {
                return ResourceManager.GetString("Content_MatchQty", resourceCulture);
            }
        }
        
        public static string Content_Max {
            get {
                return ResourceManager.GetString("Content_Max", resourceCulture);
            }
        }
        
        public static string Content_MaxNumber {
            get {
                return ResourceManager.GetString("Content_MaxNumber", resourceCulture);
            }
        }
        
        public static string Content_Message {
            get {
                return ResourceManager.GetString("Content_Message", resourceCulture);
            }
        }
        
        public static string Content_MessageCenter {
            get {
                return ResourceManager.GetString("Content_MessageCenter", resourceCulture);
            }
        }
        
        public static string Content_Min {
            get {
                return ResourceManager.GetString("Content_Min", resourceCulture);
            }
        }
        
        public static string Content_Minute {
            get {
                return ResourceManager.GetString("Content_Minute", resourceCulture);
            }
        }
        
        public static string Content_MinWidth {
            get {
                return ResourceManager.GetString("Content_MinWidth", resourceCulture);
            }
        }
        
        public static string Content_MobileNumber {
            get {
                return ResourceManager.GetString("Content_MobileNumber", resourceCulture);
            }
        }
        
        public static string Content_Month {
            get {
                return ResourceManager.GetString("Content_Month", resourceCulture);
            }
        }
        
        public static string Content_Name {
            get {
                return ResourceManager.GetString("Content_Name", resourceCulture);
            }
        }
        
        public static string Content_NetWorthDisplay {
            get {
                return ResourceManager.GetString("Content_NetWorthDisplay", resourceCulture);
            }
        }
        
        public static string Content_New {
            get {
                return ResourceManager.GetString("Content_New", resourceCulture);
            }
        }
        
        public static string Content_NewBankAccount {
            get {
                return ResourceManager.GetString("Content_NewBankAccount", resourceCulture);
            }
        }
        
        public static string Content_NewBankAccountConfirm {
            get {
                return ResourceManager.GetString("Content_NewBankAccountConfirm", resourceCulture);
            }
        }
        
        public static string Content_NormalInStorage {
            get {
                return ResourceManager.GetString("Content_NormalInStorage", resourceCulture);
            }
        }
        
        public static string Content_Now {
            get {
                return ResourceManager.GetString("Content_Now", resourceCulture);
            }
        }
        
        public static string Content_Number {
            get {
                return ResourceManager.GetString("Content_Number", resourceCulture);
            }
        }
        
        public static string Content_OldBank_Information {
            get {
                return ResourceManager.GetString("Content_OldBank_Information", resourceCulture);
            }
        }
        
        public static string Content_Open {
            get {
                return ResourceManager.GetString("Content_Open", resourceCulture);
            }
        }
        
        public static string Content_OpenAccount {
            get {
                return ResourceManager.GetString("Content_OpenAccount", resourceCulture);
            }
        }
        
        public static string Content_OpenAccountBankName {
            get {
                return ResourceManager.GetString("Content_OpenAccountBankName", resourceCulture);
            }
        }
        
        public static string Content_OpenDirection {
            get {
                return ResourceManager.GetString("Content_OpenDirection", resourceCulture);
            }
        }
        
        public static string Content_OpenPrice {
            get {
                return ResourceManager.GetString("Content_OpenPrice", resourceCulture);
            }
        }
        
        public static string Content_Operation {
            get {
                return ResourceManager.GetString("Content_Operation", resourceCulture);
            }
        }
        
        public static string Content_OperationType {
            get {
                return ResourceManager.GetString("Content_OperationType", resourceCulture);
            }
        }
        
        public static string Content_Order {
            get {
                return ResourceManager.GetString("Content_Order", resourceCulture);
            }
        }
        
        public static string Content_OrderId {
            get {
                return ResourceManager.GetString("Content_OrderId", resourceCulture);
            }
        }
        
        public static string Content_OrderLog {
            get {
                return ResourceManager.GetString("Content_OrderLog", resourceCulture);
            }
        }
        
        public static string Content_OrderNumber {
            get {
                return ResourceManager.GetString("Content_OrderNumber", resourceCulture);
            }
        }
        
        public static string Content_OrderNumber1 {
            get {
                return ResourceManager.GetString("Content_OrderNumber1", resourceCulture);
            }
        }
        
        public static string Content_OrderOperateDisplay {
            get {
                return ResourceManager.GetString("Content_OrderOperateDisplay", resourceCulture);
            }
        }
        
        public static string Content_OtherTradersAccount {
            get {
                return ResourceManager.GetString("Content_OtherTradersAccount", resourceCulture);
            }
        }
        
        public static string Content_OtherTradersName {
            get {
                return ResourceManager.GetString("Content_OtherTradersName", resourceCulture);
            }
        }
        
        public static string Content_OutInType {
            get {
                return ResourceManager.GetString("Content_OutInType", resourceCulture);
            }
        }
        
        public static string Content_OutSizeDisplay {
            get {
                return ResourceManager.GetString("Content_OutSizeDisplay", resourceCulture);
            }
        }
        
        public static string Content_PersonalCenter {
            get {
                return ResourceManager.GetString("Content_PersonalCenter", resourceCulture);
            }
        }
        
        public static string Content_PersonalInformation {
            get {
                return ResourceManager.GetString("Content_PersonalInformation", resourceCulture);
            }
        }
        
        public static string Content_PhoneNumber {
            get {
                return ResourceManager.GetString("Content_PhoneNumber", resourceCulture);
            }
        }
        
        public static string Content_PickGoodsTime {
            get {
                return ResourceManager.GetString("Content_PickGoodsTime", resourceCulture);
            }
        }
        
        public static string Content_Port {
            get {
                return ResourceManager.GetString("Content_Port", resourceCulture);
            }
        }
        
        public static string Content_Ports {
            get {
                return ResourceManager.GetString("Content_Ports", resourceCulture);
            }
        }
        
        public static string Content_Position {
            get {
                return ResourceManager.GetString("Content_Position", resourceCulture);
            }
        }
        
        public static string Content_PresentPrice {
            get {
                return ResourceManager.GetString("Content_PresentPrice", resourceCulture);
            }
        }
        
        public static string Content_Price {
            get {
                return ResourceManager.GetString("Content_Price", resourceCulture);
            }
        }
        
        public static string Content_PriceDistribution {
            get {
                return ResourceManager.GetString("Content_PriceDistribution", resourceCulture);
            }
        }
        
        public static string Content_ProfitLoss {
            get {
                return ResourceManager.GetString("Content_ProfitLoss", resourceCulture);
            }
        }
        
        public static string Content_Proportion {
            get {
                return ResourceManager.GetString("Content_Proportion", resourceCulture);
            }
        }
        
        public static string Content_Psd {
            get {
                return ResourceManager.GetString("Content_Psd", resourceCulture);
            }
        }
        
        public static string Content_Purchase {
            get {
                return ResourceManager.GetString("Content_Purchase", resourceCulture);
            }
        }
        
        public static string Content_Purchase1 {
            get {
                return ResourceManager.GetString("Content_Purchase1", resourceCulture);
            }
        }
        
        public static string Content_Quantifiable {
            get {
                return ResourceManager.GetString("Content_Quantifiable", resourceCulture);
            }
        }
        
        public static string Content_QuantityRelativeRatioDisplay {
            get {
                return ResourceManager.GetString("Content_QuantityRelativeRatioDisplay", resourceCulture);
            }
        }
        
        public static string Content_Quotation {
            get {
                return ResourceManager.GetString("Content_Quotation", resourceCulture);
            }
        }
        
        public static string Content_QuotesAccount {
            get {
                return ResourceManager.GetString("Content_QuotesAccount", resourceCulture);
            }
        }
        
        public static string Content_QuotesList {
            get {
                return ResourceManager.GetString("Content_QuotesList", resourceCulture);
            }
        }
        
        public static string Content_QuotesPwd {
            get {
                return ResourceManager.GetString("Content_QuotesPwd", resourceCulture);
            }
        }
        
        public static string Content_Rate {
            get {
                return ResourceManager.GetString("Content_Rate", resourceCulture);
            }
        }
        
        public static string Content_RateDisplay {
            get {
                return ResourceManager.GetString("Content_RateDisplay", resourceCulture);
            }
        }
        
        public static string Content_ReceiptPerson {
            get {
                return ResourceManager.GetString("Content_ReceiptPerson", resourceCulture);
            }
        }
        
        public static string Content_RecommendServer {
            get {
                return ResourceManager.GetString("Content_RecommendServer", resourceCulture);
            }
        }
        
        public static string Content_RelateOrderID {
            get {
                return ResourceManager.GetString("Content_RelateOrderID", resourceCulture);
            }
        }
        
        public static string Content_RelationTicket {
            get {
                return ResourceManager.GetString("Content_RelationTicket", resourceCulture);
            }
        }
        
        public static string Content_ReleascDate {
            get {
                return ResourceManager.GetString("Content_ReleascDate", resourceCulture);
            }
        }
        
        public static string Content_ReleascDates {
            get {
                return ResourceManager.GetString("Content_ReleascDates", resourceCulture);
            }
        }
        
        public static string Content_Remark {
            get {
                return ResourceManager.GetString("Content_Remark", resourceCulture);
            }
        }
        
        public static string Content_Remarks {
            get {
                return ResourceManager.GetString("Content_Remarks", resourceCulture);
            }
        }
        
        public static string Content_RememberPwd {
            get {
                return ResourceManager.GetString("Content_RememberPwd", resourceCulture);
            }
        }
        
        public static string Content_Repeat {
            get {
                return ResourceManager.GetString("Content_Repeat", resourceCulture);
            }
        }
        
        public static string Content_RepeatCount {
            get {
                return ResourceManager.GetString("Content_RepeatCount", resourceCulture);
            }
        }
        
        public static string Content_ReservationNumber {
            get {
                return ResourceManager.GetString("Content_ReservationNumber", resourceCulture);
            }
        }
        
        public static string Content_ReserveTime {
            get {
                return ResourceManager.GetString("Content_ReserveTime", resourceCulture);
            }
        }
        
        public static string Content_Right {
            get {
                return ResourceManager.GetString("Content_Right", resourceCulture);
            }
        }
        
        public static string Content_Rose {
            get {
                return ResourceManager.GetString("Content_Rose", resourceCulture);
            }
        }
        
        public static string Content_SaleApply {
            get {
                return ResourceManager.GetString("Content_SaleApply", resourceCulture);
            }
        }
        
        public static string Content_SaleGood {
            get {
                return ResourceManager.GetString("Content_SaleGood", resourceCulture);
            }
        }
        
        public static string Content_SalePrice {
            get {
                return ResourceManager.GetString("Content_SalePrice", resourceCulture);
            }
        }
        
        public static string Content_SaleQty {
            get {
                return ResourceManager.GetString("Content_SaleQty", resourceCulture);
            }
        }
        
        public static string Content_SaveAccount {
            get {
                return ResourceManager.GetString("Content_SaveAccount", resourceCulture);
            }
        }
        
        public static string Content_SearchBusy {
            get {
                return ResourceManager.GetString("Content_SearchBusy", resourceCulture);
            }
        }
        
        public static string Content_SearchProject {
            get {
                return ResourceManager.GetString("Content_SearchProject", resourceCulture);
            }
        }
        
        public static string Content_SearchRange {
            get {
                return ResourceManager.GetString("Content_SearchRange", resourceCulture);
            }
        }
        
        public static string Content_Select {
            get {
                return ResourceManager.GetString("Content_Select", resourceCulture);
            }
        }
        
        public static string Content_Select1 {
            get {
                return ResourceManager.GetString("Content_Select1", resourceCulture);
            }
        }
        
        public static string Content_Select2 {
            get {
                return ResourceManager.GetString("Content_Select2", resourceCulture);
            }
        }
        
        public static string Content_SelectHeader {
            get {
                return ResourceManager.GetString("Content_SelectHeader", resourceCulture);
            }
        }
        
        public static string Content_SellInStorage {
            get {
                return ResourceManager.GetString("Content_SellInStorage", resourceCulture);
            }
        }
        
        public static string Content_SellOut {
            get {
                return ResourceManager.GetString("Content_SellOut", resourceCulture);
            }
        }
        
        public static string Content_SendDate {
            get {
                return ResourceManager.GetString("Content_SendDate", resourceCulture);
            }
        }
        
        public static string Content_SerialNumber {
            get {
                return ResourceManager.GetString("Content_SerialNumber", resourceCulture);
            }
        }
        
        public static string Content_ServerGroup {
            get {
                return ResourceManager.GetString("Content_ServerGroup", resourceCulture);
            }
        }
        
        public static string Content_ServerName {
            get {
                return ResourceManager.GetString("Content_ServerName", resourceCulture);
            }
        }
        
        public static string Content_ServerSet {
            get {
                return ResourceManager.GetString("Content_ServerSet", resourceCulture);
            }
        }
        
        public static string Content_SettlementMember {
            get {
                return ResourceManager.GetString("Content_SettlementMember", resourceCulture);
            }
        }
        
        public static string Content_SignBankName {
            get {
                return ResourceManager.GetString("Content_SignBankName", resourceCulture);
            }
        }
        
        public static string Content_SpaceTimes {
            get {
                return ResourceManager.GetString("Content_SpaceTimes", resourceCulture);
            }
        }
        
        public static string Content_StartTime {
            get {
                return ResourceManager.GetString("Content_StartTime", resourceCulture);
            }
        }
        
        public static string Content_StartTime1 {
            get {
                return ResourceManager.GetString("Content_StartTime1", resourceCulture);
            }
        }
        
        public static string Content_State {
            get {
                return ResourceManager.GetString("Content_State", resourceCulture);
            }
        }
        
        public static string Content_state1 {
            get {
                return ResourceManager.GetString("Content_state1", resourceCulture);
            }
        }
        
        public static string Content_StopLoss {
            get {
                return ResourceManager.GetString("Content_StopLoss", resourceCulture);
            }
        }
        
        public static string Content_StopProfit {
            get {
                return ResourceManager.GetString("Content_StopProfit", resourceCulture);
            }
        }
        
        public static string Content_StopTime {
            get {
                return ResourceManager.GetString("Content_StopTime", resourceCulture);
            }
        }
        
        public static string Content_StorageAuthorizedStatus {
            get {
                return ResourceManager.GetString("Content_StorageAuthorizedStatus", resourceCulture);
            }
        }
        
        public static string Content_StorageCharge {
            get {
                return ResourceManager.GetString("Content_StorageCharge", resourceCulture);
            }
        }
        
        public static string Content_StorageCharge1 {
            get {
                return ResourceManager.GetString("Content_StorageCharge1", resourceCulture);
            }
        }
        
        public static string Content_StorageFee {
            get {
                return ResourceManager.GetString("Content_StorageFee", resourceCulture);
            }
        }
        
        public static string Content_StorageInformations {
            get {
                return ResourceManager.GetString("Content_StorageInformations", resourceCulture);
            }
        }
        
        public static string Content_StorageNumber {
            get {
                return ResourceManager.GetString("Content_StorageNumber", resourceCulture);
            }
        }
        
        public static string Content_StorageTypeName {
            get {
                return ResourceManager.GetString("Content_StorageTypeName", resourceCulture);
            }
        }
        
        public static string Content_StrCardType {
            get {
                return ResourceManager.GetString("Content_StrCardType", resourceCulture);
            }
        }
        
        public static string Content_StrOpenDirection {
            get {
                return ResourceManager.GetString("Content_StrOpenDirection", resourceCulture);
            }
        }
        
        public static string Content_StrStatus {
            get {
                return ResourceManager.GetString("Content_StrStatus", resourceCulture);
            }
        }
        
        public static string Content_SubscriptDate {
            get {
                return ResourceManager.GetString("Content_SubscriptDate", resourceCulture);
            }
        }
        
        public static string Content_SubscriptPrice {
            get {
                return ResourceManager.GetString("Content_SubscriptPrice", resourceCulture);
            }
        }
        
        public static string Content_Telphone {
            get {
                return ResourceManager.GetString("Content_Telphone", resourceCulture);
            }
        }
        
        public static string Content_TelphonePWDUpdate {
            get {
                return ResourceManager.GetString("Content_TelphonePWDUpdate", resourceCulture);
            }
        }
        
        public static string Content_Theme {
            get {
                return ResourceManager.GetString("Content_Theme", resourceCulture);
            }
        }
        
        public static string Content_Time {
            get {
                return ResourceManager.GetString("Content_Time", resourceCulture);
            }
        }
        
        public static string Content_Time1 {
            get {
                return ResourceManager.GetString("Content_Time1", resourceCulture);
            }
        }
        
        public static string Content_PhoneBankPassword {
            get {
                return ResourceManager.GetString("Content_PhoneBankPassword", resourceCulture);
            }
        }
        
        public static string Content_TimeDelay {
            get {
                return ResourceManager.GetString("Content_TimeDelay", resourceCulture);
            }
        }
        
        public static string Content_TimeFrame {
            get {
                return ResourceManager.GetString("Content_TimeFrame", resourceCulture);
            }
        }
        
        public static string Content_Title {
            get {
                return ResourceManager.GetString("Content_Title", resourceCulture);
            }
        }
        
        public static string Content_To {
            get {
                return ResourceManager.GetString("Content_To", resourceCulture);
            }
        }
        
        public static string Content_TodayOpen {
            get {
                return ResourceManager.GetString("Content_TodayOpen", resourceCulture);
            }
        }
        
        public static string Content_Total {
            get {
                return ResourceManager.GetString("Content_Total", resourceCulture);
            }
        }
        
        public static string Content_TotalNetWorthDisplay {
            get {
                return ResourceManager.GetString("Content_TotalNetWorthDisplay", resourceCulture);
            }
        }
        
        public static string Content_TotalPrice {
            get {
                return ResourceManager.GetString("Content_TotalPrice", resourceCulture);
            }
        }
        
        public static string Content_TotalProfit {
            get {
                return ResourceManager.GetString("Content_TotalProfit", resourceCulture);
            }
        }
        
        public static string Content_TotalVolumeDisplay {
            get {
                return ResourceManager.GetString("Content_TotalVolumeDisplay", resourceCulture);
            }
        }
        
        public static string Content_TouchTime {
            get {
                return ResourceManager.GetString("Content_TouchTime", resourceCulture);
            }
        }
        
        public static string Content_TradeAccount {
            get {
                return ResourceManager.GetString("Content_TradeAccount", resourceCulture);
            }
        }
        
        public static string Content_TradeCode {
            get {
                return ResourceManager.GetString("Content_TradeCode", resourceCulture);
            }
        }
        
        public static string Content_TradeQty {
            get {
                return ResourceManager.GetString("Content_TradeQty", resourceCulture);
            }
        }
        
        public static string Content_TradersAccount {
            get {
                return ResourceManager.GetString("Content_TradersAccount", resourceCulture);
            }
        }
        
        public static string Content_TradersAccountTransfer {
            get {
                return ResourceManager.GetString("Content_TradersAccountTransfer", resourceCulture);
            }
        }
        
        public static string Content_TradersNameTransfer {
            get {
                return ResourceManager.GetString("Content_TradersNameTransfer", resourceCulture);
            }
        }
        
        public static string Content_Trading {
            get {
                return ResourceManager.GetString("Content_Trading", resourceCulture);
            }
        }
        
        public static string Content_TradPwd {
            get {
                return ResourceManager.GetString("Content_TradPwd", resourceCulture);
            }
        }
        
        public static string Content_TransferDate {
            get {
                return ResourceManager.GetString("Content_TransferDate", resourceCulture);
            }
        }
        
        public static string Content_TransferID {
            get {
                return ResourceManager.GetString("Content_TransferID", resourceCulture);
            }
        }
        
        public static string Content_TransferLoan {
            get {
                return ResourceManager.GetString("Content_TransferLoan", resourceCulture);
            }
        }
        
        public static string Content_TransferNumber {
            get {
                return ResourceManager.GetString("Content_TransferNumber", resourceCulture);
            }
        }
        
        public static string Content_TransferPrice {
            get {
                return ResourceManager.GetString("Content_TransferPrice", resourceCulture);
            }
        }
        
        public static string Content_TurnoverDetails {
            get {
                return ResourceManager.GetString("Content_TurnoverDetails", resourceCulture);
            }
        }
        
        public static string Content_UnTradeQty {
            get {
                return ResourceManager.GetString("Content_UnTradeQty", resourceCulture);
            }
        }
        
        public static string Content_UpdateBusy {
            get {
                return ResourceManager.GetString("Content_UpdateBusy", resourceCulture);
            }
        }
    }
}
