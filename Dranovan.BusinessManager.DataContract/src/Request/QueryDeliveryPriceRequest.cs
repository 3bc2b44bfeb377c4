using System.Runtime.Serialization;
namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryPriceRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Req" +
        "uest")]
    public class QueryDeliveryPriceRequest : RequestBase {
        
        private string GoodsClassCodeField;
        
        private int GoodsClassCodeFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private int MarketIDField;
        
        private int MarketIDFlagField;
        
        private RequestPageInfo PageInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsClassCode {
            get {
                return this.GoodsClassCodeField;
            }
            set {
                this.GoodsClassCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsClassCodeFlag {
            get {
                return this.GoodsClassCodeFlagField;
            }
            set {
                this.GoodsClassCodeFlagField = value;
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
