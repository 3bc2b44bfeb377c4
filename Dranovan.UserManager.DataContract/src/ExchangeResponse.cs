/*
 * Carries a list of Exchange records from the service, on top of whatever its CustomException base
 * carries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 交易所返回
    /// </summary>
    [DataContract]
    public class ExchangeResponse : CustomException
    {
        /// <summary>
        /// The serialized member name is Exchchanges, taken from the property exactly as spelled.
        /// </summary>
        private List<Exchange> exchanges;
        /// <summary>
        /// 交易所信息
        /// </summary>
        [DataMember]
        public List<Exchange> Exchchanges
        {
            get { return exchanges; }
            set { exchanges = value; }
        }
    }
}
