namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    using Dranovan.BusinessManager.DataContract.Enum;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ExchangeResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class ExchangeResponse : Dranovan.BusinessManager.DataContract.ResponseBase {

        private Dranovan.BusinessManager.DataContract.Entity.Exchange[] ExchchangesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Exchange[] Exchchanges
        {
            get
            {
                return this.ExchchangesField;
            }
            set
            {
                this.ExchchangesField = value;
            }
        }
    }
}
