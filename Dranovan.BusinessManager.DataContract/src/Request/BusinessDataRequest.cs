namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBidParameterRuleRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryBidParameterRuleRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string ExchNameField;
        
        private int ExchNameFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private string GoodsNameField;
        
        private int GoodsNameFlagField;
        
        private int GoodsStatusField;
        
        private int GoodsStatusFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private int MemberIdField;
        
        private int MemberIdFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private int ParameterIDField;
        
        private int ParameterIDFlagField;
        
        private string RuleNameField;
        
        private int RuleNameFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchName {
            get {
                return this.ExchNameField;
            }
            set {
                this.ExchNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchNameFlag {
            get {
                return this.ExchNameFlagField;
            }
            set {
                this.ExchNameFlagField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsNameFlag {
            get {
                return this.GoodsNameFlagField;
            }
            set {
                this.GoodsNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatusFlag {
            get {
                return this.GoodsStatusFlagField;
            }
            set {
                this.GoodsStatusFlagField = value;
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
        public int MemberId {
            get {
                return this.MemberIdField;
            }
            set {
                this.MemberIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberIdFlag {
            get {
                return this.MemberIdFlagField;
            }
            set {
                this.MemberIdFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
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
        public string RuleName {
            get {
                return this.RuleNameField;
            }
            set {
                this.RuleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RuleNameFlag {
            get {
                return this.RuleNameFlagField;
            }
            set {
                this.RuleNameFlagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryMarketParameterRuleRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryMarketParameterRuleRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string ExchNameField;
        
        private int ExchNameFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private string GoodsNameField;
        
        private int GoodsNameFlagField;
        
        private int GoodsStatusField;
        
        private int GoodsStatusFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private int MemberIdField;
        
        private int MemberIdFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private int ParameterIDField;
        
        private int ParameterIDFlagField;
        
        private string RuleNameField;
        
        private int RuleNameFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchName {
            get {
                return this.ExchNameField;
            }
            set {
                this.ExchNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchNameFlag {
            get {
                return this.ExchNameFlagField;
            }
            set {
                this.ExchNameFlagField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsNameFlag {
            get {
                return this.GoodsNameFlagField;
            }
            set {
                this.GoodsNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatusFlag {
            get {
                return this.GoodsStatusFlagField;
            }
            set {
                this.GoodsStatusFlagField = value;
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
        public int MemberId {
            get {
                return this.MemberIdField;
            }
            set {
                this.MemberIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberIdFlag {
            get {
                return this.MemberIdFlagField;
            }
            set {
                this.MemberIdFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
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
        public string RuleName {
            get {
                return this.RuleNameField;
            }
            set {
                this.RuleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RuleNameFlag {
            get {
                return this.RuleNameFlagField;
            }
            set {
                this.RuleNameFlagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryMarketGoodsArguesRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryMarketGoodsArguesRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private int ExchIDField;
        
        private int ExchIDFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private int GoodsIdField;
        
        private int GoodsIdFlagField;
        
        private string GoodsNameField;
        
        private int GoodsNameFlagField;
        
        private int GoodsStatusField;
        
        private int GoodsStatusFlagField;
        
        private int MarketIdField;
        
        private int MarketIdFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchID {
            get {
                return this.ExchIDField;
            }
            set {
                this.ExchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchIDFlag {
            get {
                return this.ExchIDFlagField;
            }
            set {
                this.ExchIDFlagField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsNameFlag {
            get {
                return this.GoodsNameFlagField;
            }
            set {
                this.GoodsNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatusFlag {
            get {
                return this.GoodsStatusFlagField;
            }
            set {
                this.GoodsStatusFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketId {
            get {
                return this.MarketIdField;
            }
            set {
                this.MarketIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketIdFlag {
            get {
                return this.MarketIdFlagField;
            }
            set {
                this.MarketIdFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBidGoodsArguesRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryBidGoodsArguesRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private int ExchIDField;
        
        private int MarketIdField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchID {
            get {
                return this.ExchIDField;
            }
            set {
                this.ExchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketId {
            get {
                return this.MarketIdField;
            }
            set {
                this.MarketIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
    }
}
