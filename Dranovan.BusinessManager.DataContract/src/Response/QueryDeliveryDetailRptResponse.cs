namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryDetailRptResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response" +
        "")]
    public class QueryDeliveryDetailRptResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryDetailRpt[] DeliveryDetailRptsField;
        
        private ResponsePageInfo PageInfoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryDetailRpt[] DeliveryDetailRpts {
            get {
                return this.DeliveryDetailRptsField;
            }
            set {
                this.DeliveryDetailRptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
}
