namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 存储显示预警行情的结算价
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="LastReckonPrice", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LastReckonPrice : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string GoodsCodeField;
        
        private decimal ReckonPriceField;
        
        /// <summary>
        ///扩展数据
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
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReckonPrice {
            get {
                return this.ReckonPriceField;
            }
            set {
                this.ReckonPriceField = value;
            }
        }
    }
}
