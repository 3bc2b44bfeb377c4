namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpecMemRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public class SpecMemRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string MemberCodeField;

        private RequestPageInfo PageInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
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
