namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankDepositNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class BankDepositNotice : ResponseBase {
        
        private decimal AmountField;
        
        private string BankTicketField;
        
        private System.DateTime DealDateTimeField;
        
        private string ExchangeTicketField;
        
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
        public string BankTicket {
            get {
                return this.BankTicketField;
            }
            set {
                this.BankTicketField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DealDateTime {
            get {
                return this.DealDateTimeField;
            }
            set {
                this.DealDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchangeTicket {
            get {
                return this.ExchangeTicketField;
            }
            set {
                this.ExchangeTicketField = value;
            }
        }
    }
}
