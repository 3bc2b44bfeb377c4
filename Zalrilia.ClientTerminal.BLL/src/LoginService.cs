/*
 * Handles trade-account login and post-login loading against the business service.
 * TradeAccountLogin logs in through the proxy LinkerManager returns for the login code, then
 * queries the account and its funds. Only after both succeed does it store the converted account
 * as UserManager.CurrentTradeAccount, and failures surface as ZalriliaException. Initialize then
 * runs five queries in turn on a background task, each wrapped by Load, so one failure doesn't
 * stop the rest and every outcome is sent on LoadDate. The remaining public methods re-run single
 * queries and write into the given TradeAccount.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// 交易账户登录：按登录验证取得的地址建立业务连接（LinkerManager），登录后查询账户与资金存入 UserManager；
    /// 登录后的初始化结果按 QueryType 在 LoadDate 上通知登录界面
    /// </summary>
    public class LoginService : ILoginService
    {
        private readonly BasicDataService _basicDataService = new BasicDataService();

        /// <summary>
        /// 登录交易账户，成功返回 true，登录被拒绝时抛出带服务器返回码的 ZalriliaException
        /// </summary>
        public bool TradeAccountLogin(LoginType loginType, string tradeAccount, string phoneAccount, string password)
        {
            // A phone login uses the phone number as the login code, any other login type uses the
            // trade account. Trim makes " 1001 " and "1001" the same code. The password is not
            // trimmed.
            string loginCode = (loginType == LoginType.PhoneNumber ? phoneAccount : tradeAccount).Trim();
            var proxy = LinkerManager.GetBizServiceProxyByAccount(loginCode, true);
            int returnCode = _basicDataService.Login(proxy, loginCode, password, string.Empty, (int)ClientAccountType.InvestorTradeAccount);
            if (returnCode != 0)
            {
                // A nonzero code from the login call means the server refused, so nothing in
                // UserManager has been touched yet.
                throw new ZalriliaException(returnCode);
            }

            var bizProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            var accountResponse = Check(bizProxy.QueryAccount(new AccountRequest { TradeCode = loginCode }));
            // The funds query uses the TradeCode from the account reply, not loginCode, which for
            // a phone login is the phone number.
            var amountResponse = Check(bizProxy.GetUserAmount(new UserAmountRequest { TradeCode = accountResponse.Account.TradeCode }));
            var account = new AccountResponseAdapter().ConvertToTradeAccount(new UserAccountResponse
            {
                Account = accountResponse.Account,
                UserAmountInfo = amountResponse.TaAccount.ToList()
            });
            account.TradePassword = password;

            // LoginName stays the authentication's (blank), so the remembered accounts are kept under Users\Guest, where the login screen reads them.
            UserManager.LoginAccount.LoginType = (int)loginType;
            // Check throws on a null or failed reply, so this assignment only happens once login,
            // account query and funds query have all succeeded. The method otherwise only returns
            // true.
            UserManager.CurrentTradeAccount = account;
            return true;
        }

        public void TradeAccountLogout(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return;
            }
            try
            {
                // A failed server logout is only logged. The local logout below still runs, so the
                // account leaves UserManager either way.
                _basicDataService.Logout(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode), tradeAccount.TradeCode);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(typeof(LoginService), "TradeAccountLogout", ex.Message);
            }
            UserManager.TradeAccountLogout(tradeAccount);
        }

        /// <summary>
        /// 登录后（服务器参数应用之后）在后台加载账户信息、点差、风险率、资金与内容权限，
        /// 每项结果按 QueryType 在 LoadDate 上通知
        /// </summary>
        public void Initialize()
        {
            // Captured before the task starts, so every query updates this account even if
            // CurrentTradeAccount changes meanwhile.
            var tradeAccount = UserManager.CurrentTradeAccount;
            Task.Factory.StartNew(() =>
            {
                Load(QueryType.UserInfo, ExceptionManager.GetUserBaseInfoError, () =>
                {
                    var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).QueryAccountInfo(new QueryAccountInfoRequest { AccountCode = tradeAccount.TradeCode }));
                    new AccountResponseAdapter().UpdateTradeAccount(response, tradeAccount);
                });
                Load(QueryType.GoodsPips, ExceptionManager.GetSubPtError, () =>
                {
                    var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).QueryPtSubInc(new PtSubIncRequest { TradeCode = tradeAccount.TradeCode }));
                    // Overwrites any earlier spreads stored for this TradeCode rather than
                    // merging.
                    UserManager.DicTradePips[tradeAccount.TradeCode] = new AccountResponseAdapter().ConvertGoodsPipses(response.Rsps.ToList());
                });
                Load(QueryType.RateType, ExceptionManager.GetRiskRateError, () => AccountRiskRate(tradeAccount));
                Load(QueryType.Amount, ExceptionManager.GetUserAmountInfoError, () => UpdateAccountAmount(tradeAccount));
                Load(QueryType.OptionInit, ExceptionManager.GetUserPowerError, () =>
                {
                    var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).QueryContentRight(new QueryContentRightRequest { ContRightCode = tradeAccount.ContRightCode }));
                    // An empty reply leaves ContentRightType as it was.
                    if (response.Rsps.Any())
                    {
                        tradeAccount.ContentRightType = new AccountResponseAdapter().ConvertContentRight(response.Rsps).ContRightType;
                    }
                });
            });
        }

        /// <summary>
        /// 设置业务连接的请求超时（ApplicationParameter.ServerTimeOut，秒）
        /// </summary>
        public void SetServerTimeOut(string loginCode)
        {
            var proxy = LinkerHelper.GetBizServiceProxy(loginCode);
            // A missing proxy is skipped silently.
            if (proxy != null)
            {
                proxy.SetServerTimeOut(ApplicationParameter.ServerTimeOut);
            }
        }

        /// <summary>
        /// 重新查询资金（UserAmount）
        /// </summary>
        public void UpdateAccountAmount(TradeAccount tradeAccount)
        {
            var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).GetUserAmount(new UserAmountRequest { TradeCode = tradeAccount.TradeCode }));
            new AccountResponseAdapter().CreateFundsAccounts(tradeAccount, response.TaAccount);
        }

        /// <summary>
        /// 重新查询资金明细（TaDetail）
        /// </summary>
        public void UpdateTaAccount(TradeAccount tradeAccount)
        {
            var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).QueryTaDetail(new QueryTaDetailRequest { AccountCode = tradeAccount.TradeCode }));
            new AccountResponseAdapter().ConvertFundsAccounts(tradeAccount, response.Rsps);
        }

        public int AddServerManageLog(ServerManageLog serverManageLog, TradeAccount tradeAccount)
        {
            var proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                // Unlike the query methods, this reports problems as return codes instead of
                // throwing. A missing proxy gives UnknownClientErrorCode, no reply gives the
                // timeout code, and otherwise the server's own code is returned.
                return ExceptionManager.UnknownClientErrorCode;
            }
            var response = proxy.AddServerManageLog(new AddServerManageLogRequest
            {
                AccountCode = serverManageLog.AccountCode,
                DesValue = serverManageLog.DesValue,
                FieldName = serverManageLog.FieldName,
                FunCode = serverManageLog.FunCode,
                IP = serverManageLog.IP,
                OperationID = serverManageLog.OperationID,
                OperationTime = serverManageLog.OperationTime,
                Operatorcode = serverManageLog.Operatorcode,
                SessionID = serverManageLog.SessionID,
                SrcValue = serverManageLog.SrcValue
            });
            if (response == null)
            {
                return ExceptionManager.ReqeustTimeOutError;
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// 重新查询账户的风险率参数
        /// </summary>
        public void AccountRiskRate(TradeAccount tradeAccount)
        {
            var response = Check(LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode).GetAccountRiskRate(new QueryAccountRiskRateRequest { AccountCode = tradeAccount.TradeCode }));
            tradeAccount.RiskRateParams = new AccountResponseAdapter().ConvertRiskRates(response.Rsps.ToList());
        }

        private static T Check<T>(T response) where T : Dranovan.BusinessManager.DataContract.ResponseBase
        {
            // A null reply is treated as a timeout, so callers see one exception type for both a
            // missing reply and a refused request.
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(LoginService));
            }
            return response;
        }

        private static void Load(QueryType queryType, int errorCode, Action load)
        {
            var message = new DisplayMessage { QueryType = queryType, Result = true };
            try
            {
                load();
            }
            catch (Exception ex)
            {
                var zalriliaException = ex as ZalriliaException;
                message.Result = false;
                // A ZalriliaException keeps its own code. For example, a null reply caught by
                // Check reports ReqeustTimeOutError, not the per-query fallback. Any other
                // exception, such as a null reference, reports errorCode.
                message.ErrorCode = zalriliaException != null ? zalriliaException.ReturnCode : errorCode;
                LogManager.WriteLog(typeof(LoginService), "Initialize", ex.ToString());
            }
            // Sent on success and on failure, so a listener always gets one message per QueryType.
            Messenger.Default.Send(message, MessengerTokens.LoadDate);
        }
    }
}
