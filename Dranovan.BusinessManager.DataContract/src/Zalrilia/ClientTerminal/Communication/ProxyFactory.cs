using Zalrilia.ClientTerminal.Communication.Callbacks;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;
using System.ServiceModel;
using Zalrilia.Communication;

namespace Zalrilia.ClientTerminal.Communication
{
    public class ProxyFactory
    {
        /// <summary>
        /// Heartbeat interval handed to every real-time quote proxy this factory creates.
        /// </summary>
        private const int c_heartbeatInterval = 6;

        public static IServiceProxy CreateServiceProxy(ServiceProxyType type, string uriString, string loginCode, int serverTimeOut = 15)
        {
            //不管是什么服务的地址， 都需要以net.tcp开头
            var uri = uriString.StartsWith("net.tcp://") ? uriString : ("net.tcp://" + uriString);
            switch (type)
            {
                case ServiceProxyType.BizService:
                    return CreateBizServiceProxy(loginCode, uri, serverTimeOut);
                case ServiceProxyType.QuoteHisRealTime:
                    return new QuoteComponentProxy(false, uri);
                case ServiceProxyType.QuoteRealTime:
                    return new QuoteRealTimeProxy(uri, c_heartbeatInterval);
            }

            return null;
        }

        private static BizServiceProxy CreateBizServiceProxy(string loginCode, string uriString, int serverTimeOut)
        {
            // The callback, tied to the login code, is wrapped in an InstanceContext so the duplex
            // proxy can deliver server calls to it.
            InstanceContext instanceContext = new InstanceContext(new MemberTradeServiceCallback(loginCode));
            BizServiceProxy clientProxy = new BizServiceProxy(instanceContext, uriString, serverTimeOut);

            return clientProxy;
        }
    }
}
