namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 签约状态. Numbered like the client SignStatus; the int SignStatus of the branch queries uses 2 for signed. Yes asks a query for signed records.
    /// </summary>
    [DataContract(Name = "SignStatusType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum SignStatusType
    {
        [EnumMember] SignInit = 0,
        [EnumMember] Signing = 1,
        [EnumMember] SignSucceed = 2,
        [EnumMember] CancelSigning = 3,
        [EnumMember] CancelSigned = 4,
        [EnumMember] Yes = SignSucceed
    }
}
