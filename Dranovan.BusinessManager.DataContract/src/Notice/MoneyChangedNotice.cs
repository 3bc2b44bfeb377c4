namespace Dranovan.BusinessManager.DataContract.Notice {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoneyChangedNotice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Notice" +
        "")]
    public class MoneyChangedNotice : ResponseBase {
        
        private decimal AvailMarginLimitField;
        
        private string CurrencyField;
        
        private decimal CurrentNetWorthField;
        
        private decimal FreezeMarginField;
        
        private decimal MaxUsedMarginField;
        
        private decimal UsedMarginField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailMarginLimit {
            get {
                return this.AvailMarginLimitField;
            }
            set {
                this.AvailMarginLimitField = value;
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
        public decimal CurrentNetWorth {
            get {
                return this.CurrentNetWorthField;
            }
            set {
                this.CurrentNetWorthField = value;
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
        public decimal MaxUsedMargin {
            get {
                return this.MaxUsedMarginField;
            }
            set {
                this.MaxUsedMarginField = value;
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
}
