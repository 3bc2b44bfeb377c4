namespace Dranovan.BusinessManager.DataContract.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GoodsBill", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public class GoodsBill : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string CanceldateField;
        
        private decimal ChargeQtyField;
        
        private string CustomerNameField;
        
        private decimal FreezeWeightField;
        
        private long GoodsBillIDField;
        
        private int GoodsBillTypeField;
        
        private string GoodsClassNameField;
        
        private string GoodsCodeField;
        
        private string LoginCodeField;
        
        private string RegisterDateField;
        
        private int StatusField;
        
        private string StorageCodeField;
        
        private string WarehouseCodeField;
        
        private string WarehouseNameField;
        
        private decimal WeightField;
        
        private double fullbidtakefreezeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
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
        public string Canceldate
        {
            get
            {
                return this.CanceldateField;
            }
            set
            {
                this.CanceldateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChargeQty
        {
            get
            {
                return this.ChargeQtyField;
            }
            set
            {
                this.ChargeQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName
        {
            get
            {
                return this.CustomerNameField;
            }
            set
            {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FreezeWeight
        {
            get
            {
                return this.FreezeWeightField;
            }
            set
            {
                this.FreezeWeightField = value;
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
        public string GoodsClassName
        {
            get
            {
                return this.GoodsClassNameField;
            }
            set
            {
                this.GoodsClassNameField = value;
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
        public string LoginCode
        {
            get
            {
                return this.LoginCodeField;
            }
            set
            {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegisterDate
        {
            get
            {
                return this.RegisterDateField;
            }
            set
            {
                this.RegisterDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Weight
        {
            get
            {
                return this.WeightField;
            }
            set
            {
                this.WeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double fullbidtakefreeze
        {
            get
            {
                return this.fullbidtakefreezeField;
            }
            set
            {
                this.fullbidtakefreezeField = value;
            }
        }
    }
}
