namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryGoodsBillCountRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class QueryGoodsBillCountRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private int GoodsBillTypeField;
        
        private int GoodsBillTypeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private string WarehouseCodeField;
        
        private int WarehouseCodeFlagField;
        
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
        public int GoodsBillType
        {
            get
            {
                return this.GoodsBillTypeField;
            }
            set
            {
                this.GoodsBillTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsBillTypeFlag
        {
            get
            {
                return this.GoodsBillTypeFlagField;
            }
            set
            {
                this.GoodsBillTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode
        {
            get
            {
                return this.GoodsCodeField;
            }
            set
            {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsCodeFlag
        {
            get
            {
                return this.GoodsCodeFlagField;
            }
            set
            {
                this.GoodsCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo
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
        public string WarehouseCode
        {
            get
            {
                return this.WarehouseCodeField;
            }
            set
            {
                this.WarehouseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarehouseCodeFlag
        {
            get
            {
                return this.WarehouseCodeFlagField;
            }
            set
            {
                this.WarehouseCodeFlagField = value;
            }
        }
    }
}
