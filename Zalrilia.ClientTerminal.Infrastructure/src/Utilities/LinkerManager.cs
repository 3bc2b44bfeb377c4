/*
 * Keeps one process-wide list of open service proxies: one business link per login code and a
 * single quote link. All changes go through _lockObject. CreateLinks makes sure the current trade
 * account's business link exists, then replaces the quote link with one built from the address
 * chosen by QuoteLinkType. It reports the outcome by sending a DisplayMessage on the LoadDate
 * token. Proxies are disposed once they leave the list. TestSpeed is a separate helper that times
 * a bare TCP connect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 连接管理：按登录账户（UserManager.LoginAccount）选中的服务器地址创建业务与行情连接。
    /// 业务连接按登录账号各建一条（BizService）；行情连接只有一条（QuoteHisRealTime），
    /// 按 ApplicationParameter.QuotationProxy 连行情组件（0，QuoteHisRealTime 地址）或实时行情（1，QuoteRealTime 地址）。
    /// </summary>
    public class LinkerManager
    {
        /// <summary>
        /// 测速的连接超时（毫秒）
        /// </summary>
        private const int c_TestSpeedTimeOut = 6000;

        /// <summary>
        /// Guards every reassignment of _linkerEntities, which happens in CreateLinks,
        /// GetBizServiceProxyByAccount, RemoveBizServiceProxy and CreateLink.
        /// </summary>
        private static readonly object _lockObject = new object();

        /// <summary>
        /// Never changed in place. Each change builds a new list and assigns it, so a reference
        /// already taken from LinkerEntities keeps its contents while it is iterated.
        /// </summary>
        private static List<LinkerEntity> _linkerEntities = new List<LinkerEntity>();

        /// <summary>
        /// 当前的连接（整表替换，遍历时不会被修改）
        /// </summary>
        public static List<LinkerEntity> LinkerEntities
        {
            get { return _linkerEntities; }
        }

        /// <summary>
        /// 建立行情连接（并确保当前交易账户的业务连接），结果以 QueryType.CreateLinks 在 LoadDate 上通知
        /// </summary>
        public static void CreateLinks()
        {
            // Result starts true and is set to false only in the catch. The message is sent after
            // the try in both cases, so listeners always get exactly one reply.
            var message = new DisplayMessage { QueryType = QueryType.CreateLinks, Result = true };
            try
            {
                string loginCode = UserManager.CurrentTradeAccount.LoginCode;
                // Runs before the quote rebuild and takes the lock on its own. If it throws, the
                // existing quote link is left untouched.
                GetBizServiceProxyByAccount(loginCode, true);
                lock (_lockObject)
                {
                    // Old quote links leave the list before they are disposed, and a new one is
                    // added under the same lock. If CreateLink then throws, no quote link remains
                    // and the error goes to the catch.
                    var quoteLinkers = _linkerEntities.Where(z => z.LinkerType == ServiceProxyType.QuoteHisRealTime).ToList();
                    _linkerEntities = _linkerEntities.Except(quoteLinkers).ToList();
                    quoteLinkers.ForEach(z => z.ServiceProxy.Dispose());
                    CreateLink(ServiceProxyType.QuoteHisRealTime, QuoteLinkType, loginCode);
                }
            }
            catch (Exception ex)
            {
                var zalriliaException = ex as ZalriliaException;
                message.Result = false;
                // A ZalriliaException keeps its own return code. Any other exception, such as a
                // socket error from a proxy, is reported as CreateProxyError.
                message.ErrorCode = zalriliaException != null ? zalriliaException.ReturnCode : ExceptionManager.CreateProxyError;
                LogManager.WriteLog(typeof(LinkerManager), "CreateLinks", ex.ToString());
            }
            Messenger.Default.Send(message, MessengerTokens.LoadDate);
        }

        /// <summary>
        /// 行情连接所用地址的类型：QuotationProxy 为 0 时 QuoteHisRealTime，否则 QuoteRealTime（线路设置与登录测速也读此类型的地址）
        /// </summary>
        public static ServiceProxyType QuoteLinkType
        {
            // For example, QuotationProxy 0 gives QuoteHisRealTime, while 1 or any other value
            // gives QuoteRealTime. The link is always registered as QuoteHisRealTime whichever
            // address type is used.
            get { return ApplicationParameter.QuotationProxy == 0 ? ServiceProxyType.QuoteHisRealTime : ServiceProxyType.QuoteRealTime; }
        }

        /// <summary>
        /// 取登录账号的业务连接；没有时 isCreate 为 true 则新建，否则返回 null
        /// </summary>
        public static IServiceProxy GetBizServiceProxyByAccount(string loginCode, bool isCreate)
        {
            lock (_lockObject)
            {
                // Matches on both the link type and the exact login code and takes the first hit.
                // The check and the creation happen under one lock, so two callers cannot both
                // create a link for the same code.
                var linker = _linkerEntities.FirstOrDefault(z => z.LinkerType == ServiceProxyType.BizService && z.LoginCode == loginCode);
                if (linker != null)
                {
                    return linker.ServiceProxy;
                }
                return isCreate ? CreateLink(ServiceProxyType.BizService, ServiceProxyType.BizService, loginCode) : null;
            }
        }

        /// <summary>
        /// 断开并移除该账号的业务连接
        /// </summary>
        public static void RemoveBizServiceProxy(string loginCode)
        {
            List<LinkerEntity> linkers;
            lock (_lockObject)
            {
                // The matching entries are taken out under the lock, and Dispose runs after the
                // lock is released, so a slow disposal does not block other callers.
                linkers = _linkerEntities.Where(z => z.LinkerType == ServiceProxyType.BizService && z.LoginCode == loginCode).ToList();
                _linkerEntities = _linkerEntities.Except(linkers).ToList();
            }
            linkers.ForEach(z => z.ServiceProxy.Dispose());
        }

        /// <summary>
        /// 测试到服务器的 TCP 连接用时；连不上或超过 6 秒返回负值
        /// </summary>
        public static TimeSpan TestSpeed(string ip, int port)
        {
            var stopwatch = Stopwatch.StartNew();
            try
            {
                using (var client = new TcpClient())
                {
                    // The wait is capped at c_TestSpeedTimeOut. For example, a connect that
                    // finishes in 120 ms returns about 120 ms, and no answer within 6000 ms
                    // returns -1 ms. The using block disposes the client in both cases.
                    var result = client.BeginConnect(ip, port, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(c_TestSpeedTimeOut))
                    {
                        return TimeSpan.FromMilliseconds(-1);
                    }
                    client.EndConnect(result);
                    return stopwatch.Elapsed;
                }
            }
            catch (SocketException)
            {
                // Refused or unreachable hosts end here. Exceptions of other types are not caught
                // and reach the caller.
                return TimeSpan.FromMilliseconds(-1);
            }
        }

        /// <summary>
        /// 用 addressType 的选中地址建连接，以 linkerType 登记（调用方持有 _lockObject）
        /// </summary>
        private static IServiceProxy CreateLink(ServiceProxyType linkerType, ServiceProxyType addressType, string loginCode)
        {
            // The address comes from the login account's selection for addressType. A missing
            // account, a missing address or a blank address all raise LoginServiceUnConfigError.
            var address = UserManager.LoginAccount == null ? null : UserManager.LoginAccount.GetLinkSelectedAddress(addressType);
            if (address == null || string.IsNullOrWhiteSpace(address.Address))
            {
                throw new ZalriliaException(ExceptionManager.LoginServiceUnConfigError);
            }
            var proxy = ProxyFactory.CreateServiceProxy(addressType, address.Address, loginCode, ApplicationParameter.ServerTimeOut);
            if (proxy == null)
            {
                throw new ZalriliaException(ExceptionManager.CreateProxyError);
            }
            // Appends by building a new list, which keeps the rule on _linkerEntities. It depends
            // on the caller holding _lockObject.
            _linkerEntities = _linkerEntities.Concat(new[]
            {
                new LinkerEntity { LoginCode = loginCode, LinkName = address.Name, LinkerType = linkerType, ServiceProxy = proxy }
            }).ToList();
            return proxy;
        }
    }
}
