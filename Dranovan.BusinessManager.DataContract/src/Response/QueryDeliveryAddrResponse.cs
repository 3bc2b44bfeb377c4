namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryAddrResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class QueryDeliveryAddrResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryAddr[] DeliveryAddrsField;
        
        private Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryAddr[] DeliveryAddrs {
            get {
                return this.DeliveryAddrsField;
            }
            set {
                this.DeliveryAddrsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
}
