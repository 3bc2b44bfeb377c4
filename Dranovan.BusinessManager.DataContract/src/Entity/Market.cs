#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.Market class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="Market", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class Market : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private string ExchangeCodeField;

        private int ExchangeIdField;

        private int InterestField;

        private string MarketCodeField;

        private int MarketIdField;

        private string MarketNameField;

        private Dranovan.BusinessManager.DataContract.Enum.MarketStatusType MarketStatusField;

        private Dranovan.BusinessManager.DataContract.Enum.MarketType MarketTypeField;

        private string OrderRightField;

        private string ReckonTimeField;

        private System.DateTime TimeStampField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ExchangeCode {
            get {
                return this.ExchangeCodeField;
            }
            set {
                this.ExchangeCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int ExchangeId {
            get {
                return this.ExchangeIdField;
            }
            set {
                this.ExchangeIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Interest {
            get {
                return this.InterestField;
            }
            set {
                this.InterestField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MarketCode {
            get {
                return this.MarketCodeField;
            }
            set {
                this.MarketCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int MarketId {
            get {
                return this.MarketIdField;
            }
            set {
                this.MarketIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MarketName {
            get {
                return this.MarketNameField;
            }
            set {
                this.MarketNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.MarketStatusType MarketStatus {
            get {
                return this.MarketStatusField;
            }
            set {
                this.MarketStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.MarketType MarketType {
            get {
                return this.MarketTypeField;
            }
            set {
                this.MarketTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string OrderRight {
            get {
                return this.OrderRightField;
            }
            set {
                this.OrderRightField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReckonTime {
            get {
                return this.ReckonTimeField;
            }
            set {
                this.ReckonTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                this.TimeStampField = value;
            }
        }
    }
}

#pragma warning restore 1591
