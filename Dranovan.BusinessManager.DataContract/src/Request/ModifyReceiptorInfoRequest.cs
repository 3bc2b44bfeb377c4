namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyReceiptorInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class ModifyReceiptorInfoRequest : RequestBase {
        
        private string AccountCodeField;
        
        private string ReceiptorAddrField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CardType ReceiptorCardTypeField;
        
        private string ReceiptorIDCardField;
        
        private string ReceiptorNameField;
        
        private string ReceiptorPhoneField;
        
        private string ReceiptorPostCodeField;
        
        private int ReceiptorSeqField;
        
        private string ReceiptorTelePhoneField;
        
        private Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType TakeDeliveryTypeField;
        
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
        public string ReceiptorAddr {
            get {
                return this.ReceiptorAddrField;
            }
            set {
                this.ReceiptorAddrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.CardType ReceiptorCardType {
            get {
                return this.ReceiptorCardTypeField;
            }
            set {
                this.ReceiptorCardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorIDCard {
            get {
                return this.ReceiptorIDCardField;
            }
            set {
                this.ReceiptorIDCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorName {
            get {
                return this.ReceiptorNameField;
            }
            set {
                this.ReceiptorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorPhone {
            get {
                return this.ReceiptorPhoneField;
            }
            set {
                this.ReceiptorPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorPostCode {
            get {
                return this.ReceiptorPostCodeField;
            }
            set {
                this.ReceiptorPostCodeField = value;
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
        public string ReceiptorTelePhone {
            get {
                return this.ReceiptorTelePhoneField;
            }
            set {
                this.ReceiptorTelePhoneField = value;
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
    }
}
