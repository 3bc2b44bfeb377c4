namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  查询交收明细请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryDeliveryDetailRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class QueryDeliveryDetailRequest : RequestBase {
        
        private string AccountCodeField;
        private string CustomerNameField;
        private int DeliveryDirectionField;

        private System.DateTime EndDateField;
        
        private int ExchangeIDField;

        private string GoodsCodeField;

        private string MemberCodeField;

        private RequestPageInfo PageInfoField;
        
        private int PubMemberField;

        private int QueryRangField;

        private System.DateTime StartDateField;
        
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
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryDirection {
            get {
                return this.DeliveryDirectionField;
            }
            set {
                this.DeliveryDirectionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchangeID {
            get {
                return this.ExchangeIDField;
            }
            set {
                this.ExchangeIDField = value;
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
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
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
        public int PubMember {
            get {
                return this.PubMemberField;
            }
            set {
                this.PubMemberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QueryRang {
            get {
                return this.QueryRangField;
            }
            set {
                this.QueryRangField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }
}
