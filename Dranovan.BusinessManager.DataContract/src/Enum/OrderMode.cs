/*
 * Order modes with InValid at -1, below FAK 0, FOK 1 and STD 2. MAX follows as 3.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "OrderMode", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum OrderMode
    {
        [EnumMember] InValid = -1,

        [EnumMember] FAK = 0,
        [EnumMember] FOK,
        [EnumMember] STD,
        [EnumMember] MAX
    };
}
