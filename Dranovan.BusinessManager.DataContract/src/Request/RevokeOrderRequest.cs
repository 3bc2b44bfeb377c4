namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    ///  撤单请求
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RevokeOrderRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class RevokeOrderRequest : RequestBase {
        
        private int CancelQuantityField;
        
        private long OrderIdField;
        
        private long SecEntrustIdField;
        
        /// <summary>
        /// 撤单数量，如果传是0，则撤挂单全部剩余数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CancelQuantity {
            get {
                return this.CancelQuantityField;
            }
            set {
                this.CancelQuantityField = value;
            }
        }
        
        /// <summary>
        /// 撤消单号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SecEntrustId {
            get {
                return this.SecEntrustIdField;
            }
            set {
                this.SecEntrustIdField = value;
            }
        }
    }
}
