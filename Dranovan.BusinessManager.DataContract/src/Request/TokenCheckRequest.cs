namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenCheckRequest", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Requ" +
        "est")]
    public partial class TokenCheckRequest : RequestBase {
        
        private string AccountCodeField;
        
        private string Token1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Token")]
        public string Token1 {
            get {
                return this.Token1Field;
            }
            set {
                this.Token1Field = value;
            }
        }
    }
}
