#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.DeliveryAddr class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="DeliveryAddr", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class DeliveryAddr : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrTypeField;

        private string AddressField;

        private string MobileTelField;

        private string NameField;

        private string PostCodeField;

        private string TelePhoneField;

        private string TradeCodeField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrType {
            get {
                return this.AddrTypeField;
            }
            set {
                this.AddrTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MobileTel {
            get {
                return this.MobileTelField;
            }
            set {
                this.MobileTelField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TelePhone {
            get {
                return this.TelePhoneField;
            }
            set {
                this.TelePhoneField = value;
            }
        }
        
        [DataMemberAttribute()]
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

#pragma warning restore 1591
