namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    using Dranovan.BusinessManager.DataContract.Enum;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TradePositionResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class TradePositionResponse : Dranovan.BusinessManager.DataContract.ResponseBase {

        private Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePageField;

        private Dranovan.BusinessManager.DataContract.Entity.TradePosition[] TradePositionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePage
        {
            get
            {
                return this.ResponsePageField;
            }
            set
            {
                this.ResponsePageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.TradePosition[] TradePositions
        {
            get
            {
                return this.TradePositionsField;
            }
            set
            {
                this.TradePositionsField = value;
            }
        }
    }
}
