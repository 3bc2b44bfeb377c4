/*
 * Base for request contracts; LoginCode and ContractCode serialize before any members of a derived
 * class.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract
{
    [DataContract]
    public class RequestBase
    {
        [DataMember]
        public string LoginCode { get; set; }

        [DataMember]
        public string ContractCode { get; set; }
    }
}
