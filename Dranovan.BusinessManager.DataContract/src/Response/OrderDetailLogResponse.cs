namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDetailLogResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class OrderDetailLogResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        private Dranovan.BusinessManager.DataContract.Entity.OrderDetailLog[] OrderDetailLogsField;
        
        private Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.OrderDetailLog[] OrderDetailLogs {
            get {
                return this.OrderDetailLogsField;
            }
            set {
                this.OrderDetailLogsField = value;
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
