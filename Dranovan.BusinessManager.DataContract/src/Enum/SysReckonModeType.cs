namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 平仓模式 of the exchange. Numbered like the client ExchangeModeType.
    /// </summary>
    [DataContract(Name = "SysReckonModeType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum SysReckonModeType
    {
        [EnumMember] Auto = 0,
        [EnumMember] Manual = 1
    }
}
