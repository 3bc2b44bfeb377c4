using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Dranovan.UserManager.DataContract;
using Dranovan.UserManager.DataContract.Client;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Xunit;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.Tests {
    // 015's services against the member business stand-in, joined as the program joins them: the login account's links
    // come from an authentication reply (018), LinkerManager opens the business proxy, UserManager holds the account.
    // The stand-in runs in its own AppDomain on a free port; the client in one whose config names the endpoint.
    public class BLLTests {
        [Fact]
        public void LoginRefusesAWrongPasswordAndKeepsTheAccount() {
            Assert.Equal("11001 0 800001 1000000", Run(c => c.Login()));
        }

        [Fact]
        public void MarketOrderShowsInTheHoldings() {
            Assert.Equal("0 AG0001 1", Run(c => c.Order()));
        }

        static string Run(Func<Client, string> test) {
            int port = CommunicationTests.FreePort();
            string dir = AppDomain.CurrentDomain.BaseDirectory, tmp = Path.GetTempPath() + "bll" + port;
            File.WriteAllText(tmp + "s.config", "<configuration><appSettings><add key='Port' value='" + port + "'/></appSettings></configuration>");
            File.WriteAllText(tmp + "c.config", "<configuration><appSettings><add key='BizConfigurationName' value='biz'/></appSettings><system.serviceModel><bindings><netTcpBinding><binding name='b'><security mode='None'/></binding></netTcpBinding></bindings>"
                + "<client><endpoint name='biz' address='net.tcp://127.0.0.1/' binding='netTcpBinding' bindingConfiguration='b' contract='IMemberBusiness'/></client></system.serviceModel></configuration>");
            var server = AppDomain.CreateDomain("biz", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = tmp + "s.config" });
            var client = AppDomain.CreateDomain("bizc", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = tmp + "c.config" });
            new Thread(() => { try { server.ExecuteAssembly(Path.Combine(dir, "MemberBusinessServer.exe")); } catch (Exception) { } }) { IsBackground = true }.Start();
            try {
                for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
                var run = (Client)client.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName);
                run.Port = port;
                return test(run);
            } finally {
                AppDomain.Unload(client);
                AppDomain.Unload(server);
                File.Delete(tmp + "s.config");
                File.Delete(tmp + "c.config");
            }
        }

        static bool Listening(int port) {
            try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        public class Client : MarshalByRefObject {
            public int Port;

            // A wrong password, then the right one: the refusal's code, 0, and the account UserManager holds.
            public string Login() {
                int refused = SignIn("wrong1"), accepted = SignIn("demo123");
                var account = UserManager.CurrentTradeAccount;
                return refused + " " + accepted + " " + account.TradeCode + " " + account.FundsAccounts[0].Balance.ToString("0");
            }

            // After login and the base data load, a market buy as the trade window sends it, then the holdings query.
            public string Order() {
                SignIn("demo123");
                SimpleIoc.Default.Register<IBasicDataService, BasicDataService>();
                SimpleIoc.Default.Register<INewsService, NewsService>();
                var loaded = new CountdownEvent(2);
                Messenger.Default.Register<DisplayMessage>(this, MessengerTokens.LoadDate, m => loaded.Signal());
                CacheManager.LoadBaseInfo();
                loaded.Wait(10000);
                var account = UserManager.CurrentTradeAccount;
                var orders = new OrderService();
                int code = orders.EntrustOrder(new EntrustOrder { TradeCode = account.TradeCode, AccountType = account.AccountType, GoodsCode = "AG0001",
                    OrderType = OrderType.MarketOpenOrder, BuyOrSell = Direction.Buy, EntrustQuantity = 1 }, account.LoginCode);
                var hold = orders.GetHoldingDetialByTradeAccount(account).Single();
                return code + " " + hold.GoodsCode + " " + hold.Lot.ToString("0");
            }

            // The login account as LoginManager makes it from the authentication reply, then one sign-in: the refusal's
            // code or 0. Mono finds the endpoint's contract by scanning the loaded assemblies and may fail its first scans,
            // and a loaded machine may fail the first opens (CanNotConnectServer): those are tried again.
            int SignIn(string password) {
                var link = new Link { EndpointAddress = "127.0.0.1:" + Port, MaxOnLineCount = 1 };
                UserManager.LoginAccount = new AccountResponseAdapter().ConvertToLoginAccount("", "", new Authentication {
                    ModuleTypeInfos = new List<ModuleTypeInfo> { new ModuleTypeInfo { ModuleType = ModuleTypeEnum.Trade,
                        ContractLinks = new List<ContractLink> { new ContractLink { ExchangeId = "1", Links = new List<Link> { link } } } } } });
                for (int i = 0; ; i++) {
                    try { return new LoginService().TradeAccountLogin(LoginType.LogingCode, "demo", "", password) ? 0 : -1; }
                    catch (ReflectionTypeLoadException) when (i < 9) { }
                    catch (ZalriliaException e) when (e.ReturnCode != ExceptionManager.CanNotConnectServer || i == 9) { return e.ReturnCode; }
                    catch (ZalriliaException) { }
                }
            }
        }
    }
}
