namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="BankGetIdentifyCodeRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class BankGetIdentifyCodeRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AccountCodeField;
        
        private int AccountTypeField;
        
        private double AmountField;

        private string BankAccountNoField;
        
        private string BankCodeField;
        
        private string CardNumField;
        
        private int CardTypeField;
        
        private string CurrencyField;
        
        private string CusBankIDField;
        
        private string CustomerNameField;
        
        private long CustomerSignIdField;
        
        private string MobilePhoneField;
        
        private int TradeTypeField;
        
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
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Amount {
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
        public string BankCode {
            get {
                return this.BankCodeField;
            }
            set {
                this.BankCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNum {
            get {
                return this.CardNumField;
            }
            set {
                this.CardNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CardType {
            get {
                return this.CardTypeField;
            }
            set {
                this.CardTypeField = value;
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
        public string MobilePhone {
            get {
                return this.MobilePhoneField;
            }
            set {
                this.MobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TradeType {
            get {
                return this.TradeTypeField;
            }
            set {
                this.TradeTypeField = value;
            }
        }
    }
}
