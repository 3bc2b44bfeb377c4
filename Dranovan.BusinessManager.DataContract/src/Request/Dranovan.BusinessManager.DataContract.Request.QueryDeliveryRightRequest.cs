namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryRightRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class QueryDeliveryRightRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int DeliveryRightIdField;
        
        private int DeliveryRightIdFlagField;
        
        private string GoodsCodeField;
        
        private int GoodsCodeFlagField;
        
        private int MarkIdField;
        
        private int MarkIdFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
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
        public int DeliveryRightId {
            get {
                return this.DeliveryRightIdField;
            }
            set {
                this.DeliveryRightIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryRightIdFlag {
            get {
                return this.DeliveryRightIdFlagField;
            }
            set {
                this.DeliveryRightIdFlagField = value;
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
        public int MarkId {
            get {
                return this.MarkIdField;
            }
            set {
                this.MarkIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarkIdFlag {
            get {
                return this.MarkIdFlagField;
            }
            set {
                this.MarkIdFlagField = value;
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
