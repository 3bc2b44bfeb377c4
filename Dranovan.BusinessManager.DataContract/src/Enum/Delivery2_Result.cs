/*
 * Result codes run from OK at 0 to Unknown at 3. All sits at 1 << 31, the most negative int,
 * outside that range.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Delivery2_Result", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum Delivery2_Result
    {
        [EnumMember] All = 1 << 31,
        [EnumMember] OK = 0,
        [EnumMember] Error = 1,
        [EnumMember] OnDeal = 2,
        [EnumMember] Unknown = 3,
    }
}
