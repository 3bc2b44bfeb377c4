namespace Dranovan.BusinessManager.DataContract.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageLog", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public class StorageLog : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private long BusinessNoField;
        
        private double ChangeQtyField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private string HandleTimeField;
        
        private int RemarkField;
        
        private int StorageTypeField;
        
        private string WarehouseCodeField;
        
        private string WarehouseNameField;
        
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
        public long BusinessNo
        {
            get
            {
                return this.BusinessNoField;
            }
            set
            {
                this.BusinessNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ChangeQty
        {
            get
            {
                return this.ChangeQtyField;
            }
            set
            {
                this.ChangeQtyField = value;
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
        public string HandleTime
        {
            get
            {
                return this.HandleTimeField;
            }
            set
            {
                this.HandleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Remark
        {
            get
            {
                return this.RemarkField;
            }
            set
            {
                this.RemarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageType
        {
            get
            {
                return this.StorageTypeField;
            }
            set
            {
                this.StorageTypeField = value;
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
