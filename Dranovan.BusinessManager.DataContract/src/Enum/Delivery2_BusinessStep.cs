/*
 * Delivery workflow steps coded 0 through 6. All is 1 << 31, which as an int is -2147483648, so it
 * never collides with a step code and sorts before every step.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Delivery2_BusinessStep", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum Delivery2_BusinessStep
    {
        [EnumMember] All = 1 << 31,
        [EnumMember] Delivery2Step_Apply = 0,
        [EnumMember] Delivery2Step_Storage_Audit = 1,
        [EnumMember] Delivery2Step_Exch_Audit = 2,
        [EnumMember] Delivery2Step_Member_Audit = 3,
        [EnumMember] Delivery2Step_Cancel = 4,
        [EnumMember] Delivery2Step_Confirm = 5,
        [EnumMember] Delivery2Step_Finish = 6
    }
}
