#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the Tas.BusinessManager.DataContract.Entity.TaOrderFloatPL class.
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="TaOrderFloatPL", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    [DebuggerStepThroughAttribute()]
    public class TaOrderFloatPL : object, IExtensibleDataObject {
        private ExtensionDataObject extensionDataField;

        private decimal BuyFloatPLField;

        private decimal BuyHolderQtyField;

        private decimal CustomerFloatPLField;

        private decimal CustomerNetQtyField;

        private Dranovan.BusinessManager.DataContract.Enum.FPLTypeEnum FPLTypeField;

        private string GoodsCodeField;

        private decimal MemberFloatPLField;

        private decimal MemberNetQtyField;

        private decimal SellFloatPLField;

        private decimal SellHolderQtyField;
        
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal BuyFloatPL {
            get {
                return this.BuyFloatPLField;
            }
            set {
                this.BuyFloatPLField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal BuyHolderQty {
            get {
                return this.BuyHolderQtyField;
            }
            set {
                this.BuyHolderQtyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal CustomerFloatPL {
            get {
                return this.CustomerFloatPLField;
            }
            set {
                this.CustomerFloatPLField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal CustomerNetQty {
            get {
                return this.CustomerNetQtyField;
            }
            set {
                this.CustomerNetQtyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.FPLTypeEnum FPLType {
            get {
                return this.FPLTypeField;
            }
            set {
                this.FPLTypeField = value;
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
        public decimal MemberFloatPL {
            get {
                return this.MemberFloatPLField;
            }
            set {
                this.MemberFloatPLField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal MemberNetQty {
            get {
                return this.MemberNetQtyField;
            }
            set {
                this.MemberNetQtyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal SellFloatPL {
            get {
                return this.SellFloatPLField;
            }
            set {
                this.SellFloatPLField = value;
            }
        }
        
        [DataMemberAttribute()]
        public decimal SellHolderQty {
            get {
                return this.SellHolderQtyField;
            }
            set {
                this.SellHolderQtyField = value;
            }
        }
    }
}

#pragma warning restore 1591
