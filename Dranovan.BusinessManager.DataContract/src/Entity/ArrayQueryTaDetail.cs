#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayQueryTaDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    public partial class ArrayQueryTaDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private double AmountField;
        
        private int OperatorTypeField;
        
        private string TradeDateField;

        /// <summary>
        /// 存储扩展数据的流对象
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        public double Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorType {
            get {
                return this.OperatorTypeField;
            }
            set {
                this.OperatorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeDate {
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
