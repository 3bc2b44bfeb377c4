/*
 * Keeps a process-wide map of pending results per service method and builds business-service
 * proxies whose callback has no login code.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Communication.Callbacks;
using Dranovan.BusinessManager.DataContract;
using System.ServiceModel;

namespace Zalrilia.ClientTerminal.Communication
{
    public class ServiceManager
    {
        /// <summary>
        /// Static, so every caller in the process shares it, and each ServiceMethod key holds at
        /// most one AsyncResult.
        /// </summary>
        public static Dictionary<ServiceMethod, AsyncResult<ResponseBase>> AsyncDictionary = new Dictionary<ServiceMethod, AsyncResult<ResponseBase>>();

        public static BizServiceProxy CreateBizServiceProxy(string uri, int serversTimeOut)
        {
            // Unlike in ProxyFactory, the callback is created without a login code.
            return new BizServiceProxy(new InstanceContext(new MemberTradeServiceCallback()), uri, serversTimeOut);
        }
    }
}
