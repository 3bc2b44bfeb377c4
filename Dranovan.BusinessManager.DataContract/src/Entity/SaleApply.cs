#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleApply", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class SaleApply : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AccountCodeField;
        
        private string AgreeNameField;
        
        private int AgreeUnitField;
        
        private string CustomerNameField;
        
        private int DistributionNumsField;
        
        private long DistributionsNoField;
        
        private string GoodsCodeField;

        private string GoodsNameField;
        
        private int GoodsStatusField;
        
        private string LoginCodeField;
        
        private string MarketNameField;
        
        private long OrderIdField;
        
        private int QtyField;
        
        private int StatusField;
        
        private int SubTypeField;
        
        private double SubscriptChargeField;
        
        private string SubscriptDateField;
        
        private double SubscriptMoneyField;
        
        private double SubscriptPriceField;
        
        private double WinChargeField;
        
        private double WinMoneyField;
        
        private int WinNumsField;
        
        private string WinTailNoField;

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
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgreeName {
            get {
                return this.AgreeNameField;
            }
            set {
                this.AgreeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgreeUnit {
            get {
                return this.AgreeUnitField;
            }
            set {
                this.AgreeUnitField = value;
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
        public int DistributionNums {
            get {
                return this.DistributionNumsField;
            }
            set {
                this.DistributionNumsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DistributionsNo {
            get {
                return this.DistributionsNoField;
            }
            set {
                this.DistributionsNoField = value;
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
        public string GoodsName {
            get {
                return this.GoodsNameField;
            }
            set {
                this.GoodsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoodsStatus {
            get {
                return this.GoodsStatusField;
            }
            set {
                this.GoodsStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketName {
            get {
                return this.MarketNameField;
            }
            set {
                this.MarketNameField = value;
            }
        }
        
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
        public int Qty {
            get {
                return this.QtyField;
            }
            set {
                this.QtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubType {
            get {
                return this.SubTypeField;
            }
            set {
                this.SubTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptCharge {
            get {
                return this.SubscriptChargeField;
            }
            set {
                this.SubscriptChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubscriptDate {
            get {
                return this.SubscriptDateField;
            }
            set {
                this.SubscriptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptMoney {
            get {
                return this.SubscriptMoneyField;
            }
            set {
                this.SubscriptMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SubscriptPrice {
            get {
                return this.SubscriptPriceField;
            }
            set {
                this.SubscriptPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WinCharge {
            get {
                return this.WinChargeField;
            }
            set {
                this.WinChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WinMoney {
            get {
                return this.WinMoneyField;
            }
            set {
                this.WinMoneyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WinNums {
            get {
                return this.WinNumsField;
            }
            set {
                this.WinNumsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WinTailNo {
            get {
                return this.WinTailNoField;
            }
            set {
                this.WinTailNoField = value;
            }
        }
    }
}
#pragma warning restore 1591
