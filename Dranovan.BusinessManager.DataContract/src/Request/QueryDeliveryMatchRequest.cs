namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryMatchRequest", Namespace="http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Requ" +
        "est")]
    public partial class QueryDeliveryMatchRequest : RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string BeginTimeField;
        
        private int BeginTimeFlagField;
        
        private string BuyAccountCodeField;
        
        private int BuyAccountCodeFlagField;
        
        private string EndTimeField;
        
        private int EndTimeFlagField;
        
        private string GoodsClassNameField;
        
        private int GoodsClassNameFlagField;
        
        private string GoodsNameField;
        
        private int GoodsNameFlagField;
        
        private int MarketTypeField;
        
        private int MarketTypeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private string SellAccountCodeField;
        
        private int SellAccountCodeFlagField;
        
        private string WarehouseNameField;
        
        private int WarehouseNameFlagField;
        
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
        public string BeginTime {
            get {
                return this.BeginTimeField;
            }
            set {
                this.BeginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BeginTimeFlag {
            get {
                return this.BeginTimeFlagField;
            }
            set {
                this.BeginTimeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuyAccountCode {
            get {
                return this.BuyAccountCodeField;
            }
            set {
                this.BuyAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuyAccountCodeFlag {
            get {
                return this.BuyAccountCodeFlagField;
            }
            set {
                this.BuyAccountCodeFlagField = value;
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
        public string GoodsClassName {
            get {
                return this.GoodsClassNameField;
            }
            set {
                this.GoodsClassNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsClassNameFlag {
            get {
                return this.GoodsClassNameFlagField;
            }
            set {
                this.GoodsClassNameFlagField = value;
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
        public int MarketType {
            get {
                return this.MarketTypeField;
            }
            set {
                this.MarketTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketTypeFlag {
            get {
                return this.MarketTypeFlagField;
            }
            set {
                this.MarketTypeFlagField = value;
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
        public string SellAccountCode {
            get {
                return this.SellAccountCodeField;
            }
            set {
                this.SellAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SellAccountCodeFlag {
            get {
                return this.SellAccountCodeFlagField;
            }
            set {
                this.SellAccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseName {
            get {
                return this.WarehouseNameField;
            }
            set {
                this.WarehouseNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarehouseNameFlag {
            get {
                return this.WarehouseNameFlagField;
            }
            set {
                this.WarehouseNameFlagField = value;
            }
        }
    }
}
