namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    using Dranovan.BusinessManager.DataContract.Enum;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBidParameterRuleResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class QueryBidParameterRuleResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BidParameterRule[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BidParameterRule[] Rsps {
            get {
                return this.RspsField;
            }
            set {
                this.RspsField = value;
            }
        }
    }
}
