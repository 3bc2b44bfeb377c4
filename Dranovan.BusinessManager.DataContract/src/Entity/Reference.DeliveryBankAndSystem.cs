namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BidOrderDetailLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class BidOrderDetailLog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AreaCodeField;
        
        private string AreaNameField;
        
        private int BuyOrSellField;
        
        private string CDAField;
        
        private double ChargeField;
        
        private string CustomerNameField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private string LoginCodeField;
        
        private string MemberCodeField;
        
        private string MemberNameField;
        
        private int OpenOrCloseField;
        
        private string OperatorCodeField;
        
        private long OrderIDField;
        
        private int OrderStatusField;
        
        private int OrderTypeField;
        
        private double TradeAmountField;
        
        private long TradeIDField;
        
        private double TradePriceField;
        
        private int TradeQtyField;
        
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
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CDA {
            get {
                return this.CDAField;
            }
            set {
                this.CDAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Charge {
            get {
                return this.ChargeField;
            }
            set {
                this.ChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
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
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenOrClose {
            get {
                return this.OpenOrCloseField;
            }
            set {
                this.OpenOrCloseField = value;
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
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                this.OrderStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderType {
            get {
                return this.OrderTypeField;
            }
            set {
                this.OrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TradeAmount {
            get {
                return this.TradeAmountField;
            }
            set {
                this.TradeAmountField = value;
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
        public double TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TradeQty {
            get {
                return this.TradeQtyField;
            }
            set {
                this.TradeQtyField = value;
            }
        }
    }

    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReckonPrice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity"), System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public partial class ReckonPrice : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ExchCodeField;
        
        private string GoodsCodeField;
        
        private double ReckonPriceMField;
        
        private string TradeDateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchCode {
            get {
                return this.ExchCodeField;
            }
            set {
                this.ExchCodeField = value;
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
        public double ReckonPriceM {
            get {
                return this.ReckonPriceMField;
            }
            set {
                this.ReckonPriceMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeDate {
            get {
                return this.TradeDateField;
            }
            set {
                this.TradeDateField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryRight", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class DeliveryRight : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AreaCodeField;
        
        private double BuydeliverymarginField;
        
        private int BuydeliverymarginrcvtypeField;
        
        private int DeliveryBuyField;
        
        private double DeliveryBuyChargeField;
        
        private int DeliveryBuyChargeTypeField;
        
        private int DeliveryParameterIdField;
        
        private int DeliveryRightIdField;
        
        private string DeliveryRightNameField;
        
        private int DeliverySellField;
        
        private double DeliverySellChargeField;
        
        private int DeliverySellChargeTypeField;
        
        private int DeliveryTypeField;
        
        private int DeliveryapplytypeField;
        
        private double DeliveryfreezemarginratioField;
        
        private int DeliverymembertypeField;
        
        private double DeliverypaymentratioField;
        
        private int ExchmgrauditflagField;
        
        private string GoodsCodeField;
        
        private int MarkIdField;
        
        private int MemberAuditDeliveryApplicationField;
        
        private string MemberCodeField;
        
        private double OnlinepayratioField;
        
        private string OperatorCodeField;
        
        private double SelldeliverymarginField;
        
        private int SelldeliverymarginrcvtypeField;
        
        private string UpdateTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public double Buydeliverymargin {
            get {
                return this.BuydeliverymarginField;
            }
            set {
                this.BuydeliverymarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Buydeliverymarginrcvtype {
            get {
                return this.BuydeliverymarginrcvtypeField;
            }
            set {
                this.BuydeliverymarginrcvtypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryBuy {
            get {
                return this.DeliveryBuyField;
            }
            set {
                this.DeliveryBuyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DeliveryBuyCharge {
            get {
                return this.DeliveryBuyChargeField;
            }
            set {
                this.DeliveryBuyChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryBuyChargeType {
            get {
                return this.DeliveryBuyChargeTypeField;
            }
            set {
                this.DeliveryBuyChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryParameterId {
            get {
                return this.DeliveryParameterIdField;
            }
            set {
                this.DeliveryParameterIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryRightId {
            get {
                return this.DeliveryRightIdField;
            }
            set {
                this.DeliveryRightIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryRightName {
            get {
                return this.DeliveryRightNameField;
            }
            set {
                this.DeliveryRightNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliverySell {
            get {
                return this.DeliverySellField;
            }
            set {
                this.DeliverySellField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DeliverySellCharge {
            get {
                return this.DeliverySellChargeField;
            }
            set {
                this.DeliverySellChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliverySellChargeType {
            get {
                return this.DeliverySellChargeTypeField;
            }
            set {
                this.DeliverySellChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryType {
            get {
                return this.DeliveryTypeField;
            }
            set {
                this.DeliveryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Deliveryapplytype {
            get {
                return this.DeliveryapplytypeField;
            }
            set {
                this.DeliveryapplytypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Deliveryfreezemarginratio {
            get {
                return this.DeliveryfreezemarginratioField;
            }
            set {
                this.DeliveryfreezemarginratioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Deliverymembertype {
            get {
                return this.DeliverymembertypeField;
            }
            set {
                this.DeliverymembertypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Deliverypaymentratio {
            get {
                return this.DeliverypaymentratioField;
            }
            set {
                this.DeliverypaymentratioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Exchmgrauditflag {
            get {
                return this.ExchmgrauditflagField;
            }
            set {
                this.ExchmgrauditflagField = value;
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
        public int MarkId {
            get {
                return this.MarkIdField;
            }
            set {
                this.MarkIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberAuditDeliveryApplication {
            get {
                return this.MemberAuditDeliveryApplicationField;
            }
            set {
                this.MemberAuditDeliveryApplicationField = value;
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
        public double Onlinepayratio {
            get {
                return this.OnlinepayratioField;
            }
            set {
                this.OnlinepayratioField = value;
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
        public double Selldeliverymargin {
            get {
                return this.SelldeliverymarginField;
            }
            set {
                this.SelldeliverymarginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Selldeliverymarginrcvtype {
            get {
                return this.SelldeliverymarginrcvtypeField;
            }
            set {
                this.SelldeliverymarginrcvtypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                this.UpdateTimeField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InnerBankParamConfig", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class InnerBankParamConfig : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CreateTimeField;
        
        private string CurrencyField;
        
        private string CusBankIDField;
        
        private int ParamIdField;
        
        private string ParamValueField;
        
        private string RemarkField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusBankID {
            get {
                return this.CusBankIDField;
            }
            set {
                this.CusBankIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamId {
            get {
                return this.ParamIdField;
            }
            set {
                this.ParamIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParamValue {
            get {
                return this.ParamValueField;
            }
            set {
                this.ParamValueField = value;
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
    }

    
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryCommon", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity"), System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public partial class QueryCommon : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ColumnNumField;
        
        private Dranovan.BusinessManager.DataContract.Entity.FieldInfo[] FieldInfosField;
        
        private int RowNumField;

        private Dranovan.BusinessManager.DataContract.Entity.RowValue[] RowValuesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnNum {
            get {
                return this.ColumnNumField;
            }
            set {
                this.ColumnNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FieldInfo[] FieldInfos {
            get {
                return this.FieldInfosField;
            }
            set {
                this.FieldInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RowNum {
            get {
                return this.RowNumField;
            }
            set {
                this.RowNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.RowValue[] RowValues {
            get {
                return this.RowValuesField;
            }
            set {
                this.RowValuesField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class FieldInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FieldNameField;
        
        private string FieldTypeField;
        
        private int ReturnCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                this.FieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldType {
            get {
                return this.FieldTypeField;
            }
            set {
                this.FieldTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReturnCode {
            get {
                return this.ReturnCodeField;
            }
            set {
                this.ReturnCodeField = value;
            }
        }
    }

    
    [System.Runtime.Serialization.DataContractAttribute(Name="RowValue", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity"), System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public partial class RowValue : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ReturnCodeField;

        private string[] RowValuesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReturnCode {
            get {
                return this.ReturnCodeField;
            }
            set {
                this.ReturnCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RowValues {
            get {
                return this.RowValuesField;
            }
            set {
                this.RowValuesField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemProp", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class SystemProp : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string PropDescribeField;
        
        private int PropIDField;
        
        private string PropNameField;
        
        private string PropValueField;
        
        private int RetCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropDescribe {
            get {
                return this.PropDescribeField;
            }
            set {
                this.PropDescribeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PropID {
            get {
                return this.PropIDField;
            }
            set {
                this.PropIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropName {
            get {
                return this.PropNameField;
            }
            set {
                this.PropNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropValue {
            get {
                return this.PropValueField;
            }
            set {
                this.PropValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetCode {
            get {
                return this.RetCodeField;
            }
            set {
                this.RetCodeField = value;
            }
        }
    }

    
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerManageLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity"), System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public partial class ServerManageLog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string DesValueField;
        
        private string FieldNameField;
        
        private int FunCodeField;
        
        private string IPField;
        
        private string LoginCodeField;
        
        private string OperationIDField;
        
        private string OperationTimeField;
        
        private string OperatorcodeField;
        
        private int SessionIDField;
        
        private string SrcValueField;
        
        private string operLoginCodeField;
        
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
        public string DesValue {
            get {
                return this.DesValueField;
            }
            set {
                this.DesValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                this.FieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FunCode {
            get {
                return this.FunCodeField;
            }
            set {
                this.FunCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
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
        public string OperationID {
            get {
                return this.OperationIDField;
            }
            set {
                this.OperationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperationTime {
            get {
                return this.OperationTimeField;
            }
            set {
                this.OperationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operatorcode {
            get {
                return this.OperatorcodeField;
            }
            set {
                this.OperatorcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SrcValue {
            get {
                return this.SrcValueField;
            }
            set {
                this.SrcValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string operLoginCode {
            get {
                return this.operLoginCodeField;
            }
            set {
                this.operLoginCodeField = value;
            }
        }
    }
}
