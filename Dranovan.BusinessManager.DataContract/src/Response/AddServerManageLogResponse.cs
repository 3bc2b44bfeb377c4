namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddServerManageLogResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public partial class AddServerManageLogResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private int RetCodeField;
        
        private string RetDescField;
        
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
    }
}
