namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankRate", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankRate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal BankRateValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankRateValue {
            get {
                return this.BankRateValueField;
            }
            set {
                this.BankRateValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCustodianInfo", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankCustodianInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CreateTimeField;
        
        private string CurrencyField;
        
        private int CusAccessNumField;
        
        private string CusBankIDField;
        
        private string CusBankNameField;
        
        private string CusBankShortNameField;
        
        private string InBankAccountNameField;
        
        private string InBankAccountNoField;
        
        private string InBankIDField;
        
        private string InIDCardField;
        
        private string InTelField;
        
        private string OutBankAccountNameField;
        
        private string OutBankAccountNoField;
        
        private string OutBankIDField;
        
        private string OutIDCardField;
        
        private string OutTelField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateTime {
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
        public int CusAccessNum {
            get {
                return this.CusAccessNumField;
            }
            set {
                this.CusAccessNumField = value;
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
        public string CusBankName {
            get {
                return this.CusBankNameField;
            }
            set {
                this.CusBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusBankShortName {
            get {
                return this.CusBankShortNameField;
            }
            set {
                this.CusBankShortNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InBankAccountName {
            get {
                return this.InBankAccountNameField;
            }
            set {
                this.InBankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InBankAccountNo {
            get {
                return this.InBankAccountNoField;
            }
            set {
                this.InBankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InBankID {
            get {
                return this.InBankIDField;
            }
            set {
                this.InBankIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InIDCard {
            get {
                return this.InIDCardField;
            }
            set {
                this.InIDCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InTel {
            get {
                return this.InTelField;
            }
            set {
                this.InTelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutBankAccountName {
            get {
                return this.OutBankAccountNameField;
            }
            set {
                this.OutBankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutBankAccountNo {
            get {
                return this.OutBankAccountNoField;
            }
            set {
                this.OutBankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutBankID {
            get {
                return this.OutBankIDField;
            }
            set {
                this.OutBankIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutIDCard {
            get {
                return this.OutIDCardField;
            }
            set {
                this.OutIDCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutTel {
            get {
                return this.OutTelField;
            }
            set {
                this.OutTelField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCustomerSign", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankCustomerSign : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountNameField;
        
        private string AgentCertIDField;
        
        private int AgentCertTypeField;
        
        private string AgentNameField;
        
        private string AuditIDCardField;
        
        private string BankAccountNameField;
        
        private string BankAccountNoField;
        
        private string BankAcoountOpenFlagField;
        
        private string BankAcoountStatusField;
        
        private string BankAcoountTypeField;
        
        private int BankChildAccountField;
        
        private string BankCityField;
        
        private string BankIdField;
        
        private string BankNameField;
        
        private string BankProvinceField;
        
        private System.DateTime BankRegisterDateField;
        
        private System.DateTime BankValidDateField;
        
        private string BranchBankIdField;
        
        private string BranchBankNameField;
        
        private string CancelSignDateField;
        
        private string CurrencyField;
        
        private string CusBankIdField;
        
        private string CusBankNameField;
        
        private long CustomerSignIdField;
        
        private int IsAllowinMoneyField;
        
        private int IsAllowoutMoneyField;
        
        private string LoginCodeField;
        
        private int MemberIdField;
        
        private string MemberNameField;
        
        private string PaymentNoField;
        
        private string ProtocolNoField;
        
        private int ShowCancelSignField;
        
        private string SignDateField;
        
        private Dranovan.BusinessManager.DataContract.Enum.SignStatusType SignStatusField;
        
        private string TradeCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName {
            get {
                return this.AccountNameField;
            }
            set {
                this.AccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentCertID {
            get {
                return this.AgentCertIDField;
            }
            set {
                this.AgentCertIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentCertType {
            get {
                return this.AgentCertTypeField;
            }
            set {
                this.AgentCertTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentName {
            get {
                return this.AgentNameField;
            }
            set {
                this.AgentNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditIDCard {
            get {
                return this.AuditIDCardField;
            }
            set {
                this.AuditIDCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAccountName {
            get {
                return this.BankAccountNameField;
            }
            set {
                this.BankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAccountNo {
            get {
                return this.BankAccountNoField;
            }
            set {
                this.BankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcoountOpenFlag {
            get {
                return this.BankAcoountOpenFlagField;
            }
            set {
                this.BankAcoountOpenFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcoountStatus {
            get {
                return this.BankAcoountStatusField;
            }
            set {
                this.BankAcoountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcoountType {
            get {
                return this.BankAcoountTypeField;
            }
            set {
                this.BankAcoountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BankChildAccount {
            get {
                return this.BankChildAccountField;
            }
            set {
                this.BankChildAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCity {
            get {
                return this.BankCityField;
            }
            set {
                this.BankCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankId {
            get {
                return this.BankIdField;
            }
            set {
                this.BankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName {
            get {
                return this.BankNameField;
            }
            set {
                this.BankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankProvince {
            get {
                return this.BankProvinceField;
            }
            set {
                this.BankProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BankRegisterDate {
            get {
                return this.BankRegisterDateField;
            }
            set {
                this.BankRegisterDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BankValidDate {
            get {
                return this.BankValidDateField;
            }
            set {
                this.BankValidDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BranchBankId {
            get {
                return this.BranchBankIdField;
            }
            set {
                this.BranchBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BranchBankName {
            get {
                return this.BranchBankNameField;
            }
            set {
                this.BranchBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelSignDate {
            get {
                return this.CancelSignDateField;
            }
            set {
                this.CancelSignDateField = value;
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
        public string CusBankId {
            get {
                return this.CusBankIdField;
            }
            set {
                this.CusBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusBankName {
            get {
                return this.CusBankNameField;
            }
            set {
                this.CusBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerSignId {
            get {
                return this.CustomerSignIdField;
            }
            set {
                this.CustomerSignIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowinMoney {
            get {
                return this.IsAllowinMoneyField;
            }
            set {
                this.IsAllowinMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowoutMoney {
            get {
                return this.IsAllowoutMoneyField;
            }
            set {
                this.IsAllowoutMoneyField = value;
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
        public int MemberId {
            get {
                return this.MemberIdField;
            }
            set {
                this.MemberIdField = value;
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
        public string PaymentNo {
            get {
                return this.PaymentNoField;
            }
            set {
                this.PaymentNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProtocolNo {
            get {
                return this.ProtocolNoField;
            }
            set {
                this.ProtocolNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShowCancelSign {
            get {
                return this.ShowCancelSignField;
            }
            set {
                this.ShowCancelSignField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignDate {
            get {
                return this.SignDateField;
            }
            set {
                this.SignDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.SignStatusType SignStatus {
            get {
                return this.SignStatusField;
            }
            set {
                this.SignStatusField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CusBankInfo", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class CusBankInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime CreateTimeField;
        
        private string CurrencyField;
        
        private int CusAccessNumField;
        
        private string CusBankIDField;
        
        private string CusBankNameField;
        
        private string CusBankShortNameField;
        
        private int ShowSignField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateTime {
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
        public int CusAccessNum {
            get {
                return this.CusAccessNumField;
            }
            set {
                this.CusAccessNumField = value;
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
        public string CusBankName {
            get {
                return this.CusBankNameField;
            }
            set {
                this.CusBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusBankShortName {
            get {
                return this.CusBankShortNameField;
            }
            set {
                this.CusBankShortNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShowSign {
            get {
                return this.ShowSignField;
            }
            set {
                this.ShowSignField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankInfo", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BankIdField;
        
        private string BankNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankId {
            get {
                return this.BankIdField;
            }
            set {
                this.BankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName {
            get {
                return this.BankNameField;
            }
            set {
                this.BankNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankParamConfig", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankParamConfig : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BankListIdField;
        
        private string CancleSignShowFieldField;
        
        private string InMoneyEndTimeField;
        
        private string InMoneyStartTimeField;
        
        private string OutMoneyEndTimeField;
        
        private string OutMoneyStartTimeField;
        
        private string ShowFieldField;
        
        private int ShowSignField;
        
        private string cusBankIDField;
        
        private string inshowfieldField;
        
        private string outshowfieldField;
        
        private string riskinfoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankListId {
            get {
                return this.BankListIdField;
            }
            set {
                this.BankListIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancleSignShowField {
            get {
                return this.CancleSignShowFieldField;
            }
            set {
                this.CancleSignShowFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InMoneyEndTime {
            get {
                return this.InMoneyEndTimeField;
            }
            set {
                this.InMoneyEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InMoneyStartTime {
            get {
                return this.InMoneyStartTimeField;
            }
            set {
                this.InMoneyStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutMoneyEndTime {
            get {
                return this.OutMoneyEndTimeField;
            }
            set {
                this.OutMoneyEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutMoneyStartTime {
            get {
                return this.OutMoneyStartTimeField;
            }
            set {
                this.OutMoneyStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShowField {
            get {
                return this.ShowFieldField;
            }
            set {
                this.ShowFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShowSign {
            get {
                return this.ShowSignField;
            }
            set {
                this.ShowSignField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cusBankID {
            get {
                return this.cusBankIDField;
            }
            set {
                this.cusBankIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string inshowfield {
            get {
                return this.inshowfieldField;
            }
            set {
                this.inshowfieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string outshowfield {
            get {
                return this.outshowfieldField;
            }
            set {
                this.outshowfieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string riskinfo {
            get {
                return this.riskinfoField;
            }
            set {
                this.riskinfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankAccountBalance", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankAccountBalance : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private double BankBalanceField;
        
        private string CurrencyField;
        
        private string CusBankIdField;
        
        private string ExchticketField;
        
        private double InAmountField;
        
        private double OutAmountField;
        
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
        public double BankBalance {
            get {
                return this.BankBalanceField;
            }
            set {
                this.BankBalanceField = value;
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
        public string CusBankId {
            get {
                return this.CusBankIdField;
            }
            set {
                this.CusBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exchticket {
            get {
                return this.ExchticketField;
            }
            set {
                this.ExchticketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double InAmount {
            get {
                return this.InAmountField;
            }
            set {
                this.InAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OutAmount {
            get {
                return this.OutAmountField;
            }
            set {
                this.OutAmountField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankSignLevel", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class BankSignLevel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string ExchticketField;
        
        private string SignLevelField;
        
        private int StatusField;
        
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
        public string Exchticket {
            get {
                return this.ExchticketField;
            }
            set {
                this.ExchticketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignLevel {
            get {
                return this.SignLevelField;
            }
            set {
                this.SignLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvinceInfo", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class ProvinceInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ProvinceNameField;
        
        private string ProvinceidField;
        
        private int flagField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvinceName {
            get {
                return this.ProvinceNameField;
            }
            set {
                this.ProvinceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Provinceid {
            get {
                return this.ProvinceidField;
            }
            set {
                this.ProvinceidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CityInfo", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class CityInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ProvinceNameField;
        
        private string ProvinceidField;
        
        private string cityidField;
        
        private string citynameField;
        
        private int flagField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvinceName {
            get {
                return this.ProvinceNameField;
            }
            set {
                this.ProvinceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Provinceid {
            get {
                return this.ProvinceidField;
            }
            set {
                this.ProvinceidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cityid {
            get {
                return this.cityidField;
            }
            set {
                this.cityidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cityname {
            get {
                return this.citynameField;
            }
            set {
                this.citynameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtSubInc", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class PtSubInc : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal BuyPtSubIncField;
        
        private string GoodsCodeField;
        
        private decimal SellPtSubIncField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BuyPtSubInc {
            get {
                return this.BuyPtSubIncField;
            }
            set {
                this.BuyPtSubIncField = value;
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
        public decimal SellPtSubInc {
            get {
                return this.SellPtSubIncField;
            }
            set {
                this.SellPtSubIncField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientBM", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity" +
        "")]
    public partial class ClientBM : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ContentField;
        
        private int MsgIDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.MsgTypeEnum MsgTypeField;
        
        private string PubAccountCodeField;
        
        private int PubAccountTypeField;
        
        private string PubExchNameField;
        
        private System.DateTime PublishDateField;
        
        private int ReadStatusField;
        
        private int RecvAccountTypeField;
        
        private int RiskLevelField;
        
        private string TitleField;
        
        private System.DateTime ValidDateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MsgID {
            get {
                return this.MsgIDField;
            }
            set {
                this.MsgIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.MsgTypeEnum MsgType {
            get {
                return this.MsgTypeField;
            }
            set {
                this.MsgTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PubAccountCode {
            get {
                return this.PubAccountCodeField;
            }
            set {
                this.PubAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PubAccountType {
            get {
                return this.PubAccountTypeField;
            }
            set {
                this.PubAccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PubExchName {
            get {
                return this.PubExchNameField;
            }
            set {
                this.PubExchNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PublishDate {
            get {
                return this.PublishDateField;
            }
            set {
                this.PublishDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReadStatus {
            get {
                return this.ReadStatusField;
            }
            set {
                this.ReadStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecvAccountType {
            get {
                return this.RecvAccountTypeField;
            }
            set {
                this.RecvAccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskLevel {
            get {
                return this.RiskLevelField;
            }
            set {
                this.RiskLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidDate {
            get {
                return this.ValidDateField;
            }
            set {
                this.ValidDateField = value;
            }
        }
    }
}
