/*
 * Members travel by name through EnumMember, and the numbers 0 and 1 line up with the client
 * RiskRateType so either side can cast.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 风险率算法. Numbered like the client RiskRateType.
    /// </summary>
    [DataContract(Name = "RiskRateCalculation", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum RiskRateCalculation
    {
        [EnumMember] OccupyWorth = 0,
        [EnumMember] WorthOccupy = 1
    }
}
