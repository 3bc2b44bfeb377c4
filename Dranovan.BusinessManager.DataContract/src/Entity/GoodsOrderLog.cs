#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.GoodsOrderLog class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="GoodsOrderLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class GoodsOrderLog : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private string GoodsNameField;

        private decimal TradePriceField;

        private decimal TradeQtyField;

        private System.DateTime TradeTimeField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal TradePrice {
            get {
                return this.TradePriceField;
            }
            set {
                this.TradePriceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal TradeQty {
            get {
                return this.TradeQtyField;
            }
            set {
                this.TradeQtyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime TradeTime {
            get {
                return this.TradeTimeField;
            }
            set {
                this.TradeTimeField = value;
            }
        }
    }
}

#pragma warning restore 1591
