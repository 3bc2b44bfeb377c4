/*
 * Order origins, coded from SystemOrder at 0 onward without gaps, so
 * OperatorCodeType_CloseOnNetPos is 5. Inserting a member shifts every later code.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "OperatorCodeType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum OperatorCodeType
    {
        [EnumMember] SystemOrder = 0,
        [EnumMember] UserOrder,
        [EnumMember] OperatorCodeType_SystemTransfer,
        [EnumMember] OperatorCodeType_SystemClose,
        [EnumMember] OperatorCodeType_CloseOnExpire,
        [EnumMember] OperatorCodeType_CloseOnNetPos,
    }
}
