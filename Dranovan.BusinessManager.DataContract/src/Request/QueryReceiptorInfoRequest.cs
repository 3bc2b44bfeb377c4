namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryReceiptorInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class QueryReceiptorInfoRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int ReceiptorSeqField;
        
        private int ReceiptorSeqFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType TakeDeliveryTypeField;
        
        private int TakeDeliveryTypeFlagField;
        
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
        public int AccountCodeFlag {
            get {
                return this.AccountCodeFlagField;
            }
            set {
                this.AccountCodeFlagField = value;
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
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceiptorSeq {
            get {
                return this.ReceiptorSeqField;
            }
            set {
                this.ReceiptorSeqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceiptorSeqFlag {
            get {
                return this.ReceiptorSeqFlagField;
            }
            set {
                this.ReceiptorSeqFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType TakeDeliveryType {
            get {
                return this.TakeDeliveryTypeField;
            }
            set {
                this.TakeDeliveryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TakeDeliveryTypeFlag {
            get {
                return this.TakeDeliveryTypeFlagField;
            }
            set {
                this.TakeDeliveryTypeFlagField = value;
            }
        }
    }
}
