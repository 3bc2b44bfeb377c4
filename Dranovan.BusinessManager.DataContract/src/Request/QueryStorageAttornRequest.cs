namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryStorageAttornRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class QueryStorageAttornRequest : Dranovan.BusinessManager.DataContract.RequestBase
    {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private long AttornNoField;
        
        private int AttornNoFlagField;
        
        private string BeginTimeField;
        
        private int BeginTimeFlagField;
        
        private string EndTimeField;
        
        private int EndTimeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Enum.Delivery2_Result ResultField;
        
        private int ResultFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.Delivery2_BusinessStep StatusField;
        
        private int StatusFlagField;
        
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
        public long AttornNo
        {
            get
            {
                return this.AttornNoField;
            }
            set
            {
                this.AttornNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AttornNoFlag
        {
            get
            {
                return this.AttornNoFlagField;
            }
            set
            {
                this.AttornNoFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeginTime
        {
            get
            {
                return this.BeginTimeField;
            }
            set
            {
                this.BeginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BeginTimeFlag
        {
            get
            {
                return this.BeginTimeFlagField;
            }
            set
            {
                this.BeginTimeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndTime
        {
            get
            {
                return this.EndTimeField;
            }
            set
            {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndTimeFlag
        {
            get
            {
                return this.EndTimeFlagField;
            }
            set
            {
                this.EndTimeFlagField = value;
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
        public Dranovan.BusinessManager.DataContract.Enum.Delivery2_Result Result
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
        public int ResultFlag
        {
            get
            {
                return this.ResultFlagField;
            }
            set
            {
                this.ResultFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.Delivery2_BusinessStep Status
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
        public int StatusFlag
        {
            get
            {
                return this.StatusFlagField;
            }
            set
            {
                this.StatusFlagField = value;
            }
        }
    }
}
