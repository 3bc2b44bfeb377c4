namespace Dranovan.BusinessManager.DataContract.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GoodsBillCount", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entit" +
        "y")]
    public class GoodsBillCount : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private double FreezeWeightField;
        
        private int GoodsBillTypeField;
        
        private string GoodsCodeField;
        
        private double WeightField;
        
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
        public double FreezeWeight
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
        public double Weight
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
