namespace Dranovan.BusinessManager.DataContract.Entity {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CloseDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.En" +
        "tity")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CloseDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal ChargeField;
        
        private decimal ClosePLField;
        
        private decimal ClosePriceField;
        
        private long EntrustIdField;
        
        private string GoodsCodeField;
        
        private decimal HolderPriceField;
        
        private decimal OpenAmountField;
        
        private int OpenCloseField;
        
        private decimal OpenPriceField;
        
        private System.DateTime OpenTimeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OperatorCodeType OperatorCodeTypeField;
        
        private decimal QuantityField;
        
        private long RelationTicketField;
        
        private decimal StorageChargeField;
        
        private decimal TradeAmountField;
        
        private string TradeCodeField;
        
        private decimal TradePriceField;
        
        private System.DateTime TradeTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Charge {
            get {
                return this.ChargeField;
            }
            set {
                this.ChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePL {
            get {
                return this.ClosePLField;
            }
            set {
                this.ClosePLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntrustId {
            get {
                return this.EntrustIdField;
            }
            set {
                this.EntrustIdField = value;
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
        public decimal HolderPrice {
            get {
                return this.HolderPriceField;
            }
            set {
                this.HolderPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenAmount {
            get {
                return this.OpenAmountField;
            }
            set {
                this.OpenAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenClose {
            get {
                return this.OpenCloseField;
            }
            set {
                this.OpenCloseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OperatorCodeType OperatorCodeType {
            get {
                return this.OperatorCodeTypeField;
            }
            set {
                this.OperatorCodeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationTicket {
            get {
                return this.RelationTicketField;
            }
            set {
                this.RelationTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge {
            get {
                return this.StorageChargeField;
            }
            set {
                this.StorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HolderDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.En" +
        "tity")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HolderDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal AvailQuantityField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal BuyOrSellPtSubField;
        
        private decimal ChargeField;
        
        private decimal ClosePriceField;
        
        private Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus DeliveryStatusField;
        
        private long EntrustIdField;
        
        private decimal FrozenQtyField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private decimal HolderAmountField;
        
        private decimal HolderPriceField;
        
        private decimal InterestField;
        
        private decimal OpenPriceField;
        
        private System.DateTime OpenTimeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OperatorCodeType OperatorCodeTypeField;
        
        private decimal QuantityField;
        
        private decimal ReckonPLField;
        
        private long RelationTicketField;
        
        private decimal SlPriceField;
        
        private decimal SpPriceField;
        
        private string SpecialAccountField;
        
        private string SpecialNameField;
        
        private decimal StorageChargeField;
        
        private decimal TradeAmountField;
        
        private string TradeCodeField;
        
        private string TradeTimeField;
        
        private decimal UsedMarginField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailQuantity {
            get {
                return this.AvailQuantityField;
            }
            set {
                this.AvailQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BuyOrSellPtSub {
            get {
                return this.BuyOrSellPtSubField;
            }
            set {
                this.BuyOrSellPtSubField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Charge {
            get {
                return this.ChargeField;
            }
            set {
                this.ChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClosePrice {
            get {
                return this.ClosePriceField;
            }
            set {
                this.ClosePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus DeliveryStatus {
            get {
                return this.DeliveryStatusField;
            }
            set {
                this.DeliveryStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntrustId {
            get {
                return this.EntrustIdField;
            }
            set {
                this.EntrustIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FrozenQty {
            get {
                return this.FrozenQtyField;
            }
            set {
                this.FrozenQtyField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HolderAmount {
            get {
                return this.HolderAmountField;
            }
            set {
                this.HolderAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HolderPrice {
            get {
                return this.HolderPriceField;
            }
            set {
                this.HolderPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Interest {
            get {
                return this.InterestField;
            }
            set {
                this.InterestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OpenPrice {
            get {
                return this.OpenPriceField;
            }
            set {
                this.OpenPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OperatorCodeType OperatorCodeType {
            get {
                return this.OperatorCodeTypeField;
            }
            set {
                this.OperatorCodeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPL {
            get {
                return this.ReckonPLField;
            }
            set {
                this.ReckonPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationTicket {
            get {
                return this.RelationTicketField;
            }
            set {
                this.RelationTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SlPrice {
            get {
                return this.SlPriceField;
            }
            set {
                this.SlPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpPrice {
            get {
                return this.SpPriceField;
            }
            set {
                this.SpPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount {
            get {
                return this.SpecialAccountField;
            }
            set {
                this.SpecialAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialName {
            get {
                return this.SpecialNameField;
            }
            set {
                this.SpecialNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge {
            get {
                return this.StorageChargeField;
            }
            set {
                this.StorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UsedMargin {
            get {
                return this.UsedMarginField;
            }
            set {
                this.UsedMarginField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.En" +
        "tity")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class OrderDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal ActiveQuantityField;
        
        private decimal AllowTradeSubField;
        
        private string AreaCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal BuyOrSellPtSubField;
        
        private decimal CancelQuantityField;
        
        private Dranovan.BusinessManager.DataContract.Enum.TradeCloseMode CloseModeField;
        
        private string DeliveryContentField;
        
        private decimal EntrustPriceField;
        
        private decimal EntrustQuantityField;
        
        private string EntrustTimeField;
        
        private System.DateTime EntrustTradeDateField;
        
        private decimal FreezeMarginField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private bool IsMainOrderField;
        
        private string LoginCodeField;
        
        private string MemberCodeField;
        
        private int OpenCloseField;
        
        private string OperatorCodeField;
        
        private long OrderIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderMode OrderModeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatusField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;
        
        private long RelationTicketField;
        
        private long SecEntrustIdField;
        
        private decimal SlPriceField;
        
        private decimal SpPriceField;
        
        private string SpecialAccountField;
        
        private decimal StorageChargeField;
        
        private Dranovan.BusinessManager.DataContract.Entity.Strategy StrategyField;
        
        private decimal TradeAmountField;
        
        private string TradeCodeField;
        
        private decimal TradeQuantityField;
        
        private decimal UnTradeQtyField;
        
        private System.DateTime ValidTimeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum ValidTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ActiveQuantity {
            get {
                return this.ActiveQuantityField;
            }
            set {
                this.ActiveQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AllowTradeSub {
            get {
                return this.AllowTradeSubField;
            }
            set {
                this.AllowTradeSubField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BuyOrSellPtSub {
            get {
                return this.BuyOrSellPtSubField;
            }
            set {
                this.BuyOrSellPtSubField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CancelQuantity {
            get {
                return this.CancelQuantityField;
            }
            set {
                this.CancelQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.TradeCloseMode CloseMode {
            get {
                return this.CloseModeField;
            }
            set {
                this.CloseModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryContent {
            get {
                return this.DeliveryContentField;
            }
            set {
                this.DeliveryContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustPrice {
            get {
                return this.EntrustPriceField;
            }
            set {
                this.EntrustPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EntrustQuantity {
            get {
                return this.EntrustQuantityField;
            }
            set {
                this.EntrustQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntrustTime {
            get {
                return this.EntrustTimeField;
            }
            set {
                this.EntrustTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EntrustTradeDate {
            get {
                return this.EntrustTradeDateField;
            }
            set {
                this.EntrustTradeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FreezeMargin {
            get {
                return this.FreezeMarginField;
            }
            set {
                this.FreezeMarginField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMainOrder {
            get {
                return this.IsMainOrderField;
            }
            set {
                this.IsMainOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenClose {
            get {
                return this.OpenCloseField;
            }
            set {
                this.OpenCloseField = value;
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
        public long OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderMode OrderMode {
            get {
                return this.OrderModeField;
            }
            set {
                this.OrderModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                this.OrderStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RelationTicket {
            get {
                return this.RelationTicketField;
            }
            set {
                this.RelationTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustId {
            get {
                return this.SecEntrustIdField;
            }
            set {
                this.SecEntrustIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SlPrice {
            get {
                return this.SlPriceField;
            }
            set {
                this.SlPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpPrice {
            get {
                return this.SpPriceField;
            }
            set {
                this.SpPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialAccount {
            get {
                return this.SpecialAccountField;
            }
            set {
                this.SpecialAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge {
            get {
                return this.StorageChargeField;
            }
            set {
                this.StorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Strategy Strategy {
            get {
                return this.StrategyField;
            }
            set {
                this.StrategyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeQuantity {
            get {
                return this.TradeQuantityField;
            }
            set {
                this.TradeQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnTradeQty {
            get {
                return this.UnTradeQtyField;
            }
            set {
                this.UnTradeQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidTime {
            get {
                return this.ValidTimeField;
            }
            set {
                this.ValidTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum ValidType {
            get {
                return this.ValidTypeField;
            }
            set {
                this.ValidTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDetailLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.En" +
        "tity")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OrderDetailLog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private decimal ChargeField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private System.DateTime ModifyTimeField;
        
        private string OperatorCodeField;
        
        private string OperatorNameField;
        
        private long OrderIDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatusField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderTypeField;
        
        private string OtherAccountCodeField;
        
        private string OtherMemberCodeField;
        
        private long SecEntrustIDField;
        
        private decimal StorageChargeField;
        
        private long TradeIDField;
        
        private decimal TradePriceField;
        
        private decimal TradeQtyField;
        
        private string TradeTicketField;
        
        private System.DateTime TradeTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Charge {
            get {
                return this.ChargeField;
            }
            set {
                this.ChargeField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ModifyTime {
            get {
                return this.ModifyTimeField;
            }
            set {
                this.ModifyTimeField = value;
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
        public string OperatorName {
            get {
                return this.OperatorNameField;
            }
            set {
                this.OperatorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderStatusType OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                this.OrderStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherAccountCode {
            get {
                return this.OtherAccountCodeField;
            }
            set {
                this.OtherAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherMemberCode {
            get {
                return this.OtherMemberCodeField;
            }
            set {
                this.OtherMemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustID {
            get {
                return this.SecEntrustIDField;
            }
            set {
                this.SecEntrustIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StorageCharge {
            get {
                return this.StorageChargeField;
            }
            set {
                this.StorageChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TradeID {
            get {
                return this.TradeIDField;
            }
            set {
                this.TradeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TradeQty {
            get {
                return this.TradeQtyField;
            }
            set {
                this.TradeQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeTicket {
            get {
                return this.TradeTicketField;
            }
            set {
                this.TradeTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
            }
        }
    }
}
