namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryReckonPriceRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class QueryReckonPriceRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string ExchCodeField;
        
        private int ExchCodeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private string TradeDateField;
        
        private int TradeDateFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchCode {
            get {
                return this.ExchCodeField;
            }
            set {
                this.ExchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchCodeFlag {
            get {
                return this.ExchCodeFlagField;
            }
            set {
                this.ExchCodeFlagField = value;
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
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeDate {
            get {
                return this.TradeDateField;
            }
            set {
                this.TradeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TradeDateFlag {
            get {
                return this.TradeDateFlagField;
            }
            set {
                this.TradeDateFlagField = value;
            }
        }
    }
}
