namespace Dranovan.BusinessManager.DataContract.Request
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFinancingGoodsRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Re" +
        "quest")]
    public partial class QueryFinancingGoodsRequest : RequestBase
    {
        
        private double AnnualRateMaxField;
        
        private int AnnualRateMaxFlagField;
        
        private double AnnualRateMinField;
        
        private int AnnualRateMinFlagField;
        
        private int DurationField;
        
        private int DurationFlagField;
        
        private int DurationMaxField;
        
        private int DurationMaxFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private int GoodsIDField;
        
        private int GoodsIDFlagField;
        
        private string GoodsNameField;
        
        private int GoodsNameFlagField;
        
        private int GoodsStatusField;
        
        private int GoodsStatusFlagField;
        
        private string InterestEndDateField;
        
        private int InterestEndDateFlagField;
        
        private string InterestStartDateField;
        
        private int InterestStartDateFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string SellEndDateField;
        
        private int SellEndDateFlagField;
        
        private string SellStartDateField;
        
        private int SellStartDateFlagField;
        
        private string SellerLoginAccountField;
        
        private int SellerLoginAccountFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRateMax
        {
            get
            {
                return this.AnnualRateMaxField;
            }
            set
            {
                this.AnnualRateMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnnualRateMaxFlag
        {
            get
            {
                return this.AnnualRateMaxFlagField;
            }
            set
            {
                this.AnnualRateMaxFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AnnualRateMin
        {
            get
            {
                return this.AnnualRateMinField;
            }
            set
            {
                this.AnnualRateMinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnnualRateMinFlag
        {
            get
            {
                return this.AnnualRateMinFlagField;
            }
            set
            {
                this.AnnualRateMinFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationFlag
        {
            get
            {
                return this.DurationFlagField;
            }
            set
            {
                this.DurationFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationMax
        {
            get
            {
                return this.DurationMaxField;
            }
            set
            {
                this.DurationMaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationMaxFlag
        {
            get
            {
                return this.DurationMaxFlagField;
            }
            set
            {
                this.DurationMaxFlagField = value;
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
        public int GoodsID
        {
            get
            {
                return this.GoodsIDField;
            }
            set
            {
                this.GoodsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsIDFlag
        {
            get
            {
                return this.GoodsIDFlagField;
            }
            set
            {
                this.GoodsIDFlagField = value;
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
        public int GoodsNameFlag
        {
            get
            {
                return this.GoodsNameFlagField;
            }
            set
            {
                this.GoodsNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus
        {
            get
            {
                return this.GoodsStatusField;
            }
            set
            {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatusFlag
        {
            get
            {
                return this.GoodsStatusFlagField;
            }
            set
            {
                this.GoodsStatusFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestEndDate
        {
            get
            {
                return this.InterestEndDateField;
            }
            set
            {
                this.InterestEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterestEndDateFlag
        {
            get
            {
                return this.InterestEndDateFlagField;
            }
            set
            {
                this.InterestEndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestStartDate
        {
            get
            {
                return this.InterestStartDateField;
            }
            set
            {
                this.InterestStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterestStartDateFlag
        {
            get
            {
                return this.InterestStartDateFlagField;
            }
            set
            {
                this.InterestStartDateFlagField = value;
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
        public string SellEndDate
        {
            get
            {
                return this.SellEndDateField;
            }
            set
            {
                this.SellEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellEndDateFlag
        {
            get
            {
                return this.SellEndDateFlagField;
            }
            set
            {
                this.SellEndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellStartDate
        {
            get
            {
                return this.SellStartDateField;
            }
            set
            {
                this.SellStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellStartDateFlag
        {
            get
            {
                return this.SellStartDateFlagField;
            }
            set
            {
                this.SellStartDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellerLoginAccount
        {
            get
            {
                return this.SellerLoginAccountField;
            }
            set
            {
                this.SellerLoginAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellerLoginAccountFlag
        {
            get
            {
                return this.SellerLoginAccountFlagField;
            }
            set
            {
                this.SellerLoginAccountFlagField = value;
            }
        }
    }
}
