/*
 * Trade direction with implicit codes, Buy 0 and Sell 1, so a field left unset reads as Buy.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "BuyOrSellType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum BuyOrSellType
    {
        [EnumMember] Buy,

        [EnumMember] Sell
    }
}
