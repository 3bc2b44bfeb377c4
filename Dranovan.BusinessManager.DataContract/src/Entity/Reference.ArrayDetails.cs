namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayBidCloseDetailInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArrayBidCloseDetailInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ActualPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BidPatternField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BuyOrSellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ClosePLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ClosePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double CloseQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CloseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double HoldPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double OpenPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalInterestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWhExpenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TradeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TradeChargeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ActualPL {
            get {
                return this.ActualPLField;
            }
            set {
                this.ActualPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BidPattern {
            get {
                return this.BidPatternField;
            }
            set {
                this.BidPatternField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ClosePL {
            get {
                return this.ClosePLField;
            }
            set {
                this.ClosePLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double CloseQuantity {
            get {
                return this.CloseQuantityField;
            }
            set {
                this.CloseQuantityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CloseTime {
            get {
                return this.CloseTimeField;
            }
            set {
                this.CloseTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double HoldPrice {
            get {
                return this.HoldPriceField;
            }
            set {
                this.HoldPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalInterest {
            get {
                return this.TotalInterestField;
            }
            set {
                this.TotalInterestField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWhExpense {
            get {
                return this.TotalWhExpenseField;
            }
            set {
                this.TotalWhExpenseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeCharge {
            get {
                return this.TradeChargeField;
            }
            set {
                this.TradeChargeField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayBidHolderDetailInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArrayBidHolderDetailInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BuyOrSellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FloatPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double HoldPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HoldTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double HolderQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double OpenPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PositinMarketValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReckonPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SlPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SpPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalInterestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalWhExpenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TradeChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double UsedMarginField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double FloatPL {
            get {
                return this.FloatPLField;
            }
            set {
                this.FloatPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double HoldPrice {
            get {
                return this.HoldPriceField;
            }
            set {
                this.HoldPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int HoldType {
            get {
                return this.HoldTypeField;
            }
            set {
                this.HoldTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double HolderQuantity {
            get {
                return this.HolderQuantityField;
            }
            set {
                this.HolderQuantityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double PositinMarketValue {
            get {
                return this.PositinMarketValueField;
            }
            set {
                this.PositinMarketValueField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SlPrice {
            get {
                return this.SlPriceField;
            }
            set {
                this.SlPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SpPrice {
            get {
                return this.SpPriceField;
            }
            set {
                this.SpPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalInterest {
            get {
                return this.TotalInterestField;
            }
            set {
                this.TotalInterestField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalWhExpense {
            get {
                return this.TotalWhExpenseField;
            }
            set {
                this.TotalWhExpenseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeCharge {
            get {
                return this.TradeChargeField;
            }
            set {
                this.TradeChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double UsedMargin {
            get {
                return this.UsedMarginField;
            }
            set {
                this.UsedMarginField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayCloseDetailInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArrayCloseDetailInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ActualPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CloseChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ClosePLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ClosePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CloseQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CloseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal HoldPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double InterestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MemberCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OpenChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OpenPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReckonPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RelationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TradeAmountField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ActualPL {
            get {
                return this.ActualPLField;
            }
            set {
                this.ActualPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CloseCharge {
            get {
                return this.CloseChargeField;
            }
            set {
                this.CloseChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePL {
            get {
                return this.ClosePLField;
            }
            set {
                this.ClosePLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CloseQty {
            get {
                return this.CloseQtyField;
            }
            set {
                this.CloseQtyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CloseTime {
            get {
                return this.CloseTimeField;
            }
            set {
                this.CloseTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HoldPrice {
            get {
                return this.HoldPriceField;
            }
            set {
                this.HoldPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Interest {
            get {
                return this.InterestField;
            }
            set {
                this.InterestField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenCharge {
            get {
                return this.OpenChargeField;
            }
            set {
                this.OpenChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationID {
            get {
                return this.RelationIDField;
            }
            set {
                this.RelationIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayHolderDetailInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArrayHolderDetailInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal HoldPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal HolderQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double InterestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MemberCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OpenPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpenTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ReckonPLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReckonPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TradeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TradeChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double UsedMarginField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HoldPrice {
            get {
                return this.HoldPriceField;
            }
            set {
                this.HoldPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HolderQuantity {
            get {
                return this.HolderQuantityField;
            }
            set {
                this.HolderQuantityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Interest {
            get {
                return this.InterestField;
            }
            set {
                this.InterestField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ReckonPrice {
            get {
                return this.ReckonPriceField;
            }
            set {
                this.ReckonPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeCharge {
            get {
                return this.TradeChargeField;
            }
            set {
                this.TradeChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double UsedMargin {
            get {
                return this.UsedMarginField;
            }
            set {
                this.UsedMarginField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArraySaleSubscriptDetailInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArraySaleSubscriptDetailInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgreeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AgreeUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ApplyminqtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DistributionNumsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DistributionsNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FreezedSubscriptMoneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FreezedSubscriptchargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GoodsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SubscriptChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubscriptDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SubscriptMoneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SubscriptPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WinChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WinMoneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WinNumsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WinTailNoField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AgreeName {
            get {
                return this.AgreeNameField;
            }
            set {
                this.AgreeNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AgreeUnit {
            get {
                return this.AgreeUnitField;
            }
            set {
                this.AgreeUnitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Applyminqty {
            get {
                return this.ApplyminqtyField;
            }
            set {
                this.ApplyminqtyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DistributionNums {
            get {
                return this.DistributionNumsField;
            }
            set {
                this.DistributionNumsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DistributionsNo {
            get {
                return this.DistributionsNoField;
            }
            set {
                this.DistributionsNoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double FreezedSubscriptMoney {
            get {
                return this.FreezedSubscriptMoneyField;
            }
            set {
                this.FreezedSubscriptMoneyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double FreezedSubscriptcharge {
            get {
                return this.FreezedSubscriptchargeField;
            }
            set {
                this.FreezedSubscriptchargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Qty {
            get {
                return this.QtyField;
            }
            set {
                this.QtyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptCharge {
            get {
                return this.SubscriptChargeField;
            }
            set {
                this.SubscriptChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SubscriptDate {
            get {
                return this.SubscriptDateField;
            }
            set {
                this.SubscriptDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptMoney {
            get {
                return this.SubscriptMoneyField;
            }
            set {
                this.SubscriptMoneyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptPrice {
            get {
                return this.SubscriptPriceField;
            }
            set {
                this.SubscriptPriceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double WinCharge {
            get {
                return this.WinChargeField;
            }
            set {
                this.WinChargeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double WinMoney {
            get {
                return this.WinMoneyField;
            }
            set {
                this.WinMoneyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long WinNums {
            get {
                return this.WinNumsField;
            }
            set {
                this.WinNumsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WinTailNo {
            get {
                return this.WinTailNoField;
            }
            set {
                this.WinTailNoField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayTaAccountNew", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    [System.SerializableAttribute()]
    public partial class ArrayTaAccountNew : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AreaNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Dranovan.BusinessManager.DataContract.Entity.ArrayTaAccountColumn[] ArrayTaColumnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperateTypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ArrayTaAccountColumn[] ArrayTaColumn {
            get {
                return this.ArrayTaColumnField;
            }
            set {
                this.ArrayTaColumnField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OperateType {
            get {
                return this.OperateTypeField;
            }
            set {
                this.OperateTypeField = value;
            }
        }
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}
