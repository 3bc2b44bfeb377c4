namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageEntryOrderRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class StorageEntryOrderRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        
        private string AccountCodeField;
        
        private string DeclareDateField;
        
        private decimal DeclareWeightField;
        
        private int EntryTypeField;
        
        private string GoodsCodeField;
        
        private long GuidField;
        
        private string WarehouseCodeField;
        
        private string WarehouseNameField;
        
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
        public string DeclareDate
        {
            get
            {
                return this.DeclareDateField;
            }
            set
            {
                this.DeclareDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeclareWeight
        {
            get
            {
                return this.DeclareWeightField;
            }
            set
            {
                this.DeclareWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntryType
        {
            get
            {
                return this.EntryTypeField;
            }
            set
            {
                this.EntryTypeField = value;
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
        public long Guid
        {
            get
            {
                return this.GuidField;
            }
            set
            {
                this.GuidField = value;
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
        public string WarehouseName
        {
            get
            {
                return this.WarehouseNameField;
            }
            set
            {
                this.WarehouseNameField = value;
            }
        }
    }
}
