using System.Runtime.Serialization;
namespace Dranovan.BusinessManager.DataContract.Request
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryConfigRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Req" +
        "uest")]
    public class QueryDeliveryConfigRequest : RequestBase {
        
        private string AfterChangeGoodsField;
        
        private int AfterChangeGoodsFlagField;
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int ClientTypeField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private RequestPageInfo PageInfoField;
        
        private int markettypeField;
        
        private int markettypeFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AfterChangeGoods {
            get {
                return this.AfterChangeGoodsField;
            }
            set {
                this.AfterChangeGoodsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AfterChangeGoodsFlag {
            get {
                return this.AfterChangeGoodsFlagField;
            }
            set {
                this.AfterChangeGoodsFlagField = value;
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
        public int ClientType {
            get {
                return this.ClientTypeField;
            }
            set {
                this.ClientTypeField = value;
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
        public RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int markettype {
            get {
                return this.markettypeField;
            }
            set {
                this.markettypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int markettypeFlag {
            get {
                return this.markettypeFlagField;
            }
            set {
                this.markettypeFlagField = value;
            }
        }
    }
}
