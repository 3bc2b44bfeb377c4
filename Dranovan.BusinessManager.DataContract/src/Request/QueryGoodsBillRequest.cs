namespace Dranovan.BusinessManager.DataContract.Request {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryGoodsBillRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request" +
        "")]
    public class QueryGoodsBillRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string EndDateField;
        
        private int EndDateFlagField;
        
        private long GoodsBillIDField;
        
        private int GoodsBillIDFlagField;
        
        private int GoodsBillTypeField;
        
        private int GoodsBillTypeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string StartDateField;
        
        private int StartDateFlagField;
        
        private int StatusField;
        
        private int StatusFlagField;
        
        private int StorageTypeField;
        
        private int StorageTypeFlagField;
        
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
        public long GoodsBillID {
            get {
                return this.GoodsBillIDField;
            }
            set {
                this.GoodsBillIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsBillIDFlag {
            get {
                return this.GoodsBillIDFlagField;
            }
            set {
                this.GoodsBillIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsBillType {
            get {
                return this.GoodsBillTypeField;
            }
            set {
                this.GoodsBillTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsBillTypeFlag {
            get {
                return this.GoodsBillTypeFlagField;
            }
            set {
                this.GoodsBillTypeFlagField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatusFlag {
            get {
                return this.StatusFlagField;
            }
            set {
                this.StatusFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageType {
            get {
                return this.StorageTypeField;
            }
            set {
                this.StorageTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageTypeFlag {
            get {
                return this.StorageTypeFlagField;
            }
            set {
                this.StorageTypeFlagField = value;
            }
        }
    }
}
