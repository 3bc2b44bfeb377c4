namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarningResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response" +
        "")]
    public class WarningResponse : ResponseBase {
        
    }
}
