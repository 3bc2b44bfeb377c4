namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 出入金类型. Numbered like the client FundsApplyType.
    /// </summary>
    [DataContract(Name = "OutInMoneyTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum OutInMoneyTypeEnum
    {
        [EnumMember] Withdraw = 0,
        [EnumMember] Deposit = 1
    }
}
