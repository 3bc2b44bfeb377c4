/*
 * Members go on the wire by name through EnumMember, and the numbers 0 to 4 stay aligned with the
 * client ExpirationType so values cast directly between the two.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 委托有效期. Numbered like the client ExpirationType.
    /// </summary>
    [DataContract(Name = "ValidTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum ValidTypeEnum
    {
        [EnumMember] Today = 0,
        [EnumMember] Weekday = 1,
        [EnumMember] SpecifyDateValid = 2,
        [EnumMember] AlwaysValid = 3,
        [EnumMember] SpecifyTimeValid = 4
    }
}
