/*
 * Looks up service proxies and addresses held by LinkerManager and the logged-in account, and
 * narrows each to the concrete proxy type that callers need. When nothing suitable is registered,
 * the proxy methods return null and the news lookup returns an empty string, instead of throwing.
 */
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Linq;

namespace Zalrilia.ClientTerminal.BLL.Utilities
{
    public class LinkerHelper
    {
        /// <summary>
        /// 根据登录账户获取对应的业务服务代理
        /// </summary>
        /// <param name="loginCode"></param>
        /// <returns></returns>
        public static BizServiceProxy GetBizServiceProxy(string loginCode)
        {
            // Callers get null both when no proxy is found for the account and when the proxy
            // found is not a BizServiceProxy.
            IServiceProxy proxy = LinkerManager.GetBizServiceProxyByAccount(loginCode, true);
            if (proxy == null)
            {
                return null;
            }
            return proxy as BizServiceProxy;
        }

        /// <summary>
        /// 获取新闻服务地址
        /// </summary>
        /// <returns></returns>
        public static string GetNewsUrl()
        {
            // A missing service and a blank address both come back as an empty string, so callers
            // test for emptiness, not null.
            var service = UserManager.LoginAccount.GetLinkSelectedAddress(ServiceProxyType.NewsService, true);
            if (service == null || string.IsNullOrWhiteSpace(service.Address))
            {
                return string.Empty;
            }
            return service.Address;
        }


        /// <summary>
        /// 获取实时行情组件
        /// </summary>
        /// <returns></returns>
        public static IServiceProxy GetQuoteComponentProxy()
        {
            var linker = LinkerManager.LinkerEntities.FirstOrDefault(z=>z.LinkerType == ServiceProxyType.QuoteHisRealTime);
            if (linker == null || linker.ServiceProxy == null) return null;
            // A QuotationProxy of 0 expects a QuoteComponentProxy on the QuoteHisRealTime linker,
            // and any other value expects a QuoteRealTimeProxy. If the setting and the stored
            // proxy do not match, the result is null.
            if (ApplicationParameter.QuotationProxy == 0)
            {
                return linker.ServiceProxy as QuoteComponentProxy;
            }
            else
            {
                return linker.ServiceProxy as QuoteRealTimeProxy;
            }
        } 



        /// <summary>
        /// 获取实时行情(包括快速行情服务代理，新闻服务代理)
        /// </summary>
        /// <returns></returns>
        public static QuoteRealTimeProxy GetQuoteRealTimeProxy()
        {
            // Searches the QuoteRealTime linker type, not QuoteHisRealTime as
            // GetQuoteComponentProxy does, and takes the first match.
            var linker = LinkerManager.LinkerEntities.FirstOrDefault(z => z.LinkerType == ServiceProxyType.QuoteRealTime);
            if (linker == null || linker.ServiceProxy == null) return null;
            return linker.ServiceProxy as QuoteRealTimeProxy;
        }

    }
}
