namespace Dranovan.BusinessManager.DataContract.Request {
    /// <summary>
    /// 查询交易所市场列表
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarketRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    public class MarketRequest : RequestBase {
        
        private ExchangeMarket[] ExchangeMarketsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExchangeMarket[] ExchangeMarkets {
            get {
                return this.ExchangeMarketsField;
            }
            set {
                this.ExchangeMarketsField = value;
            }
        }
    }
}
