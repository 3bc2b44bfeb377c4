/*
 * Wraps a WCF authentication client bound to one address: it opens the client on construction and
 * builds a new one whenever a call finds it not Opened. Service calls go through the AuthClient
 * property, so each call may first abort and rebuild the channel. The read-only properties read
 * the field directly and never trigger a rebuild. Dispose aborts the channel but leaves the field
 * set.
 */
namespace Zalrilia.ClientTerminal.Communication
{
    #region reference
    using System;
    using System.Configuration;
    using System.Net;
    using System.ServiceModel.Channels;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Zalrilia.ClientTerminal.Data.Interfaces;
    using Dranovan.Authentication.Contract;
    using Dranovan.UserManager.DataContract;
    using System.ServiceModel.Dispatcher;
    using Zalrilia.ClientTerminal.CustomException;
    #endregion

    public class AuthenticationServiceProxy : IServiceProxy
    {
        /// <summary>
        /// The current client, shared by every member and replaced each time CreateClientInstance
        /// runs.
        /// </summary>
        TasAuthenticationServiceClient _authClient;
        /// <summary>
        /// Address given at construction, reused for every rebuild and returned unchanged by
        /// IPAddress.
        /// </summary>
        string _uri;

        #region Constructor

        public AuthenticationServiceProxy(string uri)
        {
            _uri = uri;
            // The channel is opened right away, so an exception from Open propagates out of the
            // constructor.
            CreateClientInstance();
        }

        #endregion

        #region methods
        /// <summary>
        /// 创建客户端实例
        /// </summary>
        private void CreateClientInstance()
        {
            // The binding configuration name comes from the AuthConfigurationName app setting and
            // is passed on as read.
            string configName = ConfigurationManager.AppSettings["AuthConfigurationName"];
            _authClient = new TasAuthenticationServiceClient(configName, _uri);
            // The field is assigned before Open, so if Open throws, the field holds an unopened
            // client that AuthClient will abort and replace on the next call.
            _authClient.Open();
        }

        private TasAuthenticationServiceClient AuthClient
        {
            get
            {
                // A null client, or one in Faulted, Closed or any other non-Opened state, is
                // aborted if present and rebuilt.
                if (_authClient == null
                    || _authClient.State != CommunicationState.Opened )
                {
                    if (_authClient != null)
                    {
                        _authClient.Abort();
                    }
                    CreateClientInstance();
                }
                return _authClient;
            }
        }

        /// <summary>
        /// 获取验证代码
        /// </summary>
        /// <returns>验证代码</returns>
        public string GetValidCode()
        {
            try
            {
               return AuthClient.GetIdentifyCode();
            }
            catch (Exception ex)
            {
               // Unlike Authentication, failures here reach the caller unwrapped, not as a
               // ZalriliaException.
               throw ex;
            }
        }


        /// <summary>
        /// 客户端请求服务器验证交易用户
        /// </summary>
        /// <param name="reqeust">用户验证请求实体</param>
        /// <returns>用户验证结果实体</returns>
        public Authentication Authentication(AuthenticationRequest reqeust)
        {
            Authentication result = null;
            try
            {

                 // Calling through AuthClient rather than the field means a channel faulted by an
                 // earlier failure is replaced before this request is sent.
                 result = AuthClient.Authentication(reqeust);
                return result;
                
            }
            catch (Exception ex)
            {
                // Every failure, whether a service fault, a timeout or a channel error, is wrapped
                // with the generic unknown-client code, and the original is kept as the inner
                // exception.
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex); 
            }

        }

        /// <summary>
        /// Abort drops the channel at once without a graceful close. The field is not cleared;
        /// AuthClient rebuilds a client on its next use.
        /// </summary>
        public void Dispose()
        {
            if (_authClient != null)
                _authClient.Abort();
        }

        #endregion


        #region Properties

        public string EndpointAddress
        {
            get
            {
                // Each link is checked in turn, so the result is an empty string rather than null
                // when any part is missing.
                if (_authClient == null || _authClient.Endpoint == null || _authClient.Endpoint.Address == null || _authClient.Endpoint.Address.Uri == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _authClient.Endpoint.Address.Uri.ToString();
                }
            }
        }

        public CommunicationState ClientState
        {
            get 
            {
                // After Dispose the field is still set, so this returns the aborted client's
                // state, which is Closed.
                if (_authClient == null)
                    return CommunicationState.Closed;
                else
                    return _authClient.State; 
            }
        }

        public ServiceEndpoint Endpoint
        {
            get 
            {
                if (_authClient != null)
                    return _authClient.Endpoint;
                else
                    return null;
            }
        }

        public string IPAddress 
        {
            get { return _uri; }
        }

        public bool IsOnline()
        {
            // Reports online without contacting the service.
            return true;
        }

        #endregion


        #region IServiceProxy 成员


        /// <summary>
        /// Set by callers; nothing in this class reads it.
        /// </summary>
        public string GroupName { get; set; }

        #endregion
    }
}
