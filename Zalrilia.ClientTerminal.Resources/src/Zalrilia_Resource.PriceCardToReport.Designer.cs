namespace Zalrilia.ClientTerminal.Resources {
    public partial class Zalrilia_Resource {
        
        public static string PriceCardDiskMakeMatch2_txtB_Buy1 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Buy1", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Buy2 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Buy2", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Buy3 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Buy3", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Buy4 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Buy4", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Buy5 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Buy5", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Sale1 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Sale1", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Sale2 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Sale2", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Sale3 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Sale3", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Sale4 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Sale4", resourceCulture);
            }
        }
        
        public static string PriceCardDiskMakeMatch2_txtB_Sale5 {
            get {
                return ResourceManager.GetString("PriceCardDiskMakeMatch2_txtB_Sale5", resourceCulture);
            }
        }
        
        public static string PriceLengIsNotInLimit {
            get {
                return ResourceManager.GetString("PriceLengIsNotInLimit", resourceCulture);
            }
        }
        
        public static string QueryDaysMustblow {
            get {
                return ResourceManager.GetString("QueryDaysMustblow", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_Cs_EnterCorrectProductCode {
            get {
                return ResourceManager.GetString("QueryDealPurchase_Cs_EnterCorrectProductCode", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_Cs_ProductBeenDiscontinued {
            get {
                return ResourceManager.GetString("QueryDealPurchase_Cs_ProductBeenDiscontinued", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_dgCol_AgreeUnit {
            get {
                return ResourceManager.GetString("QueryDealPurchase_dgCol_AgreeUnit", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_dgCol_SubscriptCharge {
            get {
                return ResourceManager.GetString("QueryDealPurchase_dgCol_SubscriptCharge", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_dgCol_SubscriptMoney {
            get {
                return ResourceManager.GetString("QueryDealPurchase_dgCol_SubscriptMoney", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_dgCol_SubscriptPrice {
            get {
                return ResourceManager.GetString("QueryDealPurchase_dgCol_SubscriptPrice", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_dgCol_SubType {
            get {
                return ResourceManager.GetString("QueryDealPurchase_dgCol_SubType", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_Menu_Cancel {
            get {
                return ResourceManager.GetString("QueryDealPurchase_Menu_Cancel", resourceCulture);
            }
        }
        
        public static string QueryDealPurchase_Menu_CancelSale {
            get {
                return ResourceManager.GetString("QueryDealPurchase_Menu_CancelSale", resourceCulture);
            }
        }
        
        public static string QueryInvestmentViewModel_Cs_AccountBeenFrozen {
            get {
                return ResourceManager.GetString("QueryInvestmentViewModel_Cs_AccountBeenFrozen", resourceCulture);
            }
        }
        
        public static string QueryInvestmentViewModel_Cs_Hidden {
            get {
                return ResourceManager.GetString("QueryInvestmentViewModel_Cs_Hidden", resourceCulture);
            }
        }
        
        public static string QueryInvestmentViewModel_Cs_TipsTitle {
            get {
                return ResourceManager.GetString("QueryInvestmentViewModel_Cs_TipsTitle", resourceCulture);
            }
        }
        
        public static string QueryPlacing {
            get {
                return ResourceManager.GetString("QueryPlacing", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_btn_ReSet {
            get {
                return ResourceManager.GetString("QueryPurchaseView_btn_ReSet", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_btn_Search {
            get {
                return ResourceManager.GetString("QueryPurchaseView_btn_Search", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyEndTime2 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyEndTime2", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyEndTime3 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyEndTime3", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyEndTime4 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyEndTime4", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyEndTime5 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyEndTime5", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyEndTime6 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyEndTime6", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_ApplyStartTime1 {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_ApplyStartTime1", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_DelegateGoodCode {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_DelegateGoodCode", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_GoodsName {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_GoodsName", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_Qty {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_Qty", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_dgCol_SalePrice {
            get {
                return ResourceManager.GetString("QueryPurchaseView_dgCol_SalePrice", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_txtB_EndTime {
            get {
                return ResourceManager.GetString("QueryPurchaseView_txtB_EndTime", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_txtB_GoodCode {
            get {
                return ResourceManager.GetString("QueryPurchaseView_txtB_GoodCode", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_txtB_ProjectStatus {
            get {
                return ResourceManager.GetString("QueryPurchaseView_txtB_ProjectStatus", resourceCulture);
            }
        }
        
        public static string QueryPurchaseView_txtB_StartTime {
            get {
                return ResourceManager.GetString("QueryPurchaseView_txtB_StartTime", resourceCulture);
            }
        }
        
        public static string Quote_Code {
            get {
                return ResourceManager.GetString("Quote_Code", resourceCulture);
            }
        }
        
        public static string Quote_Name {
            get {
                return ResourceManager.GetString("Quote_Name", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesAgriculturalProductsFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesAgriculturalProductsFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesChicagoBizExchange {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesChicagoBizExchange", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesChicagoFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesChicagoFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesChinaGoodsIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesChinaGoodsIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesEnergyFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesEnergyFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesForex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesForex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesForexFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesForexFutures", resourceCulture);
            }
        }

        public static string QuoteCategoryNamesFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesGoldFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesGoldFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesGovernmentDebtFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesGovernmentDebtFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesHongKongExchange {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesHongKongExchange", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesHuShen300 {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesHuShen300", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesInternatinalIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesInternatinalIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesInternationalForex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesInternationalForex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesInternationalGoodsIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesInternationalGoodsIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesInternationalPreciousMetal {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesInternationalPreciousMetal", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesLongdonFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesLongdonFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesMainForex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesMainForex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesMetalFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesMetalFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesNYMEXGold {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesNYMEXGold", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesOutSize {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesOutSize", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesPreciousMetal {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesPreciousMetal", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShangHaiA {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShangHaiA", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShangHaiB {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShangHaiB", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShangHaiFurturesGold {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShangHaiFurturesGold", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShangHaiGold {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShangHaiGold", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShangHaiIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShangHaiIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShenZhenA {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShenZhenA", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShenZhenB {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShenZhenB", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShenZhenGEM {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShenZhenGEM", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShenZhenIndex {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShenZhenIndex", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesShenZhenSMB {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesShenZhenSMB", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesSingaporeExchange {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesSingaporeExchange", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesStock {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesStock", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesStockIndexFutures {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesStockIndexFutures", resourceCulture);
            }
        }
        
        public static string QuoteCategoryNamesTokyoBizExchange {
            get {
                return ResourceManager.GetString("QuoteCategoryNamesTokyoBizExchange", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesAmplitude {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesAmplitude", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesAveragePrice {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesAveragePrice", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesBuyPrice {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesBuyPrice", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesBuyVolume {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesBuyVolume", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesCode {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesCode", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesCurrentPrice {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesCurrentPrice", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesCurrentVolume {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesCurrentVolume", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesDate {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesDate", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesDayAddPositions {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesDayAddPositions", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesDeliveryDate {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesDeliveryDate", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesHigh {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesHigh", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesIncreasePercent {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesIncreasePercent", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesIncreaseValue {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesIncreaseValue", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesInSize {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesInSize", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesLastClose {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesLastClose", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesLastPositions {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesLastPositions", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesLastSettlement {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesLastSettlement", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesLotUnit {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesLotUnit", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesLow {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesLow", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesMarket {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesMarket", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesMarketCapitalizations {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesMarketCapitalizations", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesName {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesName", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesNegotiableShares {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesNegotiableShares", resourceCulture);
            }
        }
       
        public static string QuoteHeaderNamesOpen {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesOpen", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesOrder {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesOrder", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesOutSize {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesOutSize", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesPositions {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesPositions", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesPriceEarningRatio {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesPriceEarningRatio", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesQuantityRelativeRatio {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesQuantityRelativeRatio", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesQuoteCurrency {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesQuoteCurrency", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesQuoteUnit {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesQuoteUnit", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesSellPrice {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesSellPrice", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesSellVolume {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesSellVolume", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesSettlement {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesSettlement", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesSettlementPrice {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesSettlementPrice", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesSort {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesSort", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesTotalEquity {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesTotalEquity", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesTotalTurnover {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesTotalTurnover", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesTotalVolume {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesTotalVolume", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesTurnoverRate {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesTurnoverRate", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesVolume {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesVolume", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesWeiBi {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesWeiBi", resourceCulture);
            }
        }
        
        public static string QuoteHeaderNamesWeiCha {
            get {
                return ResourceManager.GetString("QuoteHeaderNamesWeiCha", resourceCulture);
            }
        }
        
        public static string QuoteListView_Cs_AuctionMarket {
            get {
                return ResourceManager.GetString("QuoteListView_Cs_AuctionMarket", resourceCulture);
            }
        }
        
        public static string QuoteListView_Cs_GoodsTreasureMarket {
            get {
                return ResourceManager.GetString("QuoteListView_Cs_GoodsTreasureMarket", resourceCulture);
            }
        }
        
        public static string QuoteListView_Cs_OTCMarket {
            get {
                return ResourceManager.GetString("QuoteListView_Cs_OTCMarket", resourceCulture);
            }
        }
        
        public static string QuoteListView_Cs_SaleMarket {
            get {
                return ResourceManager.GetString("QuoteListView_Cs_SaleMarket", resourceCulture);
            }
        }
        
        public static string RateWarming_Btn_Agree {
            get {
                return ResourceManager.GetString("RateWarming_Btn_Agree", resourceCulture);
            }
        }
        
        public static string RateWarming_Btn_Refuse {
            get {
                return ResourceManager.GetString("RateWarming_Btn_Refuse", resourceCulture);
            }
        }
        
        public static string RateWarmingContent {
            get {
                return ResourceManager.GetString("RateWarmingContent", resourceCulture);
            }
        }
        
        public static string ReckonplAdjust {
            get {
                return ResourceManager.GetString("ReckonplAdjust", resourceCulture);
            }
        }
        
        public static string Register_NoOpen {
            get {
                return ResourceManager.GetString("Register_NoOpen", resourceCulture);
            }
        }
        
        public static string Register_NotClose {
            get {
                return ResourceManager.GetString("Register_NotClose", resourceCulture);
            }
        }
        
        public static string Register_ThisAccount {
            get {
                return ResourceManager.GetString("Register_ThisAccount", resourceCulture);
            }
        }
        
        public static string Report_AccountName {
            get {
                return ResourceManager.GetString("Report_AccountName", resourceCulture);
            }
        }
        
        public static string Report_AccountReport {
            get {
                return ResourceManager.GetString("Report_AccountReport", resourceCulture);
            }
        }
        
        public static string Report_AccountSummaryBid {
            get {
                return ResourceManager.GetString("Report_AccountSummaryBid", resourceCulture);
            }
        }
        
        public static string Report_AccountSummaryDelivery {
            get {
                return ResourceManager.GetString("Report_AccountSummaryDelivery", resourceCulture);
            }
        }
        
        public static string Report_AccountSummaryMakeMarket {
            get {
                return ResourceManager.GetString("Report_AccountSummaryMakeMarket", resourceCulture);
            }
        }
        
        public static string Report_AccoutName {
            get {
                return ResourceManager.GetString("Report_AccoutName", resourceCulture);
            }
        }
        
        public static string Report_ActualPL {
            get {
                return ResourceManager.GetString("Report_ActualPL", resourceCulture);
            }
        }
        
        public static string Report_Adjust {
            get {
                return ResourceManager.GetString("Report_Adjust", resourceCulture);
            }
        }
        
        public static string Report_AmountInfo {
            get {
                return ResourceManager.GetString("Report_AmountInfo", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs {
            get {
                return ResourceManager.GetString("Report_AmountLogs", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_Amount {
            get {
                return ResourceManager.GetString("Report_AmountLogs_Amount", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_AmountTicket {
            get {
                return ResourceManager.GetString("Report_AmountLogs_AmountTicket", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_CurrentBalance {
            get {
                return ResourceManager.GetString("Report_AmountLogs_CurrentBalance", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_Date {
            get {
                return ResourceManager.GetString("Report_AmountLogs_Date", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_Number {
            get {
                return ResourceManager.GetString("Report_AmountLogs_Number", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_Remark {
            get {
                return ResourceManager.GetString("Report_AmountLogs_Remark", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_Time {
            get {
                return ResourceManager.GetString("Report_AmountLogs_Time", resourceCulture);
            }
        }
        
        public static string Report_AmountLogs_type {
            get {
                return ResourceManager.GetString("Report_AmountLogs_type", resourceCulture);
            }
        }
        
        public static string Report_AreaName {
            get {
                return ResourceManager.GetString("Report_AreaName", resourceCulture);
            }
        }
        
        public static string Report_Attornpayment {
            get {
                return ResourceManager.GetString("Report_Attornpayment", resourceCulture);
            }
        }
        
        public static string Report_AvailMargin {
            get {
                return ResourceManager.GetString("Report_AvailMargin", resourceCulture);
            }
        }
        
        public static string Report_Balance {
            get {
                return ResourceManager.GetString("Report_Balance", resourceCulture);
            }
        }
        
        public static string Report_BiddingFullAmount {
            get {
                return ResourceManager.GetString("Report_BiddingFullAmount", resourceCulture);
            }
        }
        
        public static string Report_BusinessNO {
            get {
                return ResourceManager.GetString("Report_BusinessNO", resourceCulture);
            }
        }
        
        public static string Report_BusinessType {
            get {
                return ResourceManager.GetString("Report_BusinessType", resourceCulture);
            }
        }
        
        public static string Report_BuyOrSell {
            get {
                return ResourceManager.GetString("Report_BuyOrSell", resourceCulture);
            }
        }
        
        public static string Report_CloseCharge {
            get {
                return ResourceManager.GetString("Report_CloseCharge", resourceCulture);
            }
        }
        
        public static string Report_CloseDateTime {
            get {
                return ResourceManager.GetString("Report_CloseDateTime", resourceCulture);
            }
        }
        
        public static string Report_CloseNum {
            get {
                return ResourceManager.GetString("Report_CloseNum", resourceCulture);
            }
        }
        
        public static string Report_CloseOrder {
            get {
                return ResourceManager.GetString("Report_CloseOrder", resourceCulture);
            }
        }
        
        public static string Report_CloseOrder_Charge {
            get {
                return ResourceManager.GetString("Report_CloseOrder_Charge", resourceCulture);
            }
        }
        
        public static string Report_CloseOrder_ClosePL {
            get {
                return ResourceManager.GetString("Report_CloseOrder_ClosePL", resourceCulture);
            }
        }
        
        public static string Report_CloseOrder_RelationID {
            get {
                return ResourceManager.GetString("Report_CloseOrder_RelationID", resourceCulture);
            }
        }
        
        public static string Report_CloseOrder_StorageCharge {
            get {
                return ResourceManager.GetString("Report_CloseOrder_StorageCharge", resourceCulture);
            }
        }
        
        public static string Report_CloseOrderNO {
            get {
                return ResourceManager.GetString("Report_CloseOrderNO", resourceCulture);
            }
        }
        
        public static string Report_ClosePL {
            get {
                return ResourceManager.GetString("Report_ClosePL", resourceCulture);
            }
        }
        
        public static string Report_ClosePrice {
            get {
                return ResourceManager.GetString("Report_ClosePrice", resourceCulture);
            }
        }
        
        public static string Report_ClosePrices {
            get {
                return ResourceManager.GetString("Report_ClosePrices", resourceCulture);
            }
        }
        
        public static string Report_CollectionInterest {
            get {
                return ResourceManager.GetString("Report_CollectionInterest", resourceCulture);
            }
        }
        
        public static string Report_Complete_Entrustid {
            get {
                return ResourceManager.GetString("Report_Complete_Entrustid", resourceCulture);
            }
        }
        
        public static string Report_Complete_Number {
            get {
                return ResourceManager.GetString("Report_Complete_Number", resourceCulture);
            }
        }
        
        public static string Report_Complete_TradePrice {
            get {
                return ResourceManager.GetString("Report_Complete_TradePrice", resourceCulture);
            }
        }
        
        public static string Report_Complete_TradeTime {
            get {
                return ResourceManager.GetString("Report_Complete_TradeTime", resourceCulture);
            }
        }
        
        public static string Report_CompleteOrder {
            get {
                return ResourceManager.GetString("Report_CompleteOrder", resourceCulture);
            }
        }
        
        public static string Report_ContractStatusField {
            get {
                return ResourceManager.GetString("Report_ContractStatusField", resourceCulture);
            }
        }
        
        public static string Report_Currency {
            get {
                return ResourceManager.GetString("Report_Currency", resourceCulture);
            }
        }
        
        public static string Report_CurrentBalance {
            get {
                return ResourceManager.GetString("Report_CurrentBalance", resourceCulture);
            }
        }
        
        public static string Report_CurrentBalances {
            get {
                return ResourceManager.GetString("Report_CurrentBalances", resourceCulture);
            }
        }
        
        public static string Report_CurrentNetWorth {
            get {
                return ResourceManager.GetString("Report_CurrentNetWorth", resourceCulture);
            }
        }
        
        public static string Report_CurrentNetWorths {
            get {
                return ResourceManager.GetString("Report_CurrentNetWorths", resourceCulture);
            }
        }
        
        public static string Report_CustomerName {
            get {
                return ResourceManager.GetString("Report_CustomerName", resourceCulture);
            }
        }
        
        public static string Report_declaration {
            get {
                return ResourceManager.GetString("Report_declaration", resourceCulture);
            }
        }
        
        public static string Report_declaration1 {
            get {
                return ResourceManager.GetString("Report_declaration1", resourceCulture);
            }
        }
        
        public static string Report_Delivery_BuyOrSell {
            get {
                return ResourceManager.GetString("Report_Delivery_BuyOrSell", resourceCulture);
            }
        }
        
        public static string Report_Delivery_Charge {
            get {
                return ResourceManager.GetString("Report_Delivery_Charge", resourceCulture);
            }
        }
    }
}
