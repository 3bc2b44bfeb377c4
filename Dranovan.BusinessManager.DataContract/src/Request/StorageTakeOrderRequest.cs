namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageTakeOrderRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class StorageTakeOrderRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        
        private string ApplyDateField;
        
        private string DeclareCodeField;
        
        private long GoodsBillIDField;
        
        private string GoodsNameField;
        
        private string GoodscodeField;
        
        private long GuidField;
        
        private string StorageCodeField;
        
        private int TakeDeliveryIDField;
        
        private int TakeDeliveryTypeField;
        
        private decimal TakeDeliveryWeightField;
        
        private int TakeTypeField;
        
        private string WarehouseCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplyDate
        {
            get
            {
                return this.ApplyDateField;
            }
            set
            {
                this.ApplyDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeclareCode
        {
            get
            {
                return this.DeclareCodeField;
            }
            set
            {
                this.DeclareCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long GoodsBillID
        {
            get
            {
                return this.GoodsBillIDField;
            }
            set
            {
                this.GoodsBillIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsName
        {
            get
            {
                return this.GoodsNameField;
            }
            set
            {
                this.GoodsNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Goodscode
        {
            get
            {
                return this.GoodscodeField;
            }
            set
            {
                this.GoodscodeField = value;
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
        public string StorageCode
        {
            get
            {
                return this.StorageCodeField;
            }
            set
            {
                this.StorageCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TakeDeliveryID
        {
            get
            {
                return this.TakeDeliveryIDField;
            }
            set
            {
                this.TakeDeliveryIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TakeDeliveryType
        {
            get
            {
                return this.TakeDeliveryTypeField;
            }
            set
            {
                this.TakeDeliveryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TakeDeliveryWeight
        {
            get
            {
                return this.TakeDeliveryWeightField;
            }
            set
            {
                this.TakeDeliveryWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TakeType
        {
            get
            {
                return this.TakeTypeField;
            }
            set
            {
                this.TakeTypeField = value;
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
    }
}
