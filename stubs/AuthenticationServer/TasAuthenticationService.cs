// Stand-in for the authentication service ITasAuthenticationService: hands the terminal a token, the server
// time, the exchange and the module links (ModuleTypeInfos with ContractLinks) named in App.config, which
// point at the local stand-ins. The link addresses are ip:port, as the terminal splits them on ':'.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Dranovan.Authentication.Contract;
using Dranovan.UserManager.DataContract;
using Dranovan.UserManager.DataContract.Client;
using Exchange = Dranovan.UserManager.DataContract.Entity.Exchange;

namespace AuthenticationServer
{
    public class TasAuthenticationService : ITasAuthenticationService
    {
        private static readonly Random Codes = new Random();

        public string GetIdentifyCode()
        {
            lock (Codes)
            {
                return Codes.Next(1000, 10000).ToString();
            }
        }

        public Authentication Authentication(AuthenticationRequest request)
        {
            var settings = ConfigurationManager.AppSettings;
            string exchangeId = settings["ExchangeId"];
            return new Authentication
            {
                Token = new Token { TokenID = Guid.NewGuid().ToString("N"), UserName = request.LoginCode },
                ServerDateTime = DateTime.Now,
                Exchanges = new List<Exchange> { new Exchange { ExchangeId = exchangeId, ExchangeName = settings["ExchangeName"] } },
                ModuleTypeInfos = settings.AllKeys.Where(key => Enum.IsDefined(typeof(ModuleTypeEnum), key)).Select(key => new ModuleTypeInfo
                {
                    ModuleType = (ModuleTypeEnum)Enum.Parse(typeof(ModuleTypeEnum), key),
                    Name = key,
                    Modules = new List<Module>(),
                    ContractLinks = new List<ContractLink>
                    {
                        new ContractLink
                        {
                            ExchangeId = exchangeId,
                            Links = new List<Link> { new Link { LinkName = key, EndpointAddress = settings[key], MaxOnLineCount = 1000 } }
                        }
                    }
                }).ToList()
            };
        }
    }
}
