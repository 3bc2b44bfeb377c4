namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryTaAmountLogRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public class QueryTaAmountLogRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int AreaIDField;
        
        private int AreaIDFlagField;
        
        private string AreaNameField;
        
        private int AreaNameFlagField;
        
        private int BusinessTypeField;
        
        private int BusinessTypeFlagField;
        
        private int CustomerIDField;
        
        private int CustomerIDFlagField;
        
        private string CustomerNameField;
        
        private int CustomerNameFlagField;
        
        private string EndTimeField;
        
        private int EndTimeFlagField;
        
        private int ExchIDField;
        
        private int ExchIDFlagField;
        
        private string ExchNameField;
        
        private int ExchNameFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private int MemberIdField;
        
        private int MemberIdFlagField;
        
        private string MemberNameField;
        
        private int MemberNameFlagField;
        
        private string OperatorCodeField;
        
        private int OperatorCodeFlagField;
        
        private int OperatorTypeField;
        
        private int OperatorTypeFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private int QryTaTypeField;
        
        private int QryTaTypeFlagField;
        
        private string StratTimeField;
        
        private int StratTimeFlagField;
        
        private int TypeField;
        
        private int TypeFlagField;
        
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
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaCodeFlag {
            get {
                return this.AreaCodeFlagField;
            }
            set {
                this.AreaCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaID {
            get {
                return this.AreaIDField;
            }
            set {
                this.AreaIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaIDFlag {
            get {
                return this.AreaIDFlagField;
            }
            set {
                this.AreaIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaNameFlag {
            get {
                return this.AreaNameFlagField;
            }
            set {
                this.AreaNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessType {
            get {
                return this.BusinessTypeField;
            }
            set {
                this.BusinessTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BusinessTypeFlag {
            get {
                return this.BusinessTypeFlagField;
            }
            set {
                this.BusinessTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerIDFlag {
            get {
                return this.CustomerIDFlagField;
            }
            set {
                this.CustomerIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerNameFlag {
            get {
                return this.CustomerNameFlagField;
            }
            set {
                this.CustomerNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndTimeFlag {
            get {
                return this.EndTimeFlagField;
            }
            set {
                this.EndTimeFlagField = value;
            }
        }
        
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
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberCodeFlag {
            get {
                return this.MemberCodeFlagField;
            }
            set {
                this.MemberCodeFlagField = value;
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
        public string MemberName {
            get {
                return this.MemberNameField;
            }
            set {
                this.MemberNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberNameFlag {
            get {
                return this.MemberNameFlagField;
            }
            set {
                this.MemberNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorCode {
            get {
                return this.OperatorCodeField;
            }
            set {
                this.OperatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorCodeFlag {
            get {
                return this.OperatorCodeFlagField;
            }
            set {
                this.OperatorCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorType {
            get {
                return this.OperatorTypeField;
            }
            set {
                this.OperatorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperatorTypeFlag {
            get {
                return this.OperatorTypeFlagField;
            }
            set {
                this.OperatorTypeFlagField = value;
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
        public int QryTaType {
            get {
                return this.QryTaTypeField;
            }
            set {
                this.QryTaTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QryTaTypeFlag {
            get {
                return this.QryTaTypeFlagField;
            }
            set {
                this.QryTaTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StratTime {
            get {
                return this.StratTimeField;
            }
            set {
                this.StratTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StratTimeFlag {
            get {
                return this.StratTimeFlagField;
            }
            set {
                this.StratTimeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TypeFlag {
            get {
                return this.TypeFlagField;
            }
            set {
                this.TypeFlagField = value;
            }
        }
    }
}
