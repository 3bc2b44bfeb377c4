namespace Dranovan.BusinessManager.DataContract.Request {
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryCommonRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Request")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class QueryCommonRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.ParamValue[] ParamValuesField;
        
        private int ParamValuesFlagField;
        
        private string StatementField;
        
        private int StatementFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ParamValue[] ParamValues {
            get {
                return this.ParamValuesField;
            }
            set {
                this.ParamValuesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParamValuesFlag {
            get {
                return this.ParamValuesFlagField;
            }
            set {
                this.ParamValuesFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Statement {
            get {
                return this.StatementField;
            }
            set {
                this.StatementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatementFlag {
            get {
                return this.StatementFlagField;
            }
            set {
                this.StatementFlagField = value;
            }
        }
    }
}
