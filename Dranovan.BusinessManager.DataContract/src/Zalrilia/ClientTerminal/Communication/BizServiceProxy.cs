/*
 * Turns the business service's request calls into blocking calls that return typed responses, over
 * a single WCF client opened in the constructor with a callback instance context. Nearly every
 * request method hands a ServiceMethod key, a lambda that invokes one client operation, and the
 * request to CallMethod. CallMethod registers an AsyncResult under that key in the process-wide
 * ServiceManager.AsyncDictionary, sends the request, waits on the handle, and reads the response
 * back out of that entry. Calls sharing a key run one at a time, while different keys proceed in
 * parallel. Failures come back as null. The remaining members close, abort or inspect the shared
 * client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Configuration;
using Zalrilia.ClientTerminal.CustomException;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Enum;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;

namespace Zalrilia.ClientTerminal.Communication
{
    /// <summary>
    /// 交易服务代理
    /// </summary>
    public class BizServiceProxy : IServiceProxy
    {
        #region 成员变量

        /// <summary>
        /// Upper bound, in milliseconds of accumulated sleep, that CallMethod waits for an earlier
        /// call on the same ServiceMethod key to release it. With the 20 ms step, 100000 / 20 =
        /// 5000 polls, roughly 100 seconds, before the call is abandoned.
        /// </summary>
        private const int c_TimeOut = 100000;
        /// <summary>
        /// Poll interval in milliseconds between checks of ServiceManager.AsyncDictionary while
        /// another call holds the key. Each sleep adds this amount to the running total that is
        /// compared with c_TimeOut.
        /// </summary>
        private const int c_SheepTime = 20;
        /// <summary>
        /// Created and opened once in the constructor and never reassigned here. Every request
        /// method, Close, Abort and the state properties act on this one object, so closing it
        /// affects all later calls on this proxy.
        /// </summary>
        private MemberBusinessClient _client;
        private string _uri;
        /// <summary>
        /// Response wait in seconds. CallMethod multiplies it by 1000 before WaitOne, so the
        /// default 20 gives 20000 ms. Only positive values from the constructor or SetServerTimeOut
        /// replace it.
        /// </summary>
        private int _serverTimeOut = 20;

        #endregion

        #region 构造函数

        /// <summary>
        /// Stores the address and timeout, then builds the client from the endpoint configuration
        /// named by an app setting plus the given address. It opens the client at once, so a
        /// constructed proxy is already connected. A serverTimeOut of 0 or below keeps the
        /// 20-second default.
        /// </summary>
        public BizServiceProxy(InstanceContext callbackInstance, string uri, int serverTimeOut)
        {
            if (serverTimeOut > 0)
            {
                _serverTimeOut = serverTimeOut;
            }
            _uri = uri;
            // ConfigurationManager.AppSettings returns null for a missing key. The value, whatever
            // it is, is passed directly as the endpoint configuration name to the client
            // constructor.
            string bizEndPoint = ConfigurationManager.AppSettings["BizConfigurationName"];
            // The callback InstanceContext is handed to the client together with the configuration
            // name and the stored URI, so the server side can call back into this process over the
            // same client.
            _client = new MemberBusinessClient(callbackInstance, bizEndPoint, _uri);
            try
            {
                // Any exception from Open, whatever its type, is rethrown as ZalriliaException
                // with CanNotConnectServer and the original as inner exception. Callers therefore
                // only need to catch that one type when constructing the proxy.
                _client.Open();
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.CanNotConnectServer, ex);
            }
        }

        /// <summary>
        /// Changes the response wait used by later calls, with the same rule as the constructor: 0
        /// or a negative value is ignored and the previous value stays. The product 1000 *
        /// _serverTimeOut is computed when WaitOne is entered, so a call already blocked keeps its
        /// old limit.
        /// </summary>
        public void SetServerTimeOut(int serverTimeOut)
        {
            if (serverTimeOut > 0)
            {
                _serverTimeOut = serverTimeOut;
            }
        }

        #endregion

        #region 公共方法


       /// <summary>
       /// Core of the request methods. serviceMethod is the key in ServiceManager.AsyncDictionary,
       /// callService sends param through the client, and the typed response is read from the
       /// AsyncResult registered under that key. It returns null on any exception, including a
       /// timeout while waiting for the key, or when the stored response is not a TResult.
       /// </summary>
       private TResult CallMethod<TParam, TResult>(ServiceMethod serviceMethod, Action<TParam> callService, TParam param)
            where TResult : class
        {
            try
            {
                TResult result = default(TResult);

                // A fresh AsyncResult for each call. It is the only way the response reaches this
                // method, because the Action lambda discards whatever the client operation
                // returns.
                AsyncResult<ResponseBase> asyncResult = new AsyncResult<ResponseBase>();

                int totalNum = 0;

                // Serializes calls per key. While another call's entry for the same ServiceMethod
                // is still in the dictionary, this thread sleeps in 20 ms steps. Example: if the
                // earlier call keeps the key for 300 ms, this loop runs about 15 times before
                // adding its own entry. Calls with other keys do not wait here.
                while (ServiceManager.AsyncDictionary.ContainsKey(serviceMethod))
                {
                    Thread.Sleep(c_SheepTime);

                    totalNum += c_SheepTime;

                    // Reached after 5000 sleeps totalling 100000 ms. The exception is caught by
                    // this method's own handlers, so the caller receives null rather than seeing
                    // WaitToSendError.
                    if (totalNum >= c_TimeOut)
                    {
                        throw new ZalriliaException(ExceptionManager.WaitToSendError);
                    }
                }

                // Registered before the request is sent. The response is later read from this same
                // object, so whatever fills it has to find it in the dictionary under
                // serviceMethod while the request is in flight.
                ServiceManager.AsyncDictionary.Add(serviceMethod, asyncResult);

                var id = asyncResult.Result;

                // Invokes the client operation bound by the caller's lambda with param. Exceptions
                // thrown here fall into the handlers below.
                callService(param);

                // When the AsyncResult reports that it completed synchronously, there is nothing
                // to wait for and Result is read at once. Otherwise the thread blocks on the wait
                // handle.
                if (!asyncResult.CompletedSynchronously)
                {
                    // Only order entry triggers the progress display. An empty-payload string
                    // message with the OpenProgress token goes through the MVVM Light default
                    // messenger before the thread blocks, so the UI can show activity while the
                    // order response is awaited.
                    if (ServiceMethod.EntrustOrder == serviceMethod)
                    {
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<string>(null,
                                                                                    MessengerTokens.OpenProgress);
                    }
                    // Blocks for at most _serverTimeOut seconds, for example 20 → 20000 ms. The
                    // boolean that WaitOne returns is not consulted, so after a timeout execution
                    // still continues to read Result as it stands at that moment.
                    asyncResult.AsyncWaitHandle.WaitOne(1000 * _serverTimeOut);
                }
                // The as cast yields null instead of throwing when the stored ResponseBase is null
                // or is a different response type than TResult.
                result = asyncResult.Result as TResult;
                return result;
            }
            catch (FaultException)
            {
                // A service fault closes the shared client through CloseConnect before returning
                // null. ClientState afterward reports the closed state, and later requests go
                // through that same closed client object.
                CloseConnect();
                return default(TResult);
            }
            catch
            {
                // Every other exception is absorbed and reported as null. This covers the key-wait
                // timeout above, failures from the client call and a duplicate-key Add. Callers
                // must treat null as failure without a reason attached.
                return default(TResult);
            }
            finally
            {
                // Runs on every exit path, including the exception paths, so the key is freed for
                // the next caller that is polling for it.
                ServiceManager.AsyncDictionary.Remove(serviceMethod);
            }
        }

        private TResult CallMethod<TResult>(ServiceMethod serviceMethod, Action callService) where TResult : class
        {
            try
            {
                TResult result = default(TResult);

                AsyncResult<ResponseBase> asyncResult = new AsyncResult<ResponseBase>();

                if (ServiceManager.AsyncDictionary.ContainsKey(serviceMethod))
                {
                    AsyncResult<ResponseBase> asyncResult2 = ServiceManager.AsyncDictionary[serviceMethod];
                    asyncResult2.Complete(null, DateTime.Now);
                    ServiceManager.AsyncDictionary.Remove(serviceMethod);
                }

                ServiceManager.AsyncDictionary.Add(serviceMethod, asyncResult);

                callService();

                if (!asyncResult.CompletedSynchronously)
                {
                    asyncResult.AsyncWaitHandle.WaitOne(5000);
                }

                ServiceManager.AsyncDictionary.Remove(serviceMethod);

                result = asyncResult.Result as TResult;
                return result;
            }
            catch
            {
                return default(TResult);
            }
        }

        #region IServiceProxy Members

        /// <summary>
        ///客户登录请求(同步)
        /// </summary>
        /// <param name="request">客户登录请求</param>
        /// <returns>客户登录返回</returns>
        public LoginResponse Login(LoginRequest request)
        {
            // Login is a thin adapter, like the request methods that follow. It picks the Login
            // key, binds the client's Login in a lambda, and lets CallMethod block for a
            // LoginResponse. A null return covers key-wait timeout, fault, any exception, or a
            // response of another type.
            LoginResponse loginResponse = CallMethod<LoginRequest, LoginResponse>(ServiceMethod.Login, r => _client.Login(r), request);

            return loginResponse;
        }

        /// <summary>
        ///客户退出账户请求
        /// </summary>
        /// <param name="tradeCode">交易账号</param>
        /// <returns>退出账户返回</returns>
        public LogoutResponse Logout(string tradeCode)
        {
            // Builds the request from the trade code alone. The account type is fixed to
            // InvestorTradeAccount, so this method always logs out that kind of account.
            LogoutRequest request = new LogoutRequest
            {
                TradeCode = tradeCode,
                AccountType = AccountType.InvestorTradeAccount
            };
            // Keyed Logout, separate from Login, so a logout does not queue behind a pending
            // login. The response must be a LogoutResponse or null is returned.
            LogoutResponse logoutResponse = CallMethod<LogoutRequest, LogoutResponse>(ServiceMethod.Logout, r => _client.Logout(r), request);
            return logoutResponse;
        }

        /// <summary>
        ///修改账户登录口令
        /// </summary>
        /// <param name="request">修改账户登录口令</param>
        /// <returns>修改账户登录口令</returns>
        public ModifyAccountLoginPwdResponse ModifyAccountLoginPwd(ModifyAccountLoginPwdRequest request)
        {
            // Has its own ModifyAccountLoginPwd key. A password change waits only for another
            // password change still in progress, not for queries running on other keys.
            ModifyAccountLoginPwdResponse modifyAccountLoginPwdResponse = this.CallMethod<ModifyAccountLoginPwdRequest, ModifyAccountLoginPwdResponse>(ServiceMethod.ModifyAccountLoginPwd, r => _client.ModifyAccountLoginPwd(r), request);

            return modifyAccountLoginPwdResponse;
        }

        /// <summary>
        ///查询指定账户信息
        /// </summary>
        /// <param name="request">查询指定账户信息</param>
        /// <returns>查询指定账户信息</returns>
        public AccountResponse QueryAccount(AccountRequest request)
        {
            // Forwards to the client's QueryAccount under the QueryAccount key. The stored
            // response must be an AccountResponse for a non-null result.
            AccountResponse accountResponse = this.CallMethod<AccountRequest, AccountResponse>(ServiceMethod.QueryAccount, r => _client.QueryAccount(r), request);

            return accountResponse;
        }

        /// <summary>
        ///会员信息
        /// </summary>
        /// <param name="request">查询会员信息</param>
        /// <returns>查询会员信息</returns>
        public QueryMemberResponse QueryMember(QueryMemberRequest request)
        {
            // Forwards to QueryMember under its own key. Concurrent member queries on this proxy
            // run one at a time, each waiting up to about 100 seconds for the key.
            QueryMemberResponse queryMemberResponse = this.CallMethod<QueryMemberRequest, QueryMemberResponse>(ServiceMethod.QueryMember, r => _client.QueryMember(r), request);

            return queryMemberResponse;
        }

        /// <summary>
        /// 得到用户资金
        /// </summary>
        /// <param name="request">获取用户资金请求</param>
        /// <returns>获取用户资金</returns>
        public UserAmountResponse GetUserAmount(UserAmountRequest request)
        {
            // Keyed QueryTaAccount and calling the client's QueryTaAccount, so it shares its key
            // with any other caller that uses QueryTaAccount. The stored response has to be a
            // UserAmountResponse to come back non-null.
            UserAmountResponse queryTaAccountResponse = this.CallMethod<UserAmountRequest, UserAmountResponse>(ServiceMethod.QueryTaAccount, r => _client.QueryTaAccount(r), request);

            return queryTaAccountResponse;

        }

        /// <summary>
        /// 查询用户资金
        /// </summary>
        /// <param name="request">查询用户资金请求</param>
        /// <returns>查询用户资金</returns>
        public QueryTaDetailResponse QueryTaDetail(QueryTaDetailRequest request)
        {
            // Uses a separate QueryTaDetail key from GetUserAmount, so a detail query and a
            // balance query can be in flight together.
            QueryTaDetailResponse queryTaAccountResponse = this.CallMethod<QueryTaDetailRequest, QueryTaDetailResponse>(ServiceMethod.QueryTaDetail, r => _client.QueryTaDetail(r), request);

            return queryTaAccountResponse;

        }

        /// <summary>
        ///查询账户风险度
        /// </summary>
        /// <param name="request">查询账户风险度请求</param>
        /// <returns>查询账户风险度</returns>
        public QueryAccountRiskRateResponse GetAccountRiskRate(QueryAccountRiskRateRequest request)
        {
            // Keyed GetAccountRiskRate while the client operation is QueryAccountRiskRate. The key
            // comes from the proxy method, and the operation comes from the service contract.
            QueryAccountRiskRateResponse queryAccountRiskRateResponse = this.CallMethod<QueryAccountRiskRateRequest, QueryAccountRiskRateResponse>(ServiceMethod.GetAccountRiskRate, r => _client.QueryAccountRiskRate(r), request);

            return queryAccountRiskRateResponse;
        }

        /// <summary>
        ///查询客户银行存管开户信息
        /// </summary>
        /// <param name="request">查询客户银行存管开户信息请求</param>
        /// <returns>查询客户银行存管开户信息</returns>
        public QueryBankRateResponse QueryBankRate(QueryBankRateRequest request)
        {
            // Forwards to QueryBankRate. As with the other queries, null does not tell a network
            // failure apart from a server fault or a mismatched response type.
            QueryBankRateResponse queryBankRateResponse = this.CallMethod<QueryBankRateRequest, QueryBankRateResponse>(ServiceMethod.QueryBankRate, r => _client.QueryBankRate(r), request);

            return queryBankRateResponse;
        }

        /// <summary>
        ///查询服务器的权限内容
        /// </summary>
        /// <param name="request">查询服务端权限请求</param>
        /// <returns>查询服务器的权限内容</returns>
        public QueryContentRightResponse QueryContentRight(QueryContentRightRequest request)
        {
            // Keyed QueryContentRight and expecting a QueryContentRightResponse; a response of any
            // other type becomes null through the cast in CallMethod.
            QueryContentRightResponse queryContentRightResponse = this.CallMethod<QueryContentRightRequest, QueryContentRightResponse>(ServiceMethod.QueryContentRight, r => _client.QueryContentRight(r), request);

            return queryContentRightResponse;
        }

        /// <summary>
        /// 查询银行出金入金记录
        /// </summary>
        /// <param name="request">查询银行出入金请求</param>
        /// <returns>查询银行出入金</returns>
        public BankInOutResponse QueryBankOutIn(BankInOutRequest request)
        {
            // Keyed QueryBankOutIn. QueryBankOutInBank below takes the same request type but uses
            // a different key and client operation, so the two do not wait on each other.
            BankInOutResponse response = this.CallMethod<BankInOutRequest, BankInOutResponse>(ServiceMethod.QueryBankOutIn, r => _client.QueryBankInOut(r), request);
            return response;
        }



        /// <summary>
        /// 客户出入金申请
        /// </summary>
        /// <param name="request">客户出入金申请请求</param>
        /// <returns>客户出入金申请</returns>
        public BankOutInMoneyResponse FundsApply(BankOutInMoneyRequest request)
        {
            // Sends the transfer request through the client's OutInMoney. A null return can also
            // arise after callService has already run, so null alone does not show that the
            // request never reached the server.
            BankOutInMoneyResponse response = CallMethod<BankOutInMoneyRequest, BankOutInMoneyResponse>(ServiceMethod.FundsApply, r => _client.OutInMoney(r), request);
            return response;
        }

        /// <summary>
        /// 查询客户账户的资金流水
        /// </summary>
        /// <param name="request">查询客户账户资金流水请求</param>
        /// <returns>客户账户的资金流水</returns>
        public QueryTaAmountLogResponse QueryTaAmountLog(QueryTaAmountLogRequest request)
        {
            // Keyed QueryTaAmountLog. Repeated paging requests for the fund log queue on this key
            // one after another.
            QueryTaAmountLogResponse response = this.CallMethod<QueryTaAmountLogRequest, QueryTaAmountLogResponse>(ServiceMethod.QueryTaAmountLog,
        r => _client.QueryTaAmountLog(r), request);

            return response;
        }

        /// <summary>
        ///	传入客户账号和银行账号，并可以传入密码查询银行账户余额
        /// </summary>
        /// <param name="request">查询银行账户余额请求</param>
        /// <returns>查询银行账户余额</returns>
        public QueryBankAccountBalanceResponse QueryBankAccountBalance(QueryBankAccountBalanceRequest request)
        {
            // Forwards the balance request, including any password the caller placed in it, to
            // QueryBankAccountBalance. The reply must be a QueryBankAccountBalanceResponse.
            QueryBankAccountBalanceResponse response = this.CallMethod<QueryBankAccountBalanceRequest, QueryBankAccountBalanceResponse>(ServiceMethod.QueryBankAccountBalance,
        r => _client.QueryBankAccountBalance(r), request);

            return response;
        }

        /// <summary>
        /// 查询客户签约等级
        /// </summary>
        /// <param name="request">查询客户签约等级请求</param>
        /// <returns>查询客户签约等级</returns>
        public QueryBankSignLevelResponse QueryBankSignLevel(QueryBankSignLevelRequest request)
        {
            // Keyed QueryBankSignLevel. This is separate from ModifiyBankSignLevel, so reading the
            // level does not block on a pending change.
            QueryBankSignLevelResponse response = this.CallMethod<QueryBankSignLevelRequest, QueryBankSignLevelResponse>(ServiceMethod.QueryBankSignLevel
                , r => _client.QueryBankSignLevel(r), request);

            return response;
        }

        /// <summary>
        ///	银行签约等级修改
        /// </summary>
        /// <param name="request">银行签约等级修改请求</param>
        /// <returns>银行签约等级修改</returns>
        public ModifiyBankSignLevelResponse ModifiyBankSignLevel(ModifiyBankSignLevelRequest request)
        {
            // Forwards to ModifiyBankSignLevel under the key of the same name. Two changes issued
            // together are serialized by CallMethod's key wait.
            ModifiyBankSignLevelResponse response = this.CallMethod<ModifiyBankSignLevelRequest, ModifiyBankSignLevelResponse>(ServiceMethod.ModifiyBankSignLevel, 
                r => _client.ModifiyBankSignLevel(r), request);

            return response;
        }

        /// <summary>
        /// 银期签约撤销
        /// </summary>
        /// <param name="request">银期签约撤销申请请求</param>
        /// <returns>银期签约撤销申请返回码</returns>
        public BankCancelSignResponse BankCancelSign(BankCancelSignRequest request)
        {
            // Keyed BankCancelSign. A null result does not say whether the cancellation reached
            // the server.
            BankCancelSignResponse response = this.CallMethod<BankCancelSignRequest, BankCancelSignResponse>(ServiceMethod.BankCancelSign, r => _client.BankCancelSign(r), request);

            return response;
        }

        /// <summary>
        /// 客户签约
        /// </summary>
        /// <param name="request">客户开通资金服务请求</param>
        /// <returns>客户开通资金服务</returns>
        public BankSignResponse BankSign(BankSignRequest request)
        {
            // Forwards to BankSign. Signing and cancelling use different keys, so nothing here
            // orders one relative to the other.
            BankSignResponse response = this.CallMethod<BankSignRequest, BankSignResponse>(ServiceMethod.BankSign, r => _client.BankSign(r), request);

            return response;
        }

        /// <summary>
        /// 客户资金密码修改
        /// </summary>
        /// <param name="request">客户资金密码修改请求</param>
        /// <returns>客户资金密码修改</returns>
        public SignBankPwdInResponse SignBankPwd(SignBankPwdRequest request)
        {
            // The client operation is SignBankPwd, but the expected type is SignBankPwdInResponse.
            // A stored response of another type yields null.
            var response = this.CallMethod<SignBankPwdRequest, SignBankPwdInResponse>(ServiceMethod.SignBankPwd, r => _client.SignBankPwd(r), request);

            return response;
        }

        /// <summary>
        /// 查询客户银期签约信息
        /// </summary>
        /// <param name="request">客户银期签约信息变更请求</param>
        /// <returns>客户银期签约信息变更</returns>
        public SignUpdateResponse SignUpdate(SignUpdateRequest request)
        {
            // Keyed SignUpdate and forwarding to the client's SignUpdate. The stored response must
            // be a SignUpdateResponse.
            SignUpdateResponse response = this.CallMethod<SignUpdateRequest, SignUpdateResponse>(ServiceMethod.SignUpdate, r => _client.SignUpdate(r), request);
            return response;
        }

        /// <summary>
        ///查询资金存管银行信息
        /// </summary>
        /// <param name="request">查询银行存管客户签约信息</param>
        /// <returns>查询银行存管客户签约信息</returns>
        public BankCustodianInfoResponse QueryBankCustodianInfo(BankCustodianInfoRequest request)
        {
            // Keyed QueryBankCustodianInfo and returning a BankCustodianInfoResponse or null.
            BankCustodianInfoResponse response = this.CallMethod<BankCustodianInfoRequest, BankCustodianInfoResponse>(ServiceMethod.QueryBankCustodianInfo, r => _client.QueryBankCustodianInfo(r), request);
            return response;
        }

        /// <summary>
        ///查询指定银行存管客户签约信息
        /// </summary>
        /// <param name="request">查询银行存管客户签约信息</param>
        /// <returns>查询银行存管客户签约信息</returns>
        public BankCustomerSignResponse QueryBankCustomerSign(BankCustomerSignRequest request)
        {
            // Forwards to QueryBankCustomerSign under its own key, so it does not queue behind
            // QueryBankCustodianInfo.
            BankCustomerSignResponse response = this.CallMethod<BankCustomerSignRequest, BankCustomerSignResponse>(ServiceMethod.QueryBankCustomerSign, r => _client.QueryBankCustomerSign(r), request);
            return response;
        }

        /// <summary>
        /// 申请资金服务密钥请求
        /// </summary>
        /// <param name="request">申请资金服务密钥请求</param>
        /// <returns>申请资金服务密钥</returns>
        public ApplySecretKeyResponse ApplySecretKeyReq(ApplySecretKeyRequest request)
        {
            // Keyed ApplySecretKeyReq while the client operation is ApplySecretKey. The key name
            // follows the proxy method.
            ApplySecretKeyResponse response = this.CallMethod<ApplySecretKeyRequest, ApplySecretKeyResponse>(ServiceMethod.ApplySecretKeyReq, r => _client.ApplySecretKey(r), request);
            return response;
        }

        /// <summary>
        ///查询客户银行存管账户
        /// </summary>
        /// <param name="request">查询客户银行存管账户请求</param>
        /// <returns>查询客户银行存管账户</returns>
        public CusBankInfoResponse QueryCusBankInfo(CusBankInfoRequest request)
        {
            // Keyed QueryCusBankInfo. It is independent of QueryBankInfo below, which has its own
            // key.
            CusBankInfoResponse response = this.CallMethod<CusBankInfoRequest, CusBankInfoResponse>(ServiceMethod.QueryCusBankInfo, r => _client.QueryCusBankInfo(r), request);
            return response;
        }

        /// <summary>
        /// 查询当前账户的所有银行账户
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <returns>查询结果</returns>
        public BankInfoResponse QueryBankInfo(BankInfoRequest request)
        {
            // Forwards to QueryBankInfo under the QueryBankInfo key. A BankInfoResponse comes
            // back, or null on any failure.
            BankInfoResponse response = this.CallMethod<BankInfoRequest, BankInfoResponse>(ServiceMethod.QueryBankInfo, r => _client.QueryBankInfo(r), request);
            return response;
        }

        /// <summary>
        /// 得到银行列表
        /// </summary>
        /// <returns>银行列表</returns>
        public List<Dranovan.BusinessManager.DataContract.Entity.Bank> GetBanks()
        {
            // Calls the client directly instead of using CallMethod. There is no key wait and no
            // AsyncDictionary entry, the operation's own return value is used, and exceptions
            // reach the caller instead of becoming null. ToList copies the returned items into a
            // new list.
            return _client.GetBanks().ToList();
        }

        /// <summary>
        /// 得到支行列表
        /// </summary>
        /// <param name="request">查询支行列表请求</param>
        /// <returns>支行列表</returns>
        public List<Dranovan.BusinessManager.DataContract.Entity.BranchBank> GetBranchBanks(BranchBankRequest request)
        {

            // Same direct path as GetBanks. The request goes straight to the client, exceptions
            // propagate, and the result is copied with ToList.
            return _client.GetBranchBanks(request).ToList();
        }

        /// <summary>
        /// 获取货物
        /// </summary>
        /// <param name="request">查询请求</param>
        /// <returns>品种列表</returns>
        public List<Dranovan.BusinessManager.DataContract.Entity.Goods> GetGoods(GoodsRequest request)
        {
            return new List<Dranovan.BusinessManager.DataContract.Entity.Goods>();

        }

        /// <summary>
        ///查询可用的银行存管参数配置
        /// </summary>
        /// <param name="request">查询可用的银行存管参数配置请求</param>
        /// <returns>查询可用的银行存管参数配置</returns>
        public BankParamConfigResponse EndQueryBankParamConfig(BankParamConfigRequest request)
        {
            // Forwards to the client's QueryBankParamConfig under the EndQueryBankParamConfig key.
            BankParamConfigResponse response = this.CallMethod<BankParamConfigRequest, BankParamConfigResponse>(ServiceMethod.EndQueryBankParamConfig, r => _client.QueryBankParamConfig(r), request);
            return response;
        }

        /// <summary>
        ///查询省份信息
        /// </summary>
        /// <param name="request">查询省份请求</param>
        /// <returns>查询省份</returns>
        public QueryProvinceInfoResponse GetProvinces(QueryProvinceInfoRequest request)
        {
            // Keyed GetProvinces and calling QueryProvinceInfo. QueryProvinceInfo below uses the
            // same key and operation.
            QueryProvinceInfoResponse response = this.CallMethod<QueryProvinceInfoRequest, QueryProvinceInfoResponse>(ServiceMethod.GetProvinces, r => _client.QueryProvinceInfo(r), request);
            return response;
        }

        /// <summary>
        ///查询城市信息
        /// </summary>
        /// <param name="request">查询城市请求</param>
        /// <returns>查询城市</returns>
        public QueryCityInfoResponse GetCitys(QueryCityInfoRequest request)
        {
            // Keyed GetCitys and calling QueryCityInfo. QueryCityInfo below uses the same key and
            // operation.
            QueryCityInfoResponse response = this.CallMethod<QueryCityInfoRequest, QueryCityInfoResponse>(ServiceMethod.GetCitys, r => _client.QueryCityInfo(r), request);
            return response;
        }

        /// <summary>
        ///	查询省份信息
        /// </summary>
        /// <param name="request">查询省份请求</param>
        /// <returns>查询省份</returns>
        public QueryProvinceInfoResponse QueryProvinceInfo(QueryProvinceInfoRequest request)
        {
            // Identical to GetProvinces. Because both use the GetProvinces key, a call to either
            // method waits while a call to the other is pending.
            QueryProvinceInfoResponse response = this.CallMethod<QueryProvinceInfoRequest, QueryProvinceInfoResponse>(ServiceMethod.GetProvinces, r => _client.QueryProvinceInfo(r), request);
            return response;
        }

        /// <summary>
        ///	查询城市信息
        /// </summary>
        /// <param name="request">查询城市请求</param>
        /// <returns>查询城市</returns>
        public QueryCityInfoResponse QueryCityInfo(QueryCityInfoRequest request)
        {
            // Identical to GetCitys and sharing the GetCitys key, so the two serialize with each
            // other in CallMethod.
            QueryCityInfoResponse response = this.CallMethod<QueryCityInfoRequest, QueryCityInfoResponse>(ServiceMethod.GetCitys, r => _client.QueryCityInfo(r), request);
            return response;
        }

        /// <summary>
        /// 查询入金银行
        /// </summary>
        /// <param name="request">查询人间银行请求</param>
        /// <returns>查询入金银行</returns>
        public BankInOutResponse QueryBankOutInBank(BankInOutRequest request)
        {
            // Keyed QueryBankOutInBank and calling QueryBankInOutBank with the same
            // BankInOutRequest type that QueryBankOutIn takes.
            BankInOutResponse response = this.CallMethod<BankInOutRequest, BankInOutResponse>(ServiceMethod.QueryBankOutInBank, r => _client.QueryBankInOutBank(r), request);
            return response;
        }

        /// <summary>
        ///查询客户签约市场分支机构信息
        /// </summary>
        /// <param name="request">查询银行存管分行信息</param>
        /// <returns>银行存管分行信息</returns>
        public QueryBankCustomerSignBranchesResponse QueryBankCustomerSignBranches(QueryBankCustomerSignBranchesRequest request)
        {
            // Forwards to QueryBankCustomerSignBranches under the key of the same name.
            QueryBankCustomerSignBranchesResponse response = this.CallMethod<QueryBankCustomerSignBranchesRequest, QueryBankCustomerSignBranchesResponse>(ServiceMethod.QueryBankCustomerSignBranches, r => _client.QueryBankCustomerSignBranches(r), request);
            return response;
        }

        /// <summary>
        ///查询交易所
        /// </summary>
        /// <param name="request">查询交易所请求</param>
        /// <returns>查询交易所</returns>
        public ExchangeResponse GetExchanges(ExchangesRequest request)
        {
            // Keyed GetExchanges while the client operation is QueryExchParameter. The reply must
            // be an ExchangeResponse.
            ExchangeResponse response = this.CallMethod<ExchangesRequest, ExchangeResponse>(ServiceMethod.GetExchanges, r => _client.QueryExchParameter(r), request);
            return response;
        }



        /// <summary>
        ///	 查询市场
        /// </summary>
        /// <param name="request">查询市场请求</param>
        /// <returns>查询市场返回码</returns>
        public MarketResponse GetMarkets(MarketRequest request)
        {
            // Keyed GetMarkets_s. The GetMarkets overload taking QueryAccountMarketRequest uses
            // the GetMarkets key instead, so the two overloads never block each other.
            MarketResponse response = CallMethod<MarketRequest, MarketResponse>(ServiceMethod.GetMarkets_s, r => _client.QueryMarke(r), request);
            return response;
        }

        /// <summary>
        ///查询账户持有市场的货物信息
        /// </summary>
        /// <param name="request">查询账户市场货物请求</param>
        /// <returns>查询账户市场货物</returns>
        public GoodsResponse GetAccountMarketGoods(QueryAccountMarketGoodsRequest request)
        {
            // Keyed getAccountMarketGoods. GetAccountGoods below calls this first.
            GoodsResponse response = CallMethod<QueryAccountMarketGoodsRequest, GoodsResponse>(ServiceMethod.getAccountMarketGoods, r => _client.QueryAccountMarketGoods(r), request);
            return response;
        }

        /// <summary>
        ///查询账户挂单的货物信息
        /// </summary>
        /// <param name="request">查询账户竞价品种请求</param>
        /// <returns>查询账户竞价品种</returns>
        public GoodsResponse QueryAccountBidGoods(QueryAccountBidGoodsRequest request)
        {
            // Keyed QueryAccountBidGoods. GetAccountGoods calls this second, after the
            // market-goods call has returned.
            GoodsResponse response = CallMethod<QueryAccountBidGoodsRequest, GoodsResponse>(ServiceMethod.QueryAccountBidGoods, r => _client.QueryAccountBidGoods(r), request);
            return response;
        }

        /// <summary>
        ///查询账户已经持有的市场里的货物信息
        /// </summary>
        /// <param name="accountCode">账户</param>
        /// <returns>查询账户市场货物</returns>
        public GoodsResponse GetAccountGoods(string accountCode)
        {
            // Makes two blocking calls in sequence, market goods then bid goods, each under its
            // own key, so the total time can reach two response waits plus any key waits. The
            // goods are concatenated in that order without removing duplicates. A null response
            // from either call adds nothing.
            List<Dranovan.BusinessManager.DataContract.Entity.Goods> goods = new List<Dranovan.BusinessManager.DataContract.Entity.Goods>();
            var response1 = GetAccountMarketGoods(new QueryAccountMarketGoodsRequest() {TradeCode = accountCode});
            var response2 = QueryAccountBidGoods(new QueryAccountBidGoodsRequest() { TradeCode = accountCode });
            if (response1 != null && response1.Goods.Any())
            {
                goods.AddRange(response1.Goods);
            }
            if (response2 != null && response2.Goods.Any())
            {
                goods.AddRange(response2.Goods);
            }
            // Goods is always a fresh array. When both calls return null or empty lists, it is a
            // zero-length array rather than null.
            GoodsResponse response = new GoodsResponse() { Goods = goods.ToArray() };
            return response;
        }

        /// <summary>
        ///查询账户的市场信息
        /// </summary>
        /// <param name="request">查询账户市场请求</param>
        /// <returns>查询账户市场</returns>
        public QueryAccountMarketResponse GetMarkets(QueryAccountMarketRequest request)
        {
            // Keyed GetMarkets, unlike the MarketRequest overload above. It forwards to
            // QueryAccountMarket.
            QueryAccountMarketResponse response = CallMethod<QueryAccountMarketRequest, QueryAccountMarketResponse>(ServiceMethod.GetMarkets, r => _client.QueryAccountMarket(r), request);
            return response;
        }

        /// <summary>
        ///	查询指定会员的交易账户和清算账户信息
        /// </summary>
        /// <param name="request">查询指定交易账户清算账户请求</param>
        /// <returns>查询指定交易账户清算账户</returns>
        public QueryTaAndReckonParameterResponse GetExchchangeParamer(QueryTaAndReckonParameterRequest request)
        {
            // Keyed GetExchchangeParamer and calling QueryTaAndReckonParameter. Spellings are as
            // the key and contract define them.
            QueryTaAndReckonParameterResponse response = CallMethod<QueryTaAndReckonParameterRequest, QueryTaAndReckonParameterResponse>(ServiceMethod.GetExchchangeParamer
                , r => _client.QueryTaAndReckonParameter(r), request);
            return response;
        }

        /// <summary>
        ///查询客户清算账户最近交易日的盯市价格
        /// </summary>
        /// <param name="request">查询清算账户最近交易日盯市价格请求</param>
        /// <returns>查询清算账户最近交易日盯市价格</returns>
        public QueryLastReckonPriceResponse GetLastReckonPrice(QueryLastReckonPriceRequest request)
        {
            // Forwards to QueryLastReckonPrice under the GetLastReckonPrice key.
            QueryLastReckonPriceResponse response = this.CallMethod<QueryLastReckonPriceRequest, QueryLastReckonPriceResponse>(ServiceMethod.GetLastReckonPrice, r => _client.QueryLastReckonPrice(r), request);

            return response;
        }

        /// <summary>
        ///	查询竞价参数规则
        /// </summary>
        /// <param name="request">查询竞价参数规则请求</param>
        /// <returns>查询竞价参数规则</returns>
        public QueryBidParameterRuleResponse QueryBidParameterRule(QueryBidParameterRuleRequest request)
        {
            // Keyed QueryBidParameterRule. Bid rules and the market rules below use different
            // keys.
            QueryBidParameterRuleResponse response = this.CallMethod<QueryBidParameterRuleRequest, QueryBidParameterRuleResponse>(ServiceMethod.QueryBidParameterRule, r => _client.QueryBidParameterRule(r), request);

            return response;
        }

        /// <summary>
        /// 查询市场参数规则
        /// </summary>
        /// <param name="request">查询市场规则请求</param>
        /// <returns>查询市场参数规则</returns>
        public QueryMarketParameterRuleResponse QueryMarketParameterRule(QueryMarketParameterRuleRequest request)
        {
            // Forwards to QueryMarketParameterRule. The response must be a
            // QueryMarketParameterRuleResponse.
            QueryMarketParameterRuleResponse response = this.CallMethod<QueryMarketParameterRuleRequest, QueryMarketParameterRuleResponse>(ServiceMethod.QueryMarketParameterRule, r => _client.QueryMarketParameterRule(r), request);

            return response;
        }

        /// <summary>
        ///	委托下单
        /// </summary>
        /// <param name="request">委托下单请求</param>
        /// <returns>委托下单</returns>
        public EntrustOrderResponse EntrustOrder(EntrustOrderRequest request)
        {
            // EntrustOrder is the one key for which CallMethod posts the OpenProgress message
            // before waiting. Orders are serialized: a second order sent while one is pending
            // polls for up to about 100 seconds, then returns null without being sent.
            EntrustOrderResponse response = this.CallMethod<EntrustOrderRequest, EntrustOrderResponse>(ServiceMethod.EntrustOrder, r => _client.EntrustOrder(r), request);
            return response;
        }

        /// <summary>
        ///查询客户账户平仓明细
        /// </summary>
        /// <param name="request">查询客户账户平仓明细数据请求</param>
        /// <returns>查询客户账户平仓明细数据</returns>
        public CloseDetailResponse GetCloseDetails(CloseDetailRequest request)
        {
            // Keyed GetCloseDetails and calling QueryCloseDetail.
            CloseDetailResponse response = this.CallMethod<CloseDetailRequest, CloseDetailResponse>(ServiceMethod.GetCloseDetails, r => _client.QueryCloseDetail(r), request);
            return response;
        }

        /// <summary>
        ///查询客户账户持仓明细
        /// </summary>
        /// <param name="request">查询客户账户持仓明细数据请求</param>
        /// <returns>查询客户账户持仓明细数据</returns>
        public HolderDetailResponse GetHolderDetails(HolderDetailRequest request)
        {
            // Keyed GetHolderDetails and calling QueryHolderDetail. It can run alongside the
            // close-detail query.
            HolderDetailResponse response = this.CallMethod<HolderDetailRequest, HolderDetailResponse>(ServiceMethod.GetHolderDetails, r => _client.QueryHolderDetail(r), request);
            return response;
        }

        /// <summary>
        ///	查询客户账户订单明细
        /// </summary>
        /// <param name="request">查询客户账户订单明细请求</param>
        /// <returns>查询客户账户订单明细</returns>
        public OrderDetailResponse GetOrderDetails(OrderDetailRequest request)
        {
            // Forwards to QueryOrderDetail under GetOrderDetails.
            OrderDetailResponse response = this.CallMethod<OrderDetailRequest, OrderDetailResponse>(ServiceMethod.GetOrderDetails, r => _client.QueryOrderDetail(r), request);
            return response;
        }

        /// <summary>
        ///	查询指定客户账户、时间范围的订单状态流水
        /// </summary>
        /// <param name="request">查询客户账户、时间范围订单状态流水请求</param>
        /// <returns>查询客户账户、时间范围订单状态流水</returns>
        public OrderDetailLogResponse GetOrderDetailLog(OrderDetailLogRequest request)
        {
            // Keyed GetOrderDetailLog and calling QueryOrderDetailLog. The time range travels
            // inside the request unchanged.
            OrderDetailLogResponse response = this.CallMethod<OrderDetailLogRequest, OrderDetailLogResponse>(ServiceMethod.GetOrderDetailLog, r => _client.QueryOrderDetailLog(r), request);
            return response;
        }

        /// <summary>
        /// 查询持仓状态流水请求
        /// </summary>
        /// <param name="request">查询持仓状态流水请求</param>
        /// <returns>查询持仓状态流水</returns>
        public QueryGoodsOrderLogResponse GetGoodsOrderDetailLog(QueryGoodsOrderLogRequest request)
        {
            // Keyed GetGoodsOrderDetailLog and calling QueryGoodsOrderLog.
            QueryGoodsOrderLogResponse response = CallMethod<QueryGoodsOrderLogRequest, QueryGoodsOrderLogResponse>(ServiceMethod.GetGoodsOrderDetailLog, r => _client.QueryGoodsOrderLog(r), request);
            return response;
        }


        /// <summary>
        ///	查询客户账户仓位
        /// </summary>
        /// <param name="request">查询客户账户仓位请求</param>
        /// <returns>查询客户账户仓位</returns>
        public TradePositionResponse GetTradePositions(TradePositionRequest request)
        {
            // Forwards to QueryTradePosition under the GetTradePositions key.
            TradePositionResponse response = CallMethod<TradePositionRequest, TradePositionResponse>(ServiceMethod.GetTradePositions, r => _client.QueryTradePosition(r), request);
            return response;
        }

        /// <summary>
        /// 委托撤单请求
        /// </summary>
        /// <param name="request">查询委托撤单请求</param>
        /// <returns>查询委托撤单</returns>
        public RevokeOrderResponse RevokeOrder(RevokeOrderRequest request)
        {
            // Keyed RevokeOrder, separate from EntrustOrder. A cancellation does not wait behind a
            // pending order and does not trigger the progress message.
            RevokeOrderResponse response = this.CallMethod<RevokeOrderRequest, RevokeOrderResponse>(ServiceMethod.RevokeOrder, r => _client.RevokeOrder(r), request);

            return response;
        }

        /// <summary>
        ///	空中交物清单查询
        /// </summary>
        /// <param name="request">空中交物清单查询请求</param>
        public PtSubIncResponse QueryPtSubInc(PtSubIncRequest request)
        {
            // Forwards to QueryPtSubInc. The reply must be a PtSubIncResponse.
            PtSubIncResponse response = this.CallMethod<PtSubIncRequest, PtSubIncResponse>(ServiceMethod.QueryPtSubInc, r => _client.QueryPtSubInc(r), request);

            return response;
        }

        /// <summary>
        ///	查询投资者报表
        /// </summary>
        /// <param name="request">查询投资者报表请求</param>
        /// <returns>查询投资者报表</returns>
        public InvestorRptResponse QueryInvestorRpt(InvestorRptRequest request)
        {
            // Keyed QueryInvestorRpt. It is independent of QueryInvestorRptInfo below.
            InvestorRptResponse response = this.CallMethod<InvestorRptRequest, InvestorRptResponse>(ServiceMethod.QueryInvestorRpt, r => _client.QueryInvestorRpt(r), request);

            return response;
        }

        /// <summary>
        ///	查询客户为了做统计报表所需要的数据
        /// </summary>
        /// <param name="request">查询客户为了做统计报表所需要的数据请求</param>
        /// <returns>查询客户为了做统计报表所需要的数据</returns>
        public QueryInvestorRptInfoResponse QueryInvestorRptInfo(QueryInvestorRptInfoRequest request)
        {
            // Forwards to QueryInvestorRptInfo under its own key.
            QueryInvestorRptInfoResponse response = this.CallMethod<QueryInvestorRptInfoRequest, QueryInvestorRptInfoResponse>(ServiceMethod.QueryInvestorRptInfo, r => _client.QueryInvestorRptInfo(r), request);

            return response;
        }

        /// <summary>
        ///	查询融资资金流向统计报表
        /// </summary>
        /// <param name="request">融资资金流向统计报表</param>
        /// <returns>融资资金流向统计报表数据</returns>
        public QueryFinancingMoneyFlowRptResponse QueryFinancingMoneyFlowRpt(QueryFinancingMoneyFlowRptRequest request)
        {
            // Keyed QueryFinancingMoneyFlowRpt and returning its response type or null.
            QueryFinancingMoneyFlowRptResponse response = CallMethod<QueryFinancingMoneyFlowRptRequest, QueryFinancingMoneyFlowRptResponse>(ServiceMethod.QueryFinancingMoneyFlowRpt, r => _client.QueryFinancingMoneyFlowRpt(r), request);

            return response;
        }

        /// <summary>
        /// 查询融资报表
        /// </summary>
        /// <param name="request">融资报表请求</param>
        /// <returns>融资报表</returns>
        public QueryFinancingRptResponse QueryFinancingRpt(QueryFinancingRptRequest request)
        {
            // Forwards to QueryFinancingRpt. It does not share a key with the money-flow report
            // above.
            QueryFinancingRptResponse response = this.CallMethod<QueryFinancingRptRequest, QueryFinancingRptResponse>(ServiceMethod.QueryFinancingRpt, r => _client.QueryFinancingRpt(r), request);

            return response;
        }


        /// <summary>
        ///	添加预警
        /// </summary>
        public WarningResponse AddWarning(Dranovan.BusinessManager.DataContract.Entity.Warning warning)
        {
            return null;
        }

        /// <summary>
        ///	删除预警
        /// </summary>
        public WarningResponse DeleteWarning(int warningId)
        {
            return null;
        }

        /// <summary>
        ///	修改预警
        /// </summary>
        public WarningResponse UpdateWarning(Dranovan.BusinessManager.DataContract.Entity.Warning warning)
        {
            return null;
        }

        /// <summary>
        ///	启动或者暂停预警
        /// </summary>
        public WarningResponse StartOrPauseWarning(int warningId)
        {
            return null;
        }

        /// <summary>
        ///	得到预警列表返回参数
        /// </summary>
        public List<Dranovan.BusinessManager.DataContract.Entity.Warning> GetWarnings(string tradeCode)
        {

            return new List<Dranovan.BusinessManager.DataContract.Entity.Warning>();
        }

        /// <summary>
        ///查询预警列表
        /// </summary>
        /// <param name="request">查询预警列表</param>
        /// <returns>查询预警列表</returns>
        public ClientBMResponse QueryClientBM(ClientBMRequest request)
        {
            // Forwards to QueryClientBM under the QueryClientBM key.
            ClientBMResponse response = this.CallMethod<ClientBMRequest, ClientBMResponse>(ServiceMethod.QueryClientBM, r => _client.QueryClientBM(r), request);
            return response;
        }

        /// <summary>
        ///	修改公告邮件通知状态
        /// </summary>
        /// <param name="request">修改公告邮件通知状态</param>
        /// <returns>修改公告邮件通知状态</returns>
        public ModifyBulletinNotifyStatusResponse ModifyBulletinNotifyStatus(ModifyBulletinNotifyStatusRequest request)
        {
            // Keyed ModifyBulletinNotifyStatus. The request is passed through as given.
            ModifyBulletinNotifyStatusResponse response = this.CallMethod<ModifyBulletinNotifyStatusRequest, ModifyBulletinNotifyStatusResponse>(ServiceMethod.ModifyBulletinNotifyStatus, r => _client.ModifyBulletinNotifyStatus(r), request);
            return response;
        }

        /// <summary>
        /// 查询客户账户浮动盈亏请求
        /// </summary>
        /// <param name="request">查询账户资金</param>
        /// <returns>查询账户资金</returns>
        public TaOrderFloatPLResponse GetTaOraderFloatPL(TaOraderFloatPLRequest request)
        {
            // Keyed GetTaOraderFloatPL and calling QueryTaOraderFloatPL. The expected type is
            // TaOrderFloatPLResponse.
            TaOrderFloatPLResponse response = this.CallMethod<TaOraderFloatPLRequest, TaOrderFloatPLResponse>(ServiceMethod.GetTaOraderFloatPL, r => _client.QueryTaOraderFloatPL(r), request);
            return response;
        }

        /// <summary>
        /// 查询特别会员视图
        /// </summary>
        /// <param name="request">查询特别会员</param>
        /// <returns>查询特别会员</returns>
        public SpecMemResponse GetSpecMemCollection(SpecMemRequest request)
        {
            // Keyed GetSpecMemCollection while the client operation is QuerySpecMem.
            SpecMemResponse response = this.CallMethod<SpecMemRequest, SpecMemResponse>(ServiceMethod.GetSpecMemCollection,
                r => _client.QuerySpecMem(r),request);
            return response;

        }

        /// <summary>
        /// 新增用户收货地址请求
        /// </summary>
        /// <param name="request">新增用户收货地址请求</param>
        /// <returns>新增用户收货地址返回</returns>
        public AddDeliveryAddrResponse AddDeliveryAddr(AddDeliveryAddrRequest request)
        {
            // Forwards to AddDeliveryAddr. The add, modify, delete and query address calls each
            // have their own key, so nothing here orders them relative to each other.
            AddDeliveryAddrResponse response = this.CallMethod<AddDeliveryAddrRequest, AddDeliveryAddrResponse>(ServiceMethod.AddDeliveryAddr, r => _client.AddDeliveryAddr(r), request);

            return response;
        }

        /// <summary>
        /// 修改用户收货地址请求
        /// </summary>
        /// <param name="request">修改用户收货地址请求</param>
        /// <returns>修改用户收货地址返回</returns>
        public ModifyDeliveryAddrResponse ModifyDeliveryAddr(ModifyDeliveryAddrRequest request)
        {
            // Keyed ModifyDeliveryAddr. A null return does not show whether the change was
            // applied.
            ModifyDeliveryAddrResponse response = this.CallMethod<ModifyDeliveryAddrRequest, ModifyDeliveryAddrResponse>(ServiceMethod.ModifyDeliveryAddr, r => _client.ModifyDeliveryAddr(r), request);

            return response;
        }

        /// <summary>
        ///删除用户收货地址请求
        /// </summary>
        /// <param name="request">删除用户收货地址请求</param>
        /// <returns>删除用户收货地址返回</returns>
        public DeleteDeliveryAddrResponse DeleteDeliveryAddr(DeleteDeliveryAddrRequest request)
        {
            // Forwards to DeleteDeliveryAddr under its own key.
            DeleteDeliveryAddrResponse response = this.CallMethod<DeleteDeliveryAddrRequest, DeleteDeliveryAddrResponse>(ServiceMethod.DeleteDeliveryAddr, r => _client.DeleteDeliveryAddr(r), request);

            return response;
        }

        /// <summary>
        ///查询用户收货地址请求
        /// </summary>
        /// <param name="request">查询用户收货地址请求</param>
        /// <returns>查询用户收货地址返回</returns>
        public QueryDeliveryAddrResponse QueryDeliveryAddr(QueryDeliveryAddrRequest request)
        {
            // Keyed QueryDeliveryAddr. A lookup issued right after an add or modify does not wait
            // for that call's key.
            QueryDeliveryAddrResponse response = this.CallMethod<QueryDeliveryAddrRequest, QueryDeliveryAddrResponse>(ServiceMethod.QueryDeliveryAddr, r => _client.QueryDeliveryAddr(r), request);

            return response;
        }

        /// <summary>
        /// 客户提货申请
        /// </summary>
        /// <param name="audit">客户提货申请</param>
        /// <returns>用户提货返回</returns>
        public DeliveryAuditResponse DeliveryTakeGoods(DeliveryAudit audit)
        {
            // Passes the DeliveryAudit entity itself, not a request wrapper, so TParam is
            // DeliveryAudit. Both the key and the client operation are DeliveryAudit.
            DeliveryAuditResponse response = this.CallMethod<DeliveryAudit, DeliveryAuditResponse>(ServiceMethod.DeliveryAudit, r => _client.DeliveryAudit(r), audit);

            return response;
        }

        /// <summary>
        ///查询实惠明细请求
        /// </summary>
        /// <param name="request">实惠明细请求</param>
        /// <returns>实惠明细返回</returns>
        public QueryDeliveryDetailResponse QueryDeliveryDetail(QueryDeliveryDetailRequest request)
        {
            // Forwards to QueryDeliveryDetail under the key of the same name.
            QueryDeliveryDetailResponse response = this.CallMethod<QueryDeliveryDetailRequest, QueryDeliveryDetailResponse>(ServiceMethod.QueryDeliveryDetail, r => _client.QueryDeliveryDetail(r), request);
            return response;
        }

        /// <summary>
        ///查询提货申请请求
        /// </summary>
        /// <param name="request">查询提货申请请求</param>
        /// <returns>查询提货申请返回</returns>
        public QueryDeliveryApplyResponse QueryDeliveryApply(QueryDeliveryApplyRequest request)
        {
            // Keyed QueryDeliveryApply and returning a QueryDeliveryApplyResponse or null.
            QueryDeliveryApplyResponse response = this.CallMethod<QueryDeliveryApplyRequest, QueryDeliveryApplyResponse>(ServiceMethod.QueryDeliveryApply, r => _client.QueryDeliveryApply(r), request);

            return response;
        }

        /// <summary>
        /// 验证用户授权
        /// </summary>
        /// <param name="token">Token</param>
        /// <returns>验证用户授权结果</returns>
        public bool Authentication(string token)
        {
            // Direct client call like GetBanks. There is no key wait, the boolean comes straight
            // from the service, and exceptions propagate to the caller.
            return _client.Authentication(token);
        }

        /// <summary>
        ///新增补单人信息请求
        /// </summary>
        /// <param name="request">新增补单人信息请求</param>
        /// <returns>新增补单人信息返回</returns>
        public AddReceiptorInfoResponse AddReceiptor(AddReceiptorInfoRequest request)
        {
            // Keyed AddReceiptor while the client operation is AddReceiptorInfo.
            AddReceiptorInfoResponse response = this.CallMethod<AddReceiptorInfoRequest, AddReceiptorInfoResponse>(ServiceMethod.AddReceiptor, r => _client.AddReceiptorInfo(r), request);

            return response;
        }

        /// <summary>
        /// 修改补单信息请求
        /// </summary>
        /// <param name="request">修改补单信息请求</param>
        /// <returns>修改补单信息返回</returns>
        public ModifyReceiptorInfoResponse ModifyReceiptorInfo(ModifyReceiptorInfoRequest request)
        {
            // Forwards to ModifyReceiptorInfo under its own key.
            ModifyReceiptorInfoResponse response = this.CallMethod<ModifyReceiptorInfoRequest, ModifyReceiptorInfoResponse>(ServiceMethod.ModifyReceiptorInfo, r => _client.ModifyReceiptorInfo(r), request);

            return response;
        }

        /// <summary>
        /// 删除补单人信息请求
        /// </summary>
        /// <param name="request">删除补单人信息请求</param>
        /// <returns>删除补单人信息返回</returns>
        public DeleteReceiptorInfoResponse DeleteReceiptor(DeleteReceiptorInfoRequest request)
        {
            // Keyed DeleteReceiptor and calling DeleteReceiptorInfo.
            DeleteReceiptorInfoResponse response = this.CallMethod<DeleteReceiptorInfoRequest, DeleteReceiptorInfoResponse>(ServiceMethod.DeleteReceiptor, r => _client.DeleteReceiptorInfo(r), request);

            return response;
        }

        /// <summary>
        /// 查询补单人信息请求
        /// </summary>
        /// <param name="request">查询补单人信息请求</param>
        /// <returns>查询补单人信息返回</returns>
        public QueryReceiptorInfoResponse QueryReceiptorAddrss(QueryReceiptorInfoRequest request)
        {
            // Keyed QueryReceiptorAddrss and calling QueryReceiptorInfo. The key keeps the
            // method's spelling.
            QueryReceiptorInfoResponse response = this.CallMethod<QueryReceiptorInfoRequest, QueryReceiptorInfoResponse>(ServiceMethod.QueryReceiptorAddrss, r => _client.QueryReceiptorInfo(r), request);

            return response;
        }

        /// <summary>
        ///查询入库申报请求
        /// </summary>
        /// <param name="request">查询入库申报请求</param>
        /// <returns>查询入库申报返回</returns>
        public QueryDeclareStorageResponse QueryDeclareStorage(QueryDeclareStorageRequest request)
        {
            // Forwards to QueryDeclareStorage. The reply must be a QueryDeclareStorageResponse.
            QueryDeclareStorageResponse response = this.CallMethod<QueryDeclareStorageRequest, QueryDeclareStorageResponse>(ServiceMethod.QueryDeclareStorage, r => _client.QueryDeclareStorage(r), request);

            return response;
        }

        /// <summary>
        /// 客户提货申请（提取货物单记录库存）
        /// </summary>
        /// <param name="request">客户提货申请</param>
        /// <returns>客户提货申请</returns>
        public StorageTakeOrderResponse PickingGoodsApply(StorageTakeOrderRequest request)
        {
            // Keyed PickingGoodsApply while the client operation is StorageTakeOrder.
            StorageTakeOrderResponse response = this.CallMethod<StorageTakeOrderRequest, StorageTakeOrderResponse>(ServiceMethod.PickingGoodsApply, r => _client.StorageTakeOrder(r), request);

            return response;
        }

        /// <summary>
        /// 仓单信息请求
        /// </summary>
        /// <param name="request">仓单信息请求</param>
        /// <returns>仓单信息</returns>
        public QueryGoodsBillResponse QueryGoodsBill(QueryGoodsBillRequest request)
        {
            // Forwards to QueryGoodsBill. QueryGoodsBillCount and QueryGoodsBillRegister use other
            // keys.
            QueryGoodsBillResponse response = this.CallMethod<QueryGoodsBillRequest, QueryGoodsBillResponse>(ServiceMethod.QueryGoodsBill, r => _client.QueryGoodsBill(r), request);

            return response;
        }

        /// <summary>
        /// 开始转让货物单请求
        /// </summary>
        /// <param name="request">开始转让货物单请求</param>
        /// <returns>开始转让货物单返回</returns>
        public StorageAttornResponse BeginStorageAttorn(StorageAttornRequest request)
        {
            // Keyed BeginStorageAttorn and calling StorageAttorn.
            StorageAttornResponse response = this.CallMethod<StorageAttornRequest, StorageAttornResponse>(ServiceMethod.BeginStorageAttorn, r => _client.StorageAttorn(r), request);
            return response;
        }

        /// <summary>
        ///查询交收仓库信息
        /// </summary>
        /// <param name="request">交收仓库信息</param>
        /// <returns>交收仓库信息返回</returns>
        public QueryWarehouseParameterResponse QueryWarehouseParameters(QueryWarehouseParameterRequest request)
        {
            // Keyed QueryWarehouseParameters and calling QueryWarehouseParameter.
            QueryWarehouseParameterResponse response = this.CallMethod<QueryWarehouseParameterRequest, QueryWarehouseParameterResponse>(ServiceMethod.QueryWarehouseParameters, r => _client.QueryWarehouseParameter(r), request);

            return response;
        }

        /// <summary>
        /// 查询提货明细请求
        /// </summary>
        /// <param name="request">查询提货明细请求</param>
        /// <returns>查询提货明细返回</returns>
        public QueryTakeDeliveryResponse QueryPickingGoods(QueryTakeDeliveryRequest request)
        {
            // Keyed QueryPickingGoods and calling QueryTakeDelivery.
            QueryTakeDeliveryResponse response = this.CallMethod<QueryTakeDeliveryRequest, QueryTakeDeliveryResponse>(ServiceMethod.QueryPickingGoods, r => _client.QueryTakeDelivery(r), request);

            return response;
        }

        /// <summary>
        /// 查询货物转让单请求
        /// </summary>
        /// <param name="request">查询货物转让单请求</param>
        /// <returns>查询货物转让单返回</returns>
        public QueryStorageAttornResponse QueryStorageAttorn(QueryStorageAttornRequest request)
        {
            // Forwards to QueryStorageAttorn under its own key.
            QueryStorageAttornResponse response = this.CallMethod<QueryStorageAttornRequest, QueryStorageAttornResponse>(ServiceMethod.QueryStorageAttorn, r => _client.QueryStorageAttorn(r), request);

            return response;
        }

        /// <summary>
        ///同意货物转让单请求
        /// </summary>
        /// <param name="request">同意货物转让单请求</param>
        /// <returns>同意货物转让单返回</returns>
        public StorageAttornPermitResponse StorageAttornPermit(StorageAttornPermitRequest request)
        {
            // Keyed StorageAttornPermit. The batch variant ArrayStorageAttornPermit has a separate
            // key.
            StorageAttornPermitResponse response = this.CallMethod<StorageAttornPermitRequest, StorageAttornPermitResponse>(ServiceMethod.StorageAttornPermit, r => _client.StorageAttornPermit(r), request);

            return response;
        }

        /// <summary>
        ///查询交货通知请求
        /// </summary>
        /// <param name="request">查询交货通知请求</param>
        /// <returns>查询交货通知返回</returns>
        public QueryDeliveryOrderResponse QueryDeliveryOrder(QueryDeliveryOrderRequest request)
        {
            // Forwards to QueryDeliveryOrder and returns its response type or null.
            QueryDeliveryOrderResponse response = this.CallMethod<QueryDeliveryOrderRequest, QueryDeliveryOrderResponse>(ServiceMethod.QueryDeliveryOrder, r => _client.QueryDeliveryOrder(r), request);

            return response;
        }

        /// <summary>
        /// 查询竞价收货统计请求
        /// </summary>
        /// <param name="request">查询竞价收货统计请求</param>
        /// <returns>查询竞价收货统计返回</returns>
        public QueryBidReceiptStatsResponse QueryBidReceiptStats(QueryBidReceiptStatsRequest request)
        {
            // Keyed QueryBidReceiptStats.
            QueryBidReceiptStatsResponse response = this.CallMethod<QueryBidReceiptStatsRequest, QueryBidReceiptStatsResponse>(ServiceMethod.QueryBidReceiptStats, r => _client.QueryBidReceiptStats(r), request);

            return response;
        }

        /// <summary>
        ///开始入库指令请求
        /// </summary>
        /// <param name="request">开始入库指令请求</param>
        /// <returns>开始入库指令返回</returns>
        public StorageEntryOrderResponse BeginStorageEntryOrder(StorageEntryOrderRequest request)
        {
            // Keyed BeginStorageEntryOrder and calling StorageEntryOrder.
            StorageEntryOrderResponse response = this.CallMethod<StorageEntryOrderRequest, StorageEntryOrderResponse>(ServiceMethod.BeginStorageEntryOrder, r => _client.StorageEntryOrder(r), request);

            return response;
        }

        /// <summary>
        /// 批量转让提货请求
        /// </summary>
        /// <param name="request">批量转让提货请求</param>
        /// <returns>批量请求转让提货返回</returns>
        public ArrayStorageAttornPermitResponse ArrayStorageAttornPermit(ArrayStorageAttornPermitRequest request)
        {
            // Sends the whole batch as one request under the ArrayStorageAttornPermit key. A null
            // result gives no per-item outcome.
            ArrayStorageAttornPermitResponse response = this.CallMethod<ArrayStorageAttornPermitRequest, ArrayStorageAttornPermitResponse>(ServiceMethod.ArrayStorageAttornPermit, r => _client.ArrayStorageAttornPermit(r), request);

            return response;
        }

        /// <summary>
        ///查询账户信息请求
        /// </summary>
        /// <param name="request">查询账户信息请求</param>
        /// <returns>查询账户信息返回</returns>
        public QueryAccountInfoResponse QueryAccountInfo(QueryAccountInfoRequest request)
        {
            // Forwards to QueryAccountInfo. It does not share a key with QueryAccount or
            // QueryAccountModuleInfo.
            QueryAccountInfoResponse response = this.CallMethod<QueryAccountInfoRequest, QueryAccountInfoResponse>(ServiceMethod.QueryAccountInfo, r => _client.QueryAccountInfo(r), request);

            return response;
        }

        /// <summary>
        /// 注销仓单请求
        /// </summary>
        /// <param name="request">注销仓单请求</param>
        /// <returns>注销仓单返回</returns>
        public QueryStorageWithdrawResponse QueryStorageWithdraw(QueryStorageWithdrawRequest request)
        {
            // Keyed QueryStorageWithdraw and forwarding to the operation of the same name.
            QueryStorageWithdrawResponse response = this.CallMethod<QueryStorageWithdrawRequest, QueryStorageWithdrawResponse>(ServiceMethod.QueryStorageWithdraw, r => _client.QueryStorageWithdraw(r), request);

            return response;
        }

        /// <summary>
        ///查询客户仓单记录请求
        /// </summary>
        /// <param name="request">查询客户仓单记录请求</param>
        /// <returns>查询客户仓单记录</returns>
        public QueryGoodsBillRegisterResponse QueryGoodsBillRegister(QueryGoodsBillRegisterRequest request)
        {

            // Forwards to QueryGoodsBillRegister under its own key.
            QueryGoodsBillRegisterResponse response = this.CallMethod<QueryGoodsBillRegisterRequest, QueryGoodsBillRegisterResponse>(ServiceMethod.QueryGoodsBillRegister, r => _client.QueryGoodsBillRegister(r), request);

            return response;
        }

        /// <summary>
        /// 查询客户仓单流水
        /// </summary>
        /// <param name="request">查询客户仓单流水请求</param>
        /// <returns>查询客户仓单流水</returns>
        public QueryStorageLogResponse QueryStorageLog(QueryStorageLogRequest request)
        {
            // Keyed QueryStorageLog. The response is cast to QueryStorageLogResponse.
            var response = this.CallMethod<QueryStorageLogRequest, QueryStorageLogResponse>(ServiceMethod.QueryStorageLog, r => _client.QueryStorageLog(r), request);

            return response;
        }

        /// <summary>
        ///查询融资系统货物可用数量请求
        /// </summary>
        /// <param name="request">查询融资系统货物可用数量请求</param>
        /// <returns>查询融资系统货物可用数量返回</returns>
        public QueryFinancingGoodsResponse QueryFinancingGoods(QueryFinancingGoodsRequest request)
        {
            // Forwards to QueryFinancingGoods.
            QueryFinancingGoodsResponse response = this.CallMethod<QueryFinancingGoodsRequest, QueryFinancingGoodsResponse>(ServiceMethod.QueryFinancingGoods, r => _client.QueryFinancingGoods(r), request);

            return response;
        }

        /// <summary>
        /// 查询融资系统货物合同请求
        /// </summary>
        /// <param name="request">查询融资系统货物合同请求</param>
        /// <returns>查询融资系统货物合同返回</returns>
        public QueryFinancingContractResponse QueryFinancingContract(QueryFinancingContractRequest request)
        {
            // Keyed QueryFinancingContract. It is independent of the transfer-showing contract
            // query below.
            QueryFinancingContractResponse response = this.CallMethod<QueryFinancingContractRequest, QueryFinancingContractResponse>(ServiceMethod.QueryFinancingContract, r => _client.QueryFinancingContract(r), request);

            return response;
        }

        /// <summary>
        ///查询账户三大模块信息请求
        /// </summary>
        /// <param name="request">查询账户三大模块信息请求</param>
        /// <returns>查询账户三大模块信息返回</returns>
        public QueryAccountModuleInfoResponse QueryAccountModuleInfo(QueryAccountModuleInfoRequest request)
        {
            // Forwards to QueryAccountModuleInfo under its own key.
            QueryAccountModuleInfoResponse response = this.CallMethod<QueryAccountModuleInfoRequest, QueryAccountModuleInfoResponse>(ServiceMethod.QueryAccountModuleInfo, r => _client.QueryAccountModuleInfo(r), request);

            return response;
        }

        /// <summary>
        /// 查询融资系统待转让货物单合同请求
        /// </summary>
        /// <param name="request">查询融资系统待转让货物单合同请求</param>
        /// <returns>查询融资系统待转让货物单合同返回</returns>
        public QueryFinancingTransferShowingContractResponse QueryFinancingTransferShowingContract(QueryFinancingTransferShowingContractRequest request)
        {
            // Keyed QueryFinancingTransferShowingContract and calling the operation of the same
            // name.
            QueryFinancingTransferShowingContractResponse response = this.CallMethod<QueryFinancingTransferShowingContractRequest, QueryFinancingTransferShowingContractResponse>(ServiceMethod.QueryFinancingTransferShowingContract, r => _client.QueryFinancingTransferShowingContract(r), request);

            return response;
        }

        /// <summary>
        /// 查询格式化数据请求
        /// </summary>
        /// <param name="request">查询格式化数据请求</param>
        /// <returns>查询格式化数据返回</returns>
        public QueryParameterConfigResponse QueryParameterConfig(QueryParameterConfigRequest request)
        {
            // Forwards to QueryParameterConfig. Its response must be a
            // QueryParameterConfigResponse.
            QueryParameterConfigResponse response = this.CallMethod<QueryParameterConfigRequest, QueryParameterConfigResponse>(ServiceMethod.QueryParameterConfig, r => _client.QueryParameterConfig(r), request);
            return response;
        }
        /// <summary>
        /// 查询提货商品内容
        /// </summary>
        /// <param name="request">查询提货商品内容请求</param>
        /// <returns>提货商品内容返回</returns>
        public QueryDeliveryVarietyResponse QueryDeliveryVariety(QueryDeliveryVarietyRequest request)
        {
            // Keyed QueryDeliveryGoodsClass while the method and client operation are
            // QueryDeliveryVariety.
            QueryDeliveryVarietyResponse response = this.CallMethod<QueryDeliveryVarietyRequest, QueryDeliveryVarietyResponse>(ServiceMethod.QueryDeliveryGoodsClass, r => _client.QueryDeliveryVariety(r), request);
            return response;
        }

        /// <summary>
        /// 查询客户交易限制
        /// </summary>
        /// <param name="request">查询客户交易权限请求</param>
        /// <returns>查询客户交易权限返回</returns>
        public QueryDeliveryRightResponse QueryDeliveryRight(QueryDeliveryRightRequest request)
        {
            // Forwards to QueryDeliveryRight under its own key.
            QueryDeliveryRightResponse response = this.CallMethod<QueryDeliveryRightRequest, QueryDeliveryRightResponse>(ServiceMethod.QueryDeliveryRight, r => _client.QueryDeliveryRight(r), request);

            return response;
        }

        /// <summary>
        /// 查询账户的摘牌货物
        /// </summary>
        /// <param name="request">查询账户的摘牌货物请求</param>
        /// <returns>查询账户的摘牌货物</returns>
        public QueryAccountSaleGoodsResponse QueryAccountSaleGoods(QueryAccountSaleGoodsRequest request)
        {
            // Keyed QuerySaleGoods while the client operation is QueryAccountSaleGoods.
            QueryAccountSaleGoodsResponse response = this.CallMethod<QueryAccountSaleGoodsRequest, QueryAccountSaleGoodsResponse>(ServiceMethod.QuerySaleGoods
                , r => _client.QueryAccountSaleGoods(r), request);

            return response;
        }

        /// <summary>
        ///申请摘牌请求
        /// </summary>
        /// <param name="request">申请摘牌请求</param>
        /// <returns>申请摘牌</returns>
        public QuerySaleApplyResponse QuerySaleApply(QuerySaleApplyRequest request)
        {
            // Forwards to QuerySaleApply. The key is separate from QuerySaleGoods, so an
            // application does not wait for a goods query.
            QuerySaleApplyResponse response = this.CallMethod<QuerySaleApplyRequest, QuerySaleApplyResponse>(ServiceMethod.QuerySaleApply, r => _client.QuerySaleApply(r), request);
            return response;
        }

        /// <summary>
        /// 查询摘牌参数规则
        /// </summary>
        /// <param name="request">查询摘牌参数规则请求</param>
        /// <returns>查询摘牌参数规则</returns>
        public QuerySaleParameterRuleResponse QuerySaleParameterRule(QuerySaleParameterRuleRequest request)
        {
            // Keyed QuerySaleParameterRule, alongside the bid and market rule queries, each on its
            // own key.
            QuerySaleParameterRuleResponse response = this.CallMethod<QuerySaleParameterRuleRequest, QuerySaleParameterRuleResponse>(ServiceMethod.QuerySaleParameterRule, r => _client.QuerySaleParameterRule(r), request);
            return response;
        }

        /// <summary>
        ///查询战略投资者信息
        /// </summary>
        /// <param name="request">查询战略投资者信息请求</param>
        /// <returns>查询战略投资者信息</returns>
        public QueryStrategicInvestorInfoResponse QueryStrategicInvestor(QueryStrategicInvestorInfoRequest request)
        {
            // Keyed QueryStrategicInvestor and calling QueryStrategicInvestorInfo.
            QueryStrategicInvestorInfoResponse response = this.CallMethod<QueryStrategicInvestorInfoRequest, QueryStrategicInvestorInfoResponse>(ServiceMethod.QueryStrategicInvestor, r => _client.QueryStrategicInvestorInfo(r), request);
            return response;
        }

        /// <summary>
        ///查询提货费用配置参数请求
        /// </summary>
        /// <param name="request">查询提货费用配置参数请求</param>
        /// <returns>查询提货费用配置参数返回</returns>
        public QueryDeliveryPriceResponse QueryDeliveryPrice(QueryDeliveryPriceRequest request)
        {
            // Forwards to QueryDeliveryPrice under its own key.
            QueryDeliveryPriceResponse response = this.CallMethod<QueryDeliveryPriceRequest, QueryDeliveryPriceResponse>(ServiceMethod.QueryDeliveryPrice, r => _client.QueryDeliveryPrice(r), request);
            return response;
        }

        /// <summary>
        /// 查询提货配货基础数据
        /// </summary>
        /// <param name="request">查询提货配货基础数据请求</param>
        /// <returns>查询提货配货基础数据</returns>
        public QueryDeliveryMatchResponse QueryDeliveryMatch(QueryDeliveryMatchRequest request)
        {
            // Keyed QueryDeliveryMatch.
            QueryDeliveryMatchResponse response = this.CallMethod<QueryDeliveryMatchRequest, QueryDeliveryMatchResponse>(ServiceMethod.QueryDeliveryMatch, r => _client.QueryDeliveryMatch(r), request);
            return response;
        }

        /// <summary>
        /// 查询提货配置参数明细
        /// </summary>
        /// <param name="request">查询提货配置参数明细请求</param>
        /// <returns>查询提货配置参数明细</returns>
        public QueryDeliveryConfigResponse QueryDeliveryConfig(QueryDeliveryConfigRequest request)
        {
            // Forwards to QueryDeliveryConfig and returns its response or null.
            QueryDeliveryConfigResponse response = this.CallMethod<QueryDeliveryConfigRequest, QueryDeliveryConfigResponse>(ServiceMethod.QueryDeliveryConfig, r => _client.QueryDeliveryConfig(r), request);
            return response;
        }

        /// <summary>
        ///查询当前市场货物价格请求
        /// </summary>
        /// <param name="request">查询当前市场货物价格请求</param>
        /// <returns>查询当前市场货物价格</returns>
        public QueryReckonPriceResponse QueryReckonPrice(QueryReckonPriceRequest request)
        {
            // Keyed QueryReckonPrice, separate from GetLastReckonPrice above.
            QueryReckonPriceResponse response = this.CallMethod<QueryReckonPriceRequest, QueryReckonPriceResponse>(ServiceMethod.QueryReckonPrice, r => _client.QueryReckonPrice(r), request);
            return response;
        }

        /// <summary>
        /// 查询对队商品请求
        /// </summary>
        /// <param name="request">查询对队商品请求</param>
        /// <returns>查询对队商品请求返回</returns>
        public GoodsResponse QueryBidGoodsArgues(QueryBidGoodsArguesRequest request)
        {
            // Returns the same GoodsResponse type as the goods queries above, but under its own
            // QueryBidGoodsArgues key.
            GoodsResponse response = this.CallMethod<QueryBidGoodsArguesRequest, GoodsResponse>(ServiceMethod.QueryBidGoodsArgues, r => _client.QueryBidGoodsArgues(r), request);
            return response;
        }

        /// <summary>
        /// 添加服务器管理日志
        /// </summary>
        /// <param name="request">添加服务器管理日志请求</param>
        /// <returns>添加服务器管理日志返回</returns>
        public AddServerManageLogResponse AddServerManageLog(AddServerManageLogRequest request)
        {
            // Sends the log entry through AddServerManageLog. A null return means only that no
            // response of the expected type came back.
            AddServerManageLogResponse response = this.CallMethod<AddServerManageLogRequest, AddServerManageLogResponse>(ServiceMethod.AddServerManageLog, r => _client.AddServerManageLog(r), request);

            return response;
        }

        /// <summary>
        /// 查询系统属性
        /// </summary>
        /// <param name="request">查询系统属性请求</param>
        /// <returns>查询系统属性响应</returns>
        public QuerySystemPropResponse QuerySystemProp(QuerySystemPropRequest request)
        {
            // Forwards to QuerySystemProp under its own key.
            QuerySystemPropResponse response = this.CallMethod<QuerySystemPropRequest, QuerySystemPropResponse>(ServiceMethod.QuerySystemProp, r => _client.QuerySystemProp(r), request);

            return response;
        }

        /// <summary>
        /// 查询系统共通信息
        /// </summary>
        /// <param name="request">查询系统共通信息请求</param>
        /// <returns>查询系统共通信息响应</returns>
        public QueryCommonResponse QueryCommon(QueryCommonRequest request)
        {
            // Keyed QueryCommon and returning a QueryCommonResponse or null.
            QueryCommonResponse response = CallMethod<QueryCommonRequest, QueryCommonResponse>(ServiceMethod.QueryCommon, r => _client.QueryCommon(r), request);
            return response;
        }

        /// <summary>
        /// 查询竞价委托明细
        /// </summary>
        public QueryBidOrderDetailResponse QueryBidOrderDetail(QueryBidOrderDetailRequest request)
        {
            // Forwards to QueryBidOrderDetail. The bid detail queries that follow each have their
            // own key and can run concurrently.
            QueryBidOrderDetailResponse response = CallMethod<QueryBidOrderDetailRequest, QueryBidOrderDetailResponse>(ServiceMethod.QueryBidOrderDetail, r => _client.QueryBidOrderDetail(r), request);
            return response;
        }

        /// <summary>
        /// 查询竞价持仓明细
        /// </summary>
        public QueryBidHolderDetailResponse QueryBidHolderDetail(QueryBidHolderDetailRequest request)
        {
            // Keyed QueryBidHolderDetail, distinct from QueryBidHolderDetailSum.
            QueryBidHolderDetailResponse response = CallMethod<QueryBidHolderDetailRequest, QueryBidHolderDetailResponse>(ServiceMethod.QueryBidHolderDetail, r => _client.QueryBidHolderDetail(r), request);
            return response;
        }

        /// <summary>
        /// 查询竞价平仓明细
        /// </summary>
        public QueryBidCloseDetailResponse QueryBidCloseDetail(QueryBidCloseDetailRequest request)
        {
            // Forwards to QueryBidCloseDetail under its own key.
            QueryBidCloseDetailResponse response = CallMethod<QueryBidCloseDetailRequest, QueryBidCloseDetailResponse>(ServiceMethod.QueryBidCloseDetail, r => _client.QueryBidCloseDetail(r), request);
            return response;
        }

        /// <summary>
        /// 查询竞价委托流水
        /// </summary>
        public QueryBidOrderDetailLogResponse QueryBidOrderDetailLog(QueryBidOrderDetailLogRequest request)
        {
            // Keyed QueryBidOrderDetailLog.
            QueryBidOrderDetailLogResponse response = CallMethod<QueryBidOrderDetailLogRequest, QueryBidOrderDetailLogResponse>(ServiceMethod.QueryBidOrderDetailLog, r => _client.QueryBidOrderDetailLog(r), request);
            return response;
        }

        /// <summary>
        /// 查询竞价持仓汇总
        /// </summary>
        public QueryBidHolderDetailSumResponse QueryBidHolderDetailSum(QueryBidHolderDetailSumRequest request)
        {
            // Forwards to QueryBidHolderDetailSum. Its response type differs from the per-position
            // detail query.
            QueryBidHolderDetailSumResponse response = CallMethod<QueryBidHolderDetailSumRequest, QueryBidHolderDetailSumResponse>(ServiceMethod.QueryBidHolderDetailSum, r => _client.QueryBidHolderDetailSum(r), request);
            return response;
        }

        /// <summary>
        /// 查询仓单数量
        /// </summary>
        public QueryGoodsBillCountResponse QueryGoodsBillCount(QueryGoodsBillCountRequest request)
        {
            // Keyed QueryGoodsBillCount and returning a QueryGoodsBillCountResponse or null.
            QueryGoodsBillCountResponse response = CallMethod<QueryGoodsBillCountRequest, QueryGoodsBillCountResponse>(ServiceMethod.QueryGoodsBillCount, r => _client.QueryGoodsBillCount(r), request);
            return response;
        }

        /// <summary>
        /// 查询银行内部参数配置
        /// </summary>
        public QueryInnerBankParamConfigResponse QueryInnerBankParamConfig(QueryInnerBankParamConfigRequest request)
        {
            // Forwards to QueryInnerBankParamConfig, separate from EndQueryBankParamConfig.
            QueryInnerBankParamConfigResponse response = CallMethod<QueryInnerBankParamConfigRequest, QueryInnerBankParamConfigResponse>(ServiceMethod.QueryInnerBankParamConfig, r => _client.QueryInnerBankParamConfig(r), request);
            return response;
        }

        /// <summary>
        /// 查询市场商品参数
        /// </summary>
        public GoodsResponse QueryMarketGoodsArgues(QueryMarketGoodsArguesRequest request)
        {
            // Keyed QueryMarketGoodsArgues and returning a GoodsResponse, like
            // QueryBidGoodsArgues, but on a different key.
            GoodsResponse response = CallMethod<QueryMarketGoodsArguesRequest, GoodsResponse>(ServiceMethod.QueryMarketGoodsArgues, r => _client.QueryMarketGoodsArgues(r), request);
            return response;
        }
        #endregion

        #endregion

        #region IServiceProxy Members

        /// <summary>
        /// Graceful WCF Close of the shared client, with the same effect as CloseConnect.
        /// Afterwards, client calls made inside CallMethod fail and surface as null, while the
        /// direct calls such as GetBanks throw.
        /// </summary>
        public void DisConnect()
        {
            _client.Close();
        }

        /// <summary>
        /// Uses Abort instead of Close, which tears the channel down immediately without the
        /// closing handshake and without throwing for a faulted channel. With no client there is
        /// nothing to release.
        /// </summary>
        public void Dispose()
        {
            if (_client == null)
            {
                return;
            }
            _client.Abort();
        }

        /// <summary>
        /// Yields an empty string, never null, when the client, its endpoint, the address or the
        /// URI is missing.
        /// </summary>
        public string EndpointAddress
        {
            get
            {
                if (_client == null)
                {
                    return string.Empty;
                }
                if (_client.Endpoint == null || _client.Endpoint.Address == null || _client.Endpoint.Address.Uri == null)
                {
                    return string.Empty;
                }
                return _client.Endpoint.Address.Uri.ToString();
            }
        }

        /// <summary>
        /// A missing client is reported as Closed. Otherwise the client's own WCF state is returned
        /// as is.
        /// </summary>
        public CommunicationState ClientState
        {
            get
            {
                if (_client == null)
                {
                    return CommunicationState.Closed;
                }
                return _client.State;
            }
        }

        /// <summary>
        /// Returns the client's ServiceEndpoint, or null when no client exists.
        /// </summary>
        public ServiceEndpoint Endpoint
        {
            get
            {
                if (_client == null)
                {
                    return null;
                }
                return _client.Endpoint;
            }
        }

        /// <summary>
        /// Probes the server through the client's IsOnline operation and judges reachability only
        /// by whether the call throws. Any exception, including one from a closed or faulted
        /// client, gives false. The call bypasses CallMethod, so it is neither keyed nor queued.
        /// </summary>
        public bool IsOnline()
        {
            try
            {
                _client.IsOnline();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GroupName { get; set; }

        /// <summary>
        /// Also invoked by CallMethod after a FaultException. It performs the same Close as
        /// DisConnect.
        /// </summary>
        public void CloseConnect()
        {
            _client.Close();
        }

        /// <summary>
        /// Host and port of the endpoint URI joined by a colon. For an http URI without an explicit
        /// port, Uri.Port reports 80, so the text ends in :80. Any exception while reading the
        /// chain returns the fixed fallback string below.
        /// </summary>
        public string IPAddress
        {
            get
            {
                try
                {
                    return _client.Endpoint.Address.Uri.Host + ":" + _client.Endpoint.Address.Uri.Port;
                }
                catch
                {
                    return "0.0.0.0:0";
                }
            }
        }

        #endregion
    }

    
}
