#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.Exchange class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="Exchange", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class Exchange : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private string CloseTimeField;

        private string ExchangeCodeField;

        private int ExchangeIdField;

        private string ExchangeNameField;

        private string ExchangeOtherCodeField;

        private System.DateTime NextDateField;

        private string OpenTimeField;

        private Dranovan.BusinessManager.DataContract.Enum.ReckonModeType ReckonModeField;

        private string ReckonTimeField;

        private Dranovan.BusinessManager.DataContract.Enum.SysReckonModeType SysReckonModeField;

        private System.DateTime TradeDateField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CloseTime {
            get {
                return this.CloseTimeField;
            }
            set {
                this.CloseTimeField = value;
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
        public string ExchangeName {
            get {
                return this.ExchangeNameField;
            }
            set {
                this.ExchangeNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ExchangeOtherCode {
            get {
                return this.ExchangeOtherCodeField;
            }
            set {
                this.ExchangeOtherCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime NextDate {
            get {
                return this.NextDateField;
            }
            set {
                this.NextDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string OpenTime {
            get {
                return this.OpenTimeField;
            }
            set {
                this.OpenTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ReckonModeType ReckonMode {
            get {
                return this.ReckonModeField;
            }
            set {
                this.ReckonModeField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.SysReckonModeType SysReckonMode {
            get {
                return this.SysReckonModeField;
            }
            set {
                this.SysReckonModeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime TradeDate {
            get {
                return this.TradeDateField;
            }
            set {
                this.TradeDateField = value;
            }
        }
    }
}

#pragma warning restore 1591
