namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 结算模式. Numbered like the client ReckonModeType.
    /// </summary>
    [DataContract(Name = "ReckonModeType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum ReckonModeType
    {
        [EnumMember] HadDebat = 0,
        [EnumMember] NoDebat = 1
    }
}
