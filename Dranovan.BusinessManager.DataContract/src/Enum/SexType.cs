namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 性别. Numbered like the client SexType.
    /// </summary>
    [DataContract(Name = "SexType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum SexType
    {
        [EnumMember] Male = 0,
        [EnumMember] Female = 1
    }
}
