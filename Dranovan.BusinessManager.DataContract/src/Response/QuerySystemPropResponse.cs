namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuerySystemPropResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class QuerySystemPropResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private ResponsePageInfo PageInfoField;
        
        private int RetCodeField;
        
        private string RetDescField;
        
        private Dranovan.BusinessManager.DataContract.Entity.SystemProp[] RspsField;
        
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
        public int RetCode {
            get {
                return this.RetCodeField;
            }
            set {
                this.RetCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc {
            get {
                return this.RetDescField;
            }
            set {
                this.RetDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.SystemProp[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
}
