#pragma warning disable 1591

namespace Dranovan.BusinessManager.DataContract.Entity {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryVariety", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public partial class DeliveryVariety : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescpicField;
        
        private string DesctxtField;
        
        private double FirstPayRatioField;
        
        private double FourthPayRatioField;
        
        private string GoodsClassCodeField;
        
        private string GoodsClassNameField;
        
        private string GoodsCodeField;
        
        private int GoodsbilltypeField;
        
        private string OperatorField;
        
        private double SecondPayRatioField;
        
        private double ThirdPayRatioField;
        
        private string UnitField;
        
        private string UpdateTimeField;
        
        private int ValidflagField;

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
        public string Descpic {
            get {
                return this.DescpicField;
            }
            set {
                this.DescpicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desctxt {
            get {
                return this.DesctxtField;
            }
            set {
                this.DesctxtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FirstPayRatio {
            get {
                return this.FirstPayRatioField;
            }
            set {
                this.FirstPayRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FourthPayRatio {
            get {
                return this.FourthPayRatioField;
            }
            set {
                this.FourthPayRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsClassCode {
            get {
                return this.GoodsClassCodeField;
            }
            set {
                this.GoodsClassCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoodsClassName {
            get {
                return this.GoodsClassNameField;
            }
            set {
                this.GoodsClassNameField = value;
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
        public int Goodsbilltype {
            get {
                return this.GoodsbilltypeField;
            }
            set {
                this.GoodsbilltypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator {
            get {
                return this.OperatorField;
            }
            set {
                this.OperatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SecondPayRatio {
            get {
                return this.SecondPayRatioField;
            }
            set {
                this.SecondPayRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ThirdPayRatio {
            get {
                return this.ThirdPayRatioField;
            }
            set {
                this.ThirdPayRatioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.UnitField;
            }
            set {
                this.UnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                this.UpdateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Validflag {
            get {
                return this.ValidflagField;
            }
            set {
                this.ValidflagField = value;
            }
        }
    }
}

#pragma warning restore 1591
