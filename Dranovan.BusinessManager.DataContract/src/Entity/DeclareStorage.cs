namespace Dranovan.BusinessManager.DataContract.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeclareStorage", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public class DeclareStorage : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private decimal ActualWeightField;
        
        private string ApplyDateField;
        
        private string AuditCodeField;
        
        private string AuditDateField;
        
        private int AuditStatusField;
        
        private string CustomerNameField;
        
        private string DeclareDateField;
        
        private decimal DeclareWeightField;
        
        private int EntryTypeField;
        
        private string GoodsCodeField;
        
        private string GoodsNameField;
        
        private string InspectionIDField;
        
        private int RemarkField;
        
        private int ResultField;
        
        private int StatusField;
        
        private long StorageNoField;
        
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
        public decimal ActualWeight
        {
            get
            {
                return this.ActualWeightField;
            }
            set
            {
                this.ActualWeightField = value;
            }
        }
        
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
        public string AuditCode
        {
            get
            {
                return this.AuditCodeField;
            }
            set
            {
                this.AuditCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditDate
        {
            get
            {
                return this.AuditDateField;
            }
            set
            {
                this.AuditDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuditStatus
        {
            get
            {
                return this.AuditStatusField;
            }
            set
            {
                this.AuditStatusField = value;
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
        public string InspectionID
        {
            get
            {
                return this.InspectionIDField;
            }
            set
            {
                this.InspectionIDField = value;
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
        public int Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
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
        public long StorageNo
        {
            get
            {
                return this.StorageNoField;
            }
            set
            {
                this.StorageNoField = value;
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
