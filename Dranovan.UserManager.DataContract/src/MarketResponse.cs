/*
 * Carries a list of Market records over WCF on top of its CustomException base; the Markets
 * property only passes the list through and is null unless the service sets it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dranovan.UserManager.DataContract.Entity;

namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// 市场列表返回
    /// </summary>
    [DataContract]
    public class MarketResponse : CustomException
    {
        private List<Market> markets;
        /// <summary>
        /// 市场行情
        /// </summary>
        [DataMember]
        public List<Market> Markets
        {
            get
            {
                return markets;
            }
            set
            {
                markets = value;
            }
        }
    }
}
