/*
 * Exchange id and name; ExchangeId is a string here, unlike the int ExchangeId on Market.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class Exchange
    {
        [DataMember]
        public string ExchangeId { get; set; }

        [DataMember]
        public string ExchangeName { get; set; }
    }
}
