namespace Dranovan.BusinessManager.DataContract.Request
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFinancingContractRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Re" +
        "quest")]
    public partial class QueryFinancingContractRequest : RequestBase
    {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private int FinancingContractIDField;
        
        private int FinancingContractIDFlagField;
        
        private int GOODSIDField;
        
        private int GOODSIDFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int RelationTransferContractIDField;
        
        private int RelationTransferContractIDFlagField;
        
        private string SELLERTAACCOUNTCODEField;
        
        private int SELLERTAACCOUNTCODEFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode
        {
            get
            {
                return this.AccountCodeField;
            }
            set
            {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountCodeFlag
        {
            get
            {
                return this.AccountCodeFlagField;
            }
            set
            {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinancingContractID
        {
            get
            {
                return this.FinancingContractIDField;
            }
            set
            {
                this.FinancingContractIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinancingContractIDFlag
        {
            get
            {
                return this.FinancingContractIDFlagField;
            }
            set
            {
                this.FinancingContractIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GOODSID
        {
            get
            {
                return this.GOODSIDField;
            }
            set
            {
                this.GOODSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GOODSIDFlag
        {
            get
            {
                return this.GOODSIDFlagField;
            }
            set
            {
                this.GOODSIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID
        {
            get
            {
                return this.MarketIDField;
            }
            set
            {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketIDFlag
        {
            get
            {
                return this.MarketIDFlagField;
            }
            set
            {
                this.MarketIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo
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
        public int RelationTransferContractID
        {
            get
            {
                return this.RelationTransferContractIDField;
            }
            set
            {
                this.RelationTransferContractIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RelationTransferContractIDFlag
        {
            get
            {
                return this.RelationTransferContractIDFlagField;
            }
            set
            {
                this.RelationTransferContractIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SELLERTAACCOUNTCODE
        {
            get
            {
                return this.SELLERTAACCOUNTCODEField;
            }
            set
            {
                this.SELLERTAACCOUNTCODEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SELLERTAACCOUNTCODEFlag
        {
            get
            {
                return this.SELLERTAACCOUNTCODEFlagField;
            }
            set
            {
                this.SELLERTAACCOUNTCODEFlagField = value;
            }
        }
    }
}
