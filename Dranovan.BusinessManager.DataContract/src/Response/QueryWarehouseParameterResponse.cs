namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryWarehouseParameterResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response" +
        "")]
    public class QueryWarehouseParameterResponse : ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.WarehouseParameter[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.WarehouseParameter[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
}
