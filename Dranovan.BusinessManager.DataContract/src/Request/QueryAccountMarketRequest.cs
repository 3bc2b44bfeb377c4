namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountMarketRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryAccountMarketRequest : RequestBase {
        
        private string AccountCodeField;
        
        private RequestPageInfo PageInfoField;
        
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
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
}
