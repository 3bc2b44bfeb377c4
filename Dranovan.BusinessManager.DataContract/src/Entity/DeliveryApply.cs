namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// 交割申请表
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryApply", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeliveryApply : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AddressField;
        
        private string ApplyTimeField;
        
        private string AuditCodeField;
        
        private string AuditNameField;
        
        private Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus AuditStatusField;
        
        private string AuditTimeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSellField;
        
        private string CustomerNameField;
        
        private decimal DeliveryAmountField;
        
        private decimal DeliveryChargeField;
        
        private long DeliveryIDField;
        
        private decimal DeliveryPriceField;
        
        private decimal DeliveryQtyField;
        
        private string GoodsCodeField;
        
        private string MemberCodeField;
        
        private string MobileTelField;
        
        private string NameField;
        
        private int RecvStatusField;
        
        private string SendDateField;
        
        private string TelePhoneField;
        
        private string TradeCodeField;
        
        private string TransferIDField;
        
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
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        /// <summary>
        ///申请时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplyTime {
            get {
                return this.ApplyTimeField;
            }
            set {
                this.ApplyTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditCode {
            get {
                return this.AuditCodeField;
            }
            set {
                this.AuditCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditName {
            get {
                return this.AuditNameField;
            }
            set {
                this.AuditNameField = value;
            }
        }
        
        /// <summary>
        ///审核状态
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus AuditStatus {
            get {
                return this.AuditStatusField;
            }
            set {
                this.AuditStatusField = value;
            }
        }
        
        /// <summary>
        ///审查时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditTime {
            get {
                return this.AuditTimeField;
            }
            set {
                this.AuditTimeField = value;
            }
        }
        
        /// <summary>
        /// 买卖方向
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType BuyOrSell {
            get {
                return this.BuyOrSellField;
            }
            set {
                this.BuyOrSellField = value;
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
        
        /// <summary>
        ///交割金额
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryAmount {
            get {
                return this.DeliveryAmountField;
            }
            set {
                this.DeliveryAmountField = value;
            }
        }
        
        /// <summary>
        ///手续费
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryCharge {
            get {
                return this.DeliveryChargeField;
            }
            set {
                this.DeliveryChargeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeliveryID {
            get {
                return this.DeliveryIDField;
            }
            set {
                this.DeliveryIDField = value;
            }
        }
        
        /// <summary>
        ///交割价
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryPrice {
            get {
                return this.DeliveryPriceField;
            }
            set {
                this.DeliveryPriceField = value;
            }
        }
        
        /// <summary>
        ///交割手数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryQty {
            get {
                return this.DeliveryQtyField;
            }
            set {
                this.DeliveryQtyField = value;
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
        
        /// <summary>
        ///会员编码
        /// </summary>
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
        public string MobileTel {
            get {
                return this.MobileTelField;
            }
            set {
                this.MobileTelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        ///收货状态 0为未收到，1为已收到
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecvStatus {
            get {
                return this.RecvStatusField;
            }
            set {
                this.RecvStatusField = value;
            }
        }
        
        /// <summary>
        ///发货日期
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendDate {
            get {
                return this.SendDateField;
            }
            set {
                this.SendDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelePhone {
            get {
                return this.TelePhoneField;
            }
            set {
                this.TelePhoneField = value;
            }
        }
        
        /// <summary>
        ///交易代码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode {
            get {
                return this.TradeCodeField;
            }
            set {
                this.TradeCodeField = value;
            }
        }
        
        /// <summary>
        ///交割申请流水号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
