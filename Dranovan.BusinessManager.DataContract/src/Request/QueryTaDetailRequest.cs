namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryTaDetailRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public class QueryTaDetailRequest : RequestBase {
        
        private string AccountCodeField;
        private int AccountCodeFlagField;
        private string AccountTypeField;
        private int AccountTypeFlagField;
        private string AreaCodeField;
        private int AreaCodeFlagField;
        private string CustomerNameField;
        private int CustomerNameFlagField;
        private string EndDateField;
        private int EndDateFlagField;
        private int ExchIDField;
        private int ExchIDFlagField;
        private string LoginCodeField;
        private int LoginCodeFlagField;
        private string MemberCodeField;
        private int MemberCodeFlagField;
        private string OperatorTypeField;
        private int OperatorTypeFlagField;
        private RequestPageInfo PageInfoField;
        private string StartDateField;
        private int StartDateFlagField;
        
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
        public string AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountTypeFlag {
            get {
                return this.AccountTypeFlagField;
            }
            set {
                this.AccountTypeFlagField = value;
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
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndDateFlag {
            get {
                return this.EndDateFlagField;
            }
            set {
                this.EndDateFlagField = value;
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
        public string OperatorType {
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
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartDateFlag {
            get {
                return this.StartDateFlagField;
            }
            set {
                this.StartDateFlagField = value;
            }
        }
    }
}
