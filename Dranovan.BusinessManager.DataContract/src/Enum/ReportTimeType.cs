namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 报表时间类型. Numbered like the client ReportTimeType, whose values 0 to 8 are bound to the UI.
    /// </summary>
    [DataContract(Name = "ReportTimeType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum ReportTimeType
    {
        [EnumMember] LastDay = 0,
        [EnumMember] Today = 1,
        [EnumMember] LastWeek = 2,
        [EnumMember] ThisWeek = 3,
        [EnumMember] LastMonth = 4,
        [EnumMember] ThisMonth = 5,
        [EnumMember] OtherMonth = 6,
        [EnumMember] OtherDate = 7,
        [EnumMember] MAX = 8
    }
}
