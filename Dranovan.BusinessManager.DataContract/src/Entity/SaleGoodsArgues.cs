#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleGoodsArgues", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class SaleGoodsArgues : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AgreeNameField;
        
        private int AgreeUnitField;
        
        private string ApplicationLoginCodeField;
        
        private string ApplyEndTimeField;
        
        private int ApplyMinQtyField;
        
        private string ApplyMinUnitField;
        
        private string ApplyStartTimeField;
        
        private double ChargeNumField;
        
        private int ChargeTypeField;
        
        private string ConfirmLoginCodeField;
        
        private string GoodsCodeField;
        
        private int GoodsIdField;
        
        private string GoodsNameField;
        
        private int GoodsStatusField;
        
        private int HoldWorthPubQtyField;
        
        private int LockupDaysField;
        
        private int MarketIDField;
        
        private string MarketNameField;
        
        private double MaxApplyMultipleField;
        
        private int MemberIDField;
        
        private int MinSubQtyField;
        
        private string OrderTypeRightField;
        
        private int QtyField;
        
        private double SalePriceField;
        
        private int SaleTypeField;
        
        private string SaleUnitField;
        
        private double SeoRatioField;
        
        private int SingerMaxQtyField;
        
        private double SingerMaxRatioField;
        
        private int SubWorthPubQtyField;
        
        private double ValidApplyRatioField;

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
        public string ApplicationLoginCode {
            get {
                return this.ApplicationLoginCodeField;
            }
            set {
                this.ApplicationLoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplyEndTime {
            get {
                return this.ApplyEndTimeField;
            }
            set {
                this.ApplyEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ApplyMinQty {
            get {
                return this.ApplyMinQtyField;
            }
            set {
                this.ApplyMinQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplyMinUnit {
            get {
                return this.ApplyMinUnitField;
            }
            set {
                this.ApplyMinUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplyStartTime {
            get {
                return this.ApplyStartTimeField;
            }
            set {
                this.ApplyStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ChargeNum {
            get {
                return this.ChargeNumField;
            }
            set {
                this.ChargeNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChargeType {
            get {
                return this.ChargeTypeField;
            }
            set {
                this.ChargeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfirmLoginCode {
            get {
                return this.ConfirmLoginCodeField;
            }
            set {
                this.ConfirmLoginCodeField = value;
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
        public int GoodsId {
            get {
                return this.GoodsIdField;
            }
            set {
                this.GoodsIdField = value;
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
        public int HoldWorthPubQty {
            get {
                return this.HoldWorthPubQtyField;
            }
            set {
                this.HoldWorthPubQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LockupDays {
            get {
                return this.LockupDaysField;
            }
            set {
                this.LockupDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MarketID {
            get {
                return this.MarketIDField;
            }
            set {
                this.MarketIDField = value;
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
        public double MaxApplyMultiple {
            get {
                return this.MaxApplyMultipleField;
            }
            set {
                this.MaxApplyMultipleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinSubQty {
            get {
                return this.MinSubQtyField;
            }
            set {
                this.MinSubQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderTypeRight {
            get {
                return this.OrderTypeRightField;
            }
            set {
                this.OrderTypeRightField = value;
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
        public double SalePrice {
            get {
                return this.SalePriceField;
            }
            set {
                this.SalePriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SaleType {
            get {
                return this.SaleTypeField;
            }
            set {
                this.SaleTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SaleUnit {
            get {
                return this.SaleUnitField;
            }
            set {
                this.SaleUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SeoRatio {
            get {
                return this.SeoRatioField;
            }
            set {
                this.SeoRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SingerMaxQty {
            get {
                return this.SingerMaxQtyField;
            }
            set {
                this.SingerMaxQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SingerMaxRatio {
            get {
                return this.SingerMaxRatioField;
            }
            set {
                this.SingerMaxRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubWorthPubQty {
            get {
                return this.SubWorthPubQtyField;
            }
            set {
                this.SubWorthPubQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ValidApplyRatio {
            get {
                return this.ValidApplyRatioField;
            }
            set {
                this.ValidApplyRatioField = value;
            }
        }
    }
}

#pragma warning restore 1591
