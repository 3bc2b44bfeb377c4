namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBidCloseDetailResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class QueryBidCloseDetailResponse : Dranovan.BusinessManager.DataContract.ResponseBase
    {
        private Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.BidCloseDetail[] RspsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo PageInfo
        {
            get
            {
                return this.PageInfoField;
            }
            set
            {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.BidCloseDetail[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
}
