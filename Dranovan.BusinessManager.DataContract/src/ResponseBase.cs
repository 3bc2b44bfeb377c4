namespace Dranovan.BusinessManager.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Base of every response and notice: the server's return code (0 is success) and its text.
    /// </summary>
    [DataContract(Name = "ResponseBase", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract")]
    public class ResponseBase : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public int ReturnCode { get; set; }

        [DataMember]
        public string ReturnDesc { get; set; }
    }

    /// <summary>
    /// Return codes that callers compare ResponseBase.ReturnCode with.
    /// </summary>
    public static class ResponseError
    {
        public const int None = 0;
    }
}
