#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvestorRptInfo", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity" +
        "")]
    public partial class InvestorRptInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ArrayBidCloseDetailInfo[] BidCloseDetailInfoField;
        
        private ArrayBidHolderDetailInfo[] BidHolderDetailInfoField;
        
        private ArrayCloseDetailInfo[] CloseDetailInfoField;
        
        private ArrayHolderDetailInfo[] HolderDetailInfoField;
        
        private ArrayInvestorBaseInfo InvestorBaseInfoField;
        
        private ArraySaleSubscriptDetailInfo[] SaleSubscriptDetailInfoField;
        
        private ArrayTaAccountNew[] TaAccountNewField;
        
        private ArrayTaAccount[] TaAccountsField;
        
        private ArrayTaAmountLog[] TaAmountLogField;

        /// <summary>
        /// 存储扩展数据的流对象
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
        public ArrayBidCloseDetailInfo[] BidCloseDetailInfo {
            get {
                return this.BidCloseDetailInfoField;
            }
            set {
                this.BidCloseDetailInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayBidHolderDetailInfo[] BidHolderDetailInfo {
            get {
                return this.BidHolderDetailInfoField;
            }
            set {
                this.BidHolderDetailInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayCloseDetailInfo[] CloseDetailInfo {
            get {
                return this.CloseDetailInfoField;
            }
            set {
                this.CloseDetailInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayHolderDetailInfo[] HolderDetailInfo {
            get {
                return this.HolderDetailInfoField;
            }
            set {
                this.HolderDetailInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayInvestorBaseInfo InvestorBaseInfo {
            get {
                return this.InvestorBaseInfoField;
            }
            set {
                this.InvestorBaseInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArraySaleSubscriptDetailInfo[] SaleSubscriptDetailInfo {
            get {
                return this.SaleSubscriptDetailInfoField;
            }
            set {
                this.SaleSubscriptDetailInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayTaAccountNew[] TaAccountNew {
            get {
                return this.TaAccountNewField;
            }
            set {
                this.TaAccountNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayTaAccount[] TaAccounts {
            get {
                return this.TaAccountsField;
            }
            set {
                this.TaAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ArrayTaAmountLog[] TaAmountLog {
            get {
                return this.TaAmountLogField;
            }
            set {
                this.TaAmountLogField = value;
            }
        }
    }
}

#pragma warning restore 1591
