namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  修改交收地址请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyDeliveryAddrRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class ModifyDeliveryAddrRequest : RequestBase {
        
        private string AccountCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrTypeField;
        
        private string AddressField;
        
        private string MobileTelField;
        
        private string NameField;
        
        private string PostCodeField;

        private string TelePhoneField;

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
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrType {
            get {
                return this.AddrTypeField;
            }
            set {
                this.AddrTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileTel {
            get {
                return this.MobileTelField;
            }
            set {
                this.MobileTelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelePhone {
            get {
                return this.TelePhoneField;
            }
            set {
                this.TelePhoneField = value;
            }
        }
    }
}
