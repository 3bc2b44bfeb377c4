namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignBankPwdRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class SignBankPwdRequest : RequestBase {
        
        private string AccountCodeField;
        
        private string BankAccountPWDField;
        
        private string CurrencyField;
        
        private string CusBankIdField;
        
        private string ExchTicketField;
        
        private long ExtOperatorIDField;
        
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
        public string BankAccountPWD {
            get {
                return this.BankAccountPWDField;
            }
            set {
                this.BankAccountPWDField = value;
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
        public string ExchTicket {
            get {
                return this.ExchTicketField;
            }
            set {
                this.ExchTicketField = value;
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
    }
}
