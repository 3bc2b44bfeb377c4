namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    /// 根据查询交易所列表
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExchangesRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class ExchangesRequest : RequestBase {
        
        private string[] ExchangeCodesField;
        
        /// <summary>
        /// 交易所代码数组
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ExchangeCodes {
            get {
                return this.ExchangeCodesField;
            }
            set {
                this.ExchangeCodesField = value;
            }
        }
    }
}
