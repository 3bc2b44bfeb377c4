#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.DeliveryDetail class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="DeliveryDetail", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class DeliveryDetail : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private string AddressField;

        private string ApplyTimeField;

        private string AuditCodeField;

        private Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus AuditStatusField;

        private string AuditTimeField;

        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;

        private string CustomerNameField;

        private decimal DeliveryAmountField;

        private decimal DeliveryChargeField;

        private decimal DeliveryFreezeAmountField;

        private long DeliveryIDField;

        private decimal DeliveryPriceField;

        private decimal DeliveryQtyField;

        private string DeliveryTimeField;

        private string GoodsCodeField;

        private string HoldIDsField;

        private string MobileTelField;

        private string NameField;

        private string PubMemberField;

        private int RecvStatusField;

        private string TelePhoneField;

        private string TradeCodeField;

        private string TransferIDField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ApplyTime {
            get {
                return this.ApplyTimeField;
            }
            set {
                this.ApplyTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AuditCode {
            get {
                return this.AuditCodeField;
            }
            set {
                this.AuditCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus AuditStatus {
            get {
                return this.AuditStatusField;
            }
            set {
                this.AuditStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string AuditTime {
            get {
                return this.AuditTimeField;
            }
            set {
                this.AuditTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal DeliveryAmount {
            get {
                return this.DeliveryAmountField;
            }
            set {
                this.DeliveryAmountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal DeliveryCharge {
            get {
                return this.DeliveryChargeField;
            }
            set {
                this.DeliveryChargeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal DeliveryFreezeAmount {
            get {
                return this.DeliveryFreezeAmountField;
            }
            set {
                this.DeliveryFreezeAmountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long DeliveryID {
            get {
                return this.DeliveryIDField;
            }
            set {
                this.DeliveryIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal DeliveryPrice {
            get {
                return this.DeliveryPriceField;
            }
            set {
                this.DeliveryPriceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal DeliveryQty {
            get {
                return this.DeliveryQtyField;
            }
            set {
                this.DeliveryQtyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string DeliveryTime {
            get {
                return this.DeliveryTimeField;
            }
            set {
                this.DeliveryTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GoodsCode {
            get {
                return this.GoodsCodeField;
            }
            set {
                this.GoodsCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string HoldIDs {
            get {
                return this.HoldIDsField;
            }
            set {
                this.HoldIDsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MobileTel {
            get {
                return this.MobileTelField;
            }
            set {
                this.MobileTelField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string PubMember {
            get {
                return this.PubMemberField;
            }
            set {
                this.PubMemberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int RecvStatus {
            get {
                return this.RecvStatusField;
            }
            set {
                this.RecvStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TelePhone {
            get {
                return this.TelePhoneField;
            }
            set {
                this.TelePhoneField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TransferID {
            get {
                return this.TransferIDField;
            }
            set {
                this.TransferIDField = value;
            }
        }
    }
}

#pragma warning restore 1591
