/*
 * Market with an int id, a code and a name, tied to an exchange by both ExchangeCode and an int
 * ExchangeId.
 */
using System.Runtime.Serialization;

namespace Dranovan.UserManager.DataContract.Entity
{
    [DataContract]
    public class Market
    {
        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string MarketCode { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        [DataMember]
        public string ExchangeCode { get; set; }

        /// <summary>
        /// Int, whereas Exchange.ExchangeId is a string.
        /// </summary>
        [DataMember]
        public int ExchangeId { get; set; }
    }
}
