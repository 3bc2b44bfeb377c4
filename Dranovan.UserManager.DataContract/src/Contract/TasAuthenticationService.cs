/*
 * Declares the WCF contract of the login service and a ClientBase proxy for it. Each proxy method
 * forwards straight to Channel, so faults and communication errors reach the caller just as the
 * channel throws them.
 */
using System.ServiceModel;
using Dranovan.UserManager.DataContract;

namespace Dranovan.Authentication.Contract
{
    /// <summary>
    /// 验证服务: the login service that hands the trading client its token and module links.
    /// </summary>
    [ServiceContract]
    public interface ITasAuthenticationService
    {
        /// <summary>
        /// 获取验证代码
        /// </summary>
        [OperationContract]
        string GetIdentifyCode();

        /// <summary>
        /// 验证交易用户
        /// </summary>
        [OperationContract]
        UserManager.DataContract.Authentication Authentication(AuthenticationRequest request);
    }

    public class TasAuthenticationServiceClient : ClientBase<ITasAuthenticationService>, ITasAuthenticationService
    {
        /// <summary>
        /// The named endpoint configuration supplies the binding and contract, and remoteAddress
        /// overrides its address.
        /// </summary>
        public TasAuthenticationServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public string GetIdentifyCode()
        {
            return Channel.GetIdentifyCode();
        }

        public UserManager.DataContract.Authentication Authentication(AuthenticationRequest request)
        {
            // Nothing is cached, so every call is a round trip to the service.
            return Channel.Authentication(request);
        }
    }
}
