namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 平仓模式. Numbered like the client TradeCloseMode, which the adapters cast to and from.
    /// </summary>
    [DataContract(Name = "TradeCloseMode", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum TradeCloseMode
    {
        [EnumMember] InValid = -1,
        [EnumMember] CloseToday = 0,
        [EnumMember] CloseHistory = 1,
        [EnumMember] CloseAll = 2,
        [EnumMember] MAX = 3
    }
}
