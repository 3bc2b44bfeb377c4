/*
 * Request message carrying a list of exchange markets alongside RequestBase's members.
 */
using System.Collections.Generic;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Request;

namespace Zalrilia.ClientTerminal.Communication
{
    public class GoodsRequest : RequestBase
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<ExchangeMarket> ExchangeMarkets { get; set; }
    }
}
