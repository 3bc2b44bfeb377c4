namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankOutInMoneyRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class BankOutInMoneyRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private decimal AmountField;
        
        private string BankAccountNoField;
        
        private string CurrencyField;
        
        private string CusBankIDField;
        
        private long CustomerSignIdField;
        
        private string DescField;
        
        private string IdentifyCodeField;
        
        private string OldTaPWDField;
        
        private long OperationFlowIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum OutInMoneyTypeField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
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
        public long CustomerSignId {
            get {
                return this.CustomerSignIdField;
            }
            set {
                this.CustomerSignIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc {
            get {
                return this.DescField;
            }
            set {
                this.DescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentifyCode {
            get {
                return this.IdentifyCodeField;
            }
            set {
                this.IdentifyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldTaPWD {
            get {
                return this.OldTaPWDField;
            }
            set {
                this.OldTaPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OperationFlowId {
            get {
                return this.OperationFlowIdField;
            }
            set {
                this.OperationFlowIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum OutInMoneyType {
            get {
                return this.OutInMoneyTypeField;
            }
            set {
                this.OutInMoneyTypeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankInOutRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class BankInOutRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string ApplicationBeginDateField;
        
        private string ApplicationEndDateField;
        
        private string EndDateField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private string StartDateField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationBeginDate {
            get {
                return this.ApplicationBeginDateField;
            }
            set {
                this.ApplicationBeginDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationEndDate {
            get {
                return this.ApplicationEndDateField;
            }
            set {
                this.ApplicationEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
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
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankSignRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class BankSignRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private string AgentCertIDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CardType AgentCertTypeField;
        
        private string AgentNameField;
        
        private string BankAccountNameField;
        
        private string BankAccountNoField;
        
        private string BankAccountPWDField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BankAcoountType BankAccountTypeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BankBankCardType BankCardTypeField;
        
        private string BankCityField;
        
        private string BankProvinceField;
        
        private string CertIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CardType CertTypeField;
        
        private string CurrencyField;
        
        private string CusBankIDField;
        
        private string CustomerNameField;
        
        private string ExBankNameField;
        
        private string ExBankNoField;
        
        private string ExchIdField;
        
        private long ExtOperatorIDField;
        
        private string IdentifyCodeField;
        
        private string MobilePhoneField;
        
        private string OpenBankNameField;
        
        private string OpenBankNoField;
        
        private string PaymentNoField;
        
        private string ProtocolNoField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.CardType AgentCertType {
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
        public string BankAccountPWD {
            get {
                return this.BankAccountPWDField;
            }
            set {
                this.BankAccountPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BankAcoountType BankAccountType {
            get {
                return this.BankAccountTypeField;
            }
            set {
                this.BankAccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BankBankCardType BankCardType {
            get {
                return this.BankCardTypeField;
            }
            set {
                this.BankCardTypeField = value;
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
        public string BankProvince {
            get {
                return this.BankProvinceField;
            }
            set {
                this.BankProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertId {
            get {
                return this.CertIdField;
            }
            set {
                this.CertIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.CardType CertType {
            get {
                return this.CertTypeField;
            }
            set {
                this.CertTypeField = value;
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
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExBankName {
            get {
                return this.ExBankNameField;
            }
            set {
                this.ExBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExBankNo {
            get {
                return this.ExBankNoField;
            }
            set {
                this.ExBankNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchId {
            get {
                return this.ExchIdField;
            }
            set {
                this.ExchIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentifyCode {
            get {
                return this.IdentifyCodeField;
            }
            set {
                this.IdentifyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePhone {
            get {
                return this.MobilePhoneField;
            }
            set {
                this.MobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenBankName {
            get {
                return this.OpenBankNameField;
            }
            set {
                this.OpenBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenBankNo {
            get {
                return this.OpenBankNoField;
            }
            set {
                this.OpenBankNoField = value;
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
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankCancelSignRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class BankCancelSignRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private System.DateTime AppDateTimeField;
        
        private string BankAccountNameField;
        
        private string BankAccountNoField;
        
        private string CertIdField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CardType CertTypeField;
        
        private string CurrencyField;
        
        private string CusBankIDField;
        
        private string CustomerNameField;
        
        private long CustomerSignIdField;
        
        private string ExBankNameField;
        
        private string ExBankNoField;
        
        private long ExtOperatorIDField;
        
        private string OpenBankNoField;
        
        private string PaymentNoField;
        
        private string ProtocolNoField;
        
        private string TradeCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AppDateTime {
            get {
                return this.AppDateTimeField;
            }
            set {
                this.AppDateTimeField = value;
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
        public string CertId {
            get {
                return this.CertIdField;
            }
            set {
                this.CertIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.CardType CertType {
            get {
                return this.CertTypeField;
            }
            set {
                this.CertTypeField = value;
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
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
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
        public string ExBankName {
            get {
                return this.ExBankNameField;
            }
            set {
                this.ExBankNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExBankNo {
            get {
                return this.ExBankNoField;
            }
            set {
                this.ExBankNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ExtOperatorID {
            get {
                return this.ExtOperatorIDField;
            }
            set {
                this.ExtOperatorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpenBankNo {
            get {
                return this.OpenBankNoField;
            }
            set {
                this.OpenBankNoField = value;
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
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
}
