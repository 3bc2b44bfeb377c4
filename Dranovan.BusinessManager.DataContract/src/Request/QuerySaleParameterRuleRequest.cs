namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuerySaleParameterRuleRequest", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Requ" +
        "est")]
    public partial class QuerySaleParameterRuleRequest : RequestBase {
        
        private int GoodsIdField;
        
        private int GoodsIdFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private int MemberIDField;
        
        private int MemberIDFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int ParameterIDField;
        
        private int ParameterIDFlagField;
        
        private string ParameterNameField;
        
        private int ParameterNameFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsId {
            get {
                return this.GoodsIdField;
            }
            set {
                this.GoodsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsIdFlag {
            get {
                return this.GoodsIdFlagField;
            }
            set {
                this.GoodsIdFlagField = value;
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
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberIDFlag {
            get {
                return this.MemberIDFlagField;
            }
            set {
                this.MemberIDFlagField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParameterID {
            get {
                return this.ParameterIDField;
            }
            set {
                this.ParameterIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParameterIDFlag {
            get {
                return this.ParameterIDFlagField;
            }
            set {
                this.ParameterIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                this.ParameterNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParameterNameFlag {
            get {
                return this.ParameterNameFlagField;
            }
            set {
                this.ParameterNameFlagField = value;
            }
        }
    }
}
