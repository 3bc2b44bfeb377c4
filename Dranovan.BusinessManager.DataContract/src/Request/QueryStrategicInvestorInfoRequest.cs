namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryStrategicInvestorInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Requ" +
        "est")]
    public partial class QueryStrategicInvestorInfoRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountCodeFlag {
            get {
                return this.AccountCodeFlagField;
            }
            set {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsCodeFlag {
            get {
                return this.GoodsCodeFlagField;
            }
            set {
                this.GoodsCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketIDFlag {
            get {
                return this.MarketIDFlagField;
            }
            set {
                this.MarketIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
}
