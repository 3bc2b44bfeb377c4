namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThrough()]

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinancingGoods", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [System.SerializableAttribute()]
    public partial class FinancingGoods : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AnnualRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuditLoginCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AvailableQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BoughtQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BuyChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BuyChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DayRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FinancingTotalPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoodsIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoodsStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InterestTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsCanTransferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsHideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsValidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MarketIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SellChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellMarginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellMarginSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SellMarginTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellerLoginAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SubscribeChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SubscribeChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransferChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransferChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransferWaveSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransferWaveTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double UnitTransferQTYField;
        
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRate {
            get {
                return this.AnnualRateField;
            }
            set {
                this.AnnualRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditDate {
            get {
                return this.AuditDateField;
            }
            set {
                this.AuditDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditLoginCode {
            get {
                return this.AuditLoginCodeField;
            }
            set {
                this.AuditLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AvailableQTY {
            get {
                return this.AvailableQTYField;
            }
            set {
                this.AvailableQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BoughtQTY {
            get {
                return this.BoughtQTYField;
            }
            set {
                this.BoughtQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyChargeSet {
            get {
                return this.BuyChargeSetField;
            }
            set {
                this.BuyChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyChargeType {
            get {
                return this.BuyChargeTypeField;
            }
            set {
                this.BuyChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                this.CreateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DayRate {
            get {
                return this.DayRateField;
            }
            set {
                this.DayRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FinancingTotalPrice {
            get {
                return this.FinancingTotalPriceField;
            }
            set {
                this.FinancingTotalPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsID {
            get {
                return this.GoodsIDField;
            }
            set {
                this.GoodsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestEndDate {
            get {
                return this.InterestEndDateField;
            }
            set {
                this.InterestEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestStartDate {
            get {
                return this.InterestStartDateField;
            }
            set {
                this.InterestStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterestType {
            get {
                return this.InterestTypeField;
            }
            set {
                this.InterestTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsCanTransfer {
            get {
                return this.IsCanTransferField;
            }
            set {
                this.IsCanTransferField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsHide {
            get {
                return this.IsHideField;
            }
            set {
                this.IsHideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsValid {
            get {
                return this.IsValidField;
            }
            set {
                this.IsValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifyDate {
            get {
                return this.ModifyDateField;
            }
            set {
                this.ModifyDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                this.PriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark {
            get {
                return this.RemarkField;
            }
            set {
                this.RemarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellCharge {
            get {
                return this.SellChargeField;
            }
            set {
                this.SellChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellChargeSet {
            get {
                return this.SellChargeSetField;
            }
            set {
                this.SellChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellChargeType {
            get {
                return this.SellChargeTypeField;
            }
            set {
                this.SellChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellEndDate {
            get {
                return this.SellEndDateField;
            }
            set {
                this.SellEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellMargin {
            get {
                return this.SellMarginField;
            }
            set {
                this.SellMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellMarginSet {
            get {
                return this.SellMarginSetField;
            }
            set {
                this.SellMarginSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellMarginType {
            get {
                return this.SellMarginTypeField;
            }
            set {
                this.SellMarginTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDate {
            get {
                return this.SellStartDateField;
            }
            set {
                this.SellStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerLoginAccount {
            get {
                return this.SellerLoginAccountField;
            }
            set {
                this.SellerLoginAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerName {
            get {
                return this.SellerNameField;
            }
            set {
                this.SellerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscribeChargeSet {
            get {
                return this.SubscribeChargeSetField;
            }
            set {
                this.SubscribeChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscribeChargeType {
            get {
                return this.SubscribeChargeTypeField;
            }
            set {
                this.SubscribeChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalQTY {
            get {
                return this.TotalQTYField;
            }
            set {
                this.TotalQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferChargeSet {
            get {
                return this.TransferChargeSetField;
            }
            set {
                this.TransferChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferChargeType {
            get {
                return this.TransferChargeTypeField;
            }
            set {
                this.TransferChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferWaveSet {
            get {
                return this.TransferWaveSetField;
            }
            set {
                this.TransferWaveSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferWaveType {
            get {
                return this.TransferWaveTypeField;
            }
            set {
                this.TransferWaveTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double UnitTransferQTY {
            get {
                return this.UnitTransferQTYField;
            }
            set {
                this.UnitTransferQTYField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinancingContract", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [System.SerializableAttribute()]
    public partial class FinancingContract : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AbleTransferQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AnnualRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BUYPRICEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CONTSOURCEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CONTSTATUSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContInterestEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContInterestStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ContractTransferStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DayRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FINANCINGFCONTRACTIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FinancingTotalPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GOODSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsPauseTradeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoodsStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string INVESTORACCOUNTCODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestorLoginCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestorMoneyAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsCanTransferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double LASTDAYPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ORDERIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RelationTransferContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RemainHoldQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkOneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarkTwoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string STARTDATEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellerTAAccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TOTALPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TRANSFERQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalQtyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AbleTransferQty {
            get {
                return this.AbleTransferQtyField;
            }
            set {
                this.AbleTransferQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRate {
            get {
                return this.AnnualRateField;
            }
            set {
                this.AnnualRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BUYPRICE {
            get {
                return this.BUYPRICEField;
            }
            set {
                this.BUYPRICEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CONTSOURCE {
            get {
                return this.CONTSOURCEField;
            }
            set {
                this.CONTSOURCEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CONTSTATUS {
            get {
                return this.CONTSTATUSField;
            }
            set {
                this.CONTSTATUSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContEndDate {
            get {
                return this.ContEndDateField;
            }
            set {
                this.ContEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContInterestEndDate {
            get {
                return this.ContInterestEndDateField;
            }
            set {
                this.ContInterestEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContInterestStartDate {
            get {
                return this.ContInterestStartDateField;
            }
            set {
                this.ContInterestStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContractTransferStatus {
            get {
                return this.ContractTransferStatusField;
            }
            set {
                this.ContractTransferStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DayRate {
            get {
                return this.DayRateField;
            }
            set {
                this.DayRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FINANCINGFCONTRACTID {
            get {
                return this.FINANCINGFCONTRACTIDField;
            }
            set {
                this.FINANCINGFCONTRACTIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FinancingTotalPrice {
            get {
                return this.FinancingTotalPriceField;
            }
            set {
                this.FinancingTotalPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GOODSID {
            get {
                return this.GOODSIDField;
            }
            set {
                this.GOODSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsPauseTradeDate {
            get {
                return this.GoodsPauseTradeDateField;
            }
            set {
                this.GoodsPauseTradeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string INVESTORACCOUNTCODE {
            get {
                return this.INVESTORACCOUNTCODEField;
            }
            set {
                this.INVESTORACCOUNTCODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestStartDate {
            get {
                return this.InterestStartDateField;
            }
            set {
                this.InterestStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorLoginCode {
            get {
                return this.InvestorLoginCodeField;
            }
            set {
                this.InvestorLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorMoneyAccount {
            get {
                return this.InvestorMoneyAccountField;
            }
            set {
                this.InvestorMoneyAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestorName {
            get {
                return this.InvestorNameField;
            }
            set {
                this.InvestorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsCanTransfer {
            get {
                return this.IsCanTransferField;
            }
            set {
                this.IsCanTransferField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LASTDAYPL {
            get {
                return this.LASTDAYPLField;
            }
            set {
                this.LASTDAYPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ORDERID {
            get {
                return this.ORDERIDField;
            }
            set {
                this.ORDERIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                this.PriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double QTY {
            get {
                return this.QTYField;
            }
            set {
                this.QTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RelationTransferContractID {
            get {
                return this.RelationTransferContractIDField;
            }
            set {
                this.RelationTransferContractIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RemainHoldQty {
            get {
                return this.RemainHoldQtyField;
            }
            set {
                this.RemainHoldQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemarkOne {
            get {
                return this.RemarkOneField;
            }
            set {
                this.RemarkOneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemarkTwo {
            get {
                return this.RemarkTwoField;
            }
            set {
                this.RemarkTwoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string STARTDATE {
            get {
                return this.STARTDATEField;
            }
            set {
                this.STARTDATEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDate {
            get {
                return this.SellStartDateField;
            }
            set {
                this.SellStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerTAAccountCode {
            get {
                return this.SellerTAAccountCodeField;
            }
            set {
                this.SellerTAAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TOTALPL {
            get {
                return this.TOTALPLField;
            }
            set {
                this.TOTALPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TRANSFERQTY {
            get {
                return this.TRANSFERQTYField;
            }
            set {
                this.TRANSFERQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalPrice {
            get {
                return this.TotalPriceField;
            }
            set {
                this.TotalPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalQty {
            get {
                return this.TotalQtyField;
            }
            set {
                this.TotalQtyField = value;
            }
        }
    }


    [System.Diagnostics.DebuggerStepThrough()]

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FinancingRpt", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [System.SerializableAttribute()]
    public partial class FinancingRpt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AnnualRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BoughtQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BuyPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double BuyTotalPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ContSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ContStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ContractBuyChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ContractSubscribeChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ContractTotalChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ContractTransferChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FinancingFContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FinancingRealPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FinancingTotalPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoodsIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoodsStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HoldQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterestStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InterestTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsCanTransferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsValidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MarketIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PayTotalPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SellChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellMarginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SellMarginSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SellMarginTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SubscribeChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SubscribeChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalPenaltyPlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalQTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransferChargeSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransferChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransferFinishQtyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRate {
            get {
                return this.AnnualRateField;
            }
            set {
                this.AnnualRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BoughtQTY {
            get {
                return this.BoughtQTYField;
            }
            set {
                this.BoughtQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyPrice {
            get {
                return this.BuyPriceField;
            }
            set {
                this.BuyPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyTotalPrice {
            get {
                return this.BuyTotalPriceField;
            }
            set {
                this.BuyTotalPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContSource {
            get {
                return this.ContSourceField;
            }
            set {
                this.ContSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContStatus {
            get {
                return this.ContStatusField;
            }
            set {
                this.ContStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ContractBuyCharge {
            get {
                return this.ContractBuyChargeField;
            }
            set {
                this.ContractBuyChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ContractSubscribeCharge {
            get {
                return this.ContractSubscribeChargeField;
            }
            set {
                this.ContractSubscribeChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ContractTotalCharge {
            get {
                return this.ContractTotalChargeField;
            }
            set {
                this.ContractTotalChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ContractTransferCharge {
            get {
                return this.ContractTransferChargeField;
            }
            set {
                this.ContractTransferChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinancingFContractID {
            get {
                return this.FinancingFContractIDField;
            }
            set {
                this.FinancingFContractIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FinancingRealPrice {
            get {
                return this.FinancingRealPriceField;
            }
            set {
                this.FinancingRealPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FinancingTotalPrice {
            get {
                return this.FinancingTotalPriceField;
            }
            set {
                this.FinancingTotalPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsID {
            get {
                return this.GoodsIDField;
            }
            set {
                this.GoodsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HoldQty {
            get {
                return this.HoldQtyField;
            }
            set {
                this.HoldQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestEndDate {
            get {
                return this.InterestEndDateField;
            }
            set {
                this.InterestEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestStartDate {
            get {
                return this.InterestStartDateField;
            }
            set {
                this.InterestStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterestType {
            get {
                return this.InterestTypeField;
            }
            set {
                this.InterestTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsCanTransfer {
            get {
                return this.IsCanTransferField;
            }
            set {
                this.IsCanTransferField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsValid {
            get {
                return this.IsValidField;
            }
            set {
                this.IsValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PayTotalPL {
            get {
                return this.PayTotalPLField;
            }
            set {
                this.PayTotalPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                this.PriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Qty {
            get {
                return this.QtyField;
            }
            set {
                this.QtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellCharge {
            get {
                return this.SellChargeField;
            }
            set {
                this.SellChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellChargeSet {
            get {
                return this.SellChargeSetField;
            }
            set {
                this.SellChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellChargeType {
            get {
                return this.SellChargeTypeField;
            }
            set {
                this.SellChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellEndDate {
            get {
                return this.SellEndDateField;
            }
            set {
                this.SellEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellMargin {
            get {
                return this.SellMarginField;
            }
            set {
                this.SellMarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SellMarginSet {
            get {
                return this.SellMarginSetField;
            }
            set {
                this.SellMarginSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellMarginType {
            get {
                return this.SellMarginTypeField;
            }
            set {
                this.SellMarginTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDate {
            get {
                return this.SellStartDateField;
            }
            set {
                this.SellStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscribeChargeSet {
            get {
                return this.SubscribeChargeSetField;
            }
            set {
                this.SubscribeChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubscribeChargeType {
            get {
                return this.SubscribeChargeTypeField;
            }
            set {
                this.SubscribeChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalPL {
            get {
                return this.TotalPLField;
            }
            set {
                this.TotalPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalPenaltyPl {
            get {
                return this.TotalPenaltyPlField;
            }
            set {
                this.TotalPenaltyPlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalQTY {
            get {
                return this.TotalQTYField;
            }
            set {
                this.TotalQTYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransferChargeSet {
            get {
                return this.TransferChargeSetField;
            }
            set {
                this.TransferChargeSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferChargeType {
            get {
                return this.TransferChargeTypeField;
            }
            set {
                this.TransferChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferFinishQty {
            get {
                return this.TransferFinishQtyField;
            }
            set {
                this.TransferFinishQtyField = value;
            }
        }
    }
}
