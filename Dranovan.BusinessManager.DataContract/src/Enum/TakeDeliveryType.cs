namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 提货方式. Callers cast the same integer to this and to the client ReceiveMode, so the values match it.
    /// </summary>
    [DataContract(Name = "TakeDeliveryType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum TakeDeliveryType
    {
        [EnumMember] All = int.MinValue,
        [EnumMember] Take_Self = 0,
        [EnumMember] Post = 1
    }
}
