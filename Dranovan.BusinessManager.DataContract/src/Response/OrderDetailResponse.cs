namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    using Dranovan.BusinessManager.DataContract.Enum;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDetailResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class OrderDetailResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        private Dranovan.BusinessManager.DataContract.Entity.OrderDetail[] OrderDetailField;
        
        private Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.OrderDetail[] OrderDetail {
            get {
                return this.OrderDetailField;
            }
            set {
                this.OrderDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePage {
            get {
                return this.ResponsePageField;
            }
            set {
                this.ResponsePageField = value;
            }
        }
    }
}
