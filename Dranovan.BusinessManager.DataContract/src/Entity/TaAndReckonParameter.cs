namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// 解决客户端的转发问题做的
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TaAndReckonParameter", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.E" +
        "ntity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TaAndReckonParameter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Dranovan.BusinessManager.DataContract.Enum.ExchparameterMode BidReckonTypeField;
        
        private int BidReferenceTimeField;
        
        private int ExchIDField;
        
        private int IsAllowClosePLField;
        
        private int IsAllowFloatPLField;
        
        private int IsAllowInMoneyField;
        
        private int IsAllowNoSignOutMoneyField;
        
        private Dranovan.BusinessManager.DataContract.Enum.ExchparameterMode MarketReckonTypeField;
        
        private int MarketReferenceTimeField;
        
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
        
        /// <summary>
        /// 投资者（买方）计价方式
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ExchparameterMode BidReckonType {
            get {
                return this.BidReckonTypeField;
            }
            set {
                this.BidReckonTypeField = value;
            }
        }
        
        /// <summary>
        /// 投资者（买方）计价基准时点
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BidReferenceTime {
            get {
                return this.BidReferenceTimeField;
            }
            set {
                this.BidReferenceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchID {
            get {
                return this.ExchIDField;
            }
            set {
                this.ExchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowClosePL {
            get {
                return this.IsAllowClosePLField;
            }
            set {
                this.IsAllowClosePLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowFloatPL {
            get {
                return this.IsAllowFloatPLField;
            }
            set {
                this.IsAllowFloatPLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowInMoney {
            get {
                return this.IsAllowInMoneyField;
            }
            set {
                this.IsAllowInMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsAllowNoSignOutMoney {
            get {
                return this.IsAllowNoSignOutMoneyField;
            }
            set {
                this.IsAllowNoSignOutMoneyField = value;
            }
        }
        
        /// <summary>
        /// 市场（卖方）计价方式
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.ExchparameterMode MarketReckonType {
            get {
                return this.MarketReckonTypeField;
            }
            set {
                this.MarketReckonTypeField = value;
            }
        }
        
        /// <summary>
        /// 市场（卖方）计价基准时点
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketReferenceTime {
            get {
                return this.MarketReferenceTimeField;
            }
            set {
                this.MarketReferenceTimeField = value;
            }
        }
    }
}
