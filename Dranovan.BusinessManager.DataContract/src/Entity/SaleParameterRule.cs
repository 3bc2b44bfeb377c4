#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleParameterRule", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    public partial class SaleParameterRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double ChargeNumField;
        
        private int ChargeTypeField;
        
        private int GoodsIdField;
        
        private int IsShowGoodField;
        
        private int MarketIDField;
        
        private int MemberIDField;
        
        private string OrderTypeRightField;
        
        private int ParameterIDField;
        
        private string ParameterNameField;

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
        public double ChargeNum {
            get {
                return this.ChargeNumField;
            }
            set {
                this.ChargeNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChargeType {
            get {
                return this.ChargeTypeField;
            }
            set {
                this.ChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsId {
            get {
                return this.GoodsIdField;
            }
            set {
                this.GoodsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsShowGood {
            get {
                return this.IsShowGoodField;
            }
            set {
                this.IsShowGoodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderTypeRight {
            get {
                return this.OrderTypeRightField;
            }
            set {
                this.OrderTypeRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParameterID {
            get {
                return this.ParameterIDField;
            }
            set {
                this.ParameterIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                this.ParameterNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
