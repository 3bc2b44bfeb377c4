namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryVarietyRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Reque" +
        "st")]
    public class QueryDeliveryVarietyRequest : RequestBase {
        
        private string GoodsClassCodeField;
        private int GoodsClassCodeFlagField;
        private string GoodsClassNameField;
        private int GoodsClassNameFlagField;
        private string GoodsCodeField;
        private int GoodsCodeFlagField;
        private RequestPageInfo PageInfoField;
        private int QueryTypeField;
        private int QueryTypeFlagField;
        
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
        public int QueryType {
            get {
                return this.QueryTypeField;
            }
            set {
                this.QueryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QueryTypeFlag {
            get {
                return this.QueryTypeFlagField;
            }
            set {
                this.QueryTypeFlagField = value;
            }
        }
    }
}
