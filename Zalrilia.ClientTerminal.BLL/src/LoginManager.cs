/*
 * Authenticates at start-up on a background task by sending the application version to the
 * authentication service. The reply is converted, with blank name and password, into a login
 * account. That account is stored in UserManager, the server time is synced, and a
 * connect-completed message goes out for the quote link. Exceptions are logged, and
 * OnLoginCompletedEvent is raised afterwards whether or not authentication worked. Subscribers
 * must check UserManager.LoginAccount themselves.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.DataAdapter;
using Dranovan.UserManager.DataContract;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 启动时的登录验证：向认证服务（ApplicationParameter.AuthenticationAddress）取令牌与各服务的连接地址，
    /// 存入 UserManager.LoginAccount，然后通知登录界面。
    /// (Kept in the BLL assembly: it needs the DataAdapter, which itself depends on Infrastructure.)
    /// </summary>
    public class LoginManager
    {
        /// <summary>
        /// 登录验证完成（成功或失败）后触发
        /// </summary>
        public event EventHandler OnLoginCompletedEvent;

        public void AutoLoginQuoteAccount()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var proxy = new AuthenticationServiceProxy(ApplicationParameter.AuthenticationAddress);
                    try
                    {
                        var auth = proxy.Authentication(new AuthenticationRequest { Version = ApplicationParameter.Version });
                        var loginAccount = new AccountResponseAdapter().ConvertToLoginAccount(string.Empty, string.Empty, auth);
                        // A null conversion result leaves UserManager untouched and sends no
                        // connect message, yet the completion event below still fires.
                        if (loginAccount != null)
                        {
                            UserManager.LoginAccount = loginAccount;
                            ApplicationParameter.ServerTimeNow = loginAccount.LoginTime;
                            Messenger.Default.Send(LinkerManager.QuoteLinkType, MessengerTokens.ServiceConnectCompleted);
                        }
                    }
                    finally
                    {
                        // The proxy is disposed before any exception reaches the outer catch.
                        proxy.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(typeof(LoginManager), "AutoLoginQuoteAccount", ex.ToString());
                }
                // Copying the handler to a local avoids a race with a subscriber removing itself
                // between the null check and the call.
                var handler = OnLoginCompletedEvent;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            });
        }
    }
}
