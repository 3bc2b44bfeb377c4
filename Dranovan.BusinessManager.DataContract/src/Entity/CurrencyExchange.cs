namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// 币种汇率
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CurrencyExchange", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CurrencyExchange : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BCurrencyField;
        
        private System.DateTime CreateTimeField;
        
        private decimal ExchangeRateField;
        
        private string FCurrencyField;

        /// <summary>
        ///扩展数据
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BCurrency {
            get {
                return this.BCurrencyField;
            }
            set {
                this.BCurrencyField = value;
            }
        }

        /// <summary>
        ///创建时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExchangeRate {
            get {
                return this.ExchangeRateField;
            }
            set {
                this.ExchangeRateField = value;
            }
        }
        
        /// <summary>
        ///非币种
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FCurrency {
            get {
                return this.FCurrencyField;
            }
            set {
                this.FCurrencyField = value;
            }
        }
    }
}
