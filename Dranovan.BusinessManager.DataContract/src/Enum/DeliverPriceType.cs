/*
 * Two delivery price sources with explicit codes, Open 0 and Reckon 1, so a zeroed field selects
 * Open.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "DeliverPriceType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum DeliverPriceType
    {
        [EnumMember]
        Open = 0,
        [EnumMember]
        Reckon = 1,
    }
}
