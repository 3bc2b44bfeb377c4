namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddDeliveryAddrResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class AddDeliveryAddrResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
    }
}
