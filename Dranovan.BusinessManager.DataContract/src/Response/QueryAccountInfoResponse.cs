namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class QueryAccountInfoResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.AccountInfo[] RspsField;
        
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
        public Dranovan.BusinessManager.DataContract.Entity.AccountInfo[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
}
