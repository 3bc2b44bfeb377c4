namespace Dranovan.BusinessManager.DataContract.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TakeDelivery", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public class TakeDelivery : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountAuthorizedCodeField;
        
        private string AccountAuthorizedDateField;
        
        private string AccountAuthorizedLoginCodeField;
        
        private int AccountAuthorizedStatusField;
        
        private string AccountCodeField;
        
        private string ApplyDateField;
        
        private string DeclareCodeField;
        
        private string DeclareLoginCodeField;
        
        private string ExchAuthorizedCodeField;
        
        private string ExchAuthorizedDateField;
        
        private string ExchAuthorizedLoginCodeField;
        
        private int ExchAuthorizedStatusField;
        
        private string GoodsClassCodeField;
        
        private string GoodsClassNameField;
        
        private string GoodsCodeField;
        
        private string LoginCodeField;
        
        private string ReceiptorAddrField;
        
        private int ReceiptorCardTypeField;
        
        private string ReceiptorIDCardField;
        
        private string ReceiptorNameField;
        
        private string ReceiptorPhoneField;
        
        private int ResultField;
        
        private int StatusField;
        
        private string StorageAuthorizedCodeField;
        
        private string StorageAuthorizedDateField;
        
        private string StorageAuthorizedLoginCodeField;
        
        private int StorageAuthorizedStatusField;
        
        private string StorageCodeField;
        
        private long TakeBusinessNoField;
        
        private int TakeDeliveryIDField;
        
        private int TakeDeliveryTypeField;
        
        private decimal TakeDeliveryWeightField;
        
        private int TakeTypeField;
        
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
        public string AccountAuthorizedCode
        {
            get
            {
                return this.AccountAuthorizedCodeField;
            }
            set
            {
                this.AccountAuthorizedCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountAuthorizedDate
        {
            get
            {
                return this.AccountAuthorizedDateField;
            }
            set
            {
                this.AccountAuthorizedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountAuthorizedLoginCode
        {
            get
            {
                return this.AccountAuthorizedLoginCodeField;
            }
            set
            {
                this.AccountAuthorizedLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountAuthorizedStatus
        {
            get
            {
                return this.AccountAuthorizedStatusField;
            }
            set
            {
                this.AccountAuthorizedStatusField = value;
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
        public string DeclareLoginCode
        {
            get
            {
                return this.DeclareLoginCodeField;
            }
            set
            {
                this.DeclareLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchAuthorizedCode
        {
            get
            {
                return this.ExchAuthorizedCodeField;
            }
            set
            {
                this.ExchAuthorizedCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchAuthorizedDate
        {
            get
            {
                return this.ExchAuthorizedDateField;
            }
            set
            {
                this.ExchAuthorizedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchAuthorizedLoginCode
        {
            get
            {
                return this.ExchAuthorizedLoginCodeField;
            }
            set
            {
                this.ExchAuthorizedLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchAuthorizedStatus
        {
            get
            {
                return this.ExchAuthorizedStatusField;
            }
            set
            {
                this.ExchAuthorizedStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsClassCode
        {
            get
            {
                return this.GoodsClassCodeField;
            }
            set
            {
                this.GoodsClassCodeField = value;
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
        public string ReceiptorAddr
        {
            get
            {
                return this.ReceiptorAddrField;
            }
            set
            {
                this.ReceiptorAddrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceiptorCardType
        {
            get
            {
                return this.ReceiptorCardTypeField;
            }
            set
            {
                this.ReceiptorCardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorIDCard
        {
            get
            {
                return this.ReceiptorIDCardField;
            }
            set
            {
                this.ReceiptorIDCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorName
        {
            get
            {
                return this.ReceiptorNameField;
            }
            set
            {
                this.ReceiptorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptorPhone
        {
            get
            {
                return this.ReceiptorPhoneField;
            }
            set
            {
                this.ReceiptorPhoneField = value;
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
        public string StorageAuthorizedCode
        {
            get
            {
                return this.StorageAuthorizedCodeField;
            }
            set
            {
                this.StorageAuthorizedCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageAuthorizedDate
        {
            get
            {
                return this.StorageAuthorizedDateField;
            }
            set
            {
                this.StorageAuthorizedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageAuthorizedLoginCode
        {
            get
            {
                return this.StorageAuthorizedLoginCodeField;
            }
            set
            {
                this.StorageAuthorizedLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageAuthorizedStatus
        {
            get
            {
                return this.StorageAuthorizedStatusField;
            }
            set
            {
                this.StorageAuthorizedStatusField = value;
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
        public long TakeBusinessNo
        {
            get
            {
                return this.TakeBusinessNoField;
            }
            set
            {
                this.TakeBusinessNoField = value;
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
