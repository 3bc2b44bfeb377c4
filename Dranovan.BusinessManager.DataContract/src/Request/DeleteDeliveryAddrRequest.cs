namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    /// 删除交收地址
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteDeliveryAddrRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class DeleteDeliveryAddrRequest : RequestBase {
        
        private Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrTypeField;

        private string TradeCodeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType AddrType {
            get {
                return this.AddrTypeField;
            }
            set {
                this.AddrTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
    }
}
