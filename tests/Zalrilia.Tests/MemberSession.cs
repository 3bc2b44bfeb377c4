using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CommonServiceLocator;
using Dranovan.UserManager.DataContract;
using Dranovan.UserManager.DataContract.Client;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.Tests {
    /// <summary>
    /// The member business stand-in and one terminal logged in to it, started once for the whole run and shared by the
    /// tests of the business layers and screens. The stand-in runs in an AppDomain of its own on a free port, never
    /// unloaded (Mono crashes unloading a domain whose WCF listener waits, and a host leaves an ambient transaction that
    /// breaks SQLite in its domain). The terminal's calls run in a second domain whose config names the endpoint, logged
    /// in as the program logs in: links made (018) from an authentication reply, LoginService (015) over the business proxy.
    /// </summary>
    public static class MemberSession {
        public static readonly int Port = CommunicationTests.FreePort();
        private static readonly Lazy<AppDomain> Terminal = new Lazy<AppDomain>(Start);

        public static T Client<T>() where T : MarshalByRefObject {
            return (T)Terminal.Value.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>A failed business call, thrown so that it crosses the AppDomain.</summary>
        public static void Ok(int returnCode) {
            if (returnCode != 0) throw new InvalidOperationException("return code " + returnCode);
        }

        /// <summary>A view model's private method (the one its command or handler runs), called as the program calls it.</summary>
        public static object Call(object viewModel, string method, params object[] args) {
            return viewModel.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewModel, args);
        }

        private static AppDomain Start() {
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = Path.Combine(dir, "member.config");
            File.WriteAllText(config, "<configuration><appSettings><add key='Port' value='" + Port + "'/><add key='BizConfigurationName' value='biz'/></appSettings>"
                + "<system.serviceModel><bindings><netTcpBinding><binding name='b'><security mode='None'/></binding></netTcpBinding></bindings><client><endpoint name='biz'"
                + " address='net.tcp://127.0.0.1/' binding='netTcpBinding' bindingConfiguration='b' contract='IMemberBusiness'/></client></system.serviceModel></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config };
            var server = AppDomain.CreateDomain("member", null, setup);
            new Thread(() => { try { server.ExecuteAssembly(Path.Combine(dir, "MemberBusinessServer.exe")); } catch (Exception e) { if (!(e is AppDomainUnloadedException)) Console.WriteLine(e); } }) { IsBackground = true }.Start();
            for (int i = 0; i < 300 && !Listening(); i++) Thread.Sleep(100);
            var terminal = AppDomain.CreateDomain("terminal", null, setup);
            // Mono's WCF finds the contract the config names by scanning the loaded assemblies in load order, and stops at
            // one whose types need WPF: the client's own assembly is loaded first.
            terminal.Load(typeof(BizServiceProxy).Assembly.FullName);
            ((Login)terminal.CreateInstanceAndUnwrap(typeof(Login).Assembly.FullName, typeof(Login).FullName)).Run(Port);
            return terminal;
        }

        private static bool Listening() {
            try { using (new TcpClient("127.0.0.1", Port)) return true; } catch (SocketException) { return false; }
        }

        public class Login : MarshalByRefObject {
            public void Run(int port) {
                ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
                SimpleIoc.Default.Register<IBankService, BankService>();
                SimpleIoc.Default.Register<IOrderService, OrderService>();
                SimpleIoc.Default.Register<ISystemService, SystemServiceYGJ>();
                SimpleIoc.Default.Register<IFinancingAndInvestmentService, FinancingAndInvestmentService>();
                SimpleIoc.Default.Register<ISaleService, SaleService>();
                SimpleIoc.Default.Register<IBasicDataService, BasicDataService>();
                SimpleIoc.Default.Register<IGoodsService, GoodsService>();
                SimpleIoc.Default.Register<INewsService, NewsService>();
                SimpleIoc.Default.Register<IAnnouncementService, AnnouncementService>();
                SimpleIoc.Default.Register<IDeliveryService, DeliveryService>();
                SimpleIoc.Default.Register<ICommonService, CommonService>();
                var link = new Link { EndpointAddress = "127.0.0.1:" + port, MaxOnLineCount = 1 };
                UserManager.LoginAccount = new AccountResponseAdapter().ConvertToLoginAccount("", "", new Authentication {
                    ModuleTypeInfos = new List<ModuleTypeInfo> { new ModuleTypeInfo { ModuleType = ModuleTypeEnum.Trade,
                        ContractLinks = new List<ContractLink> { new ContractLink { ExchangeId = "1", Links = new List<Link> { link } } } } } });
                // Mono may fail its first scans for the contract, and a loaded machine its first opens: those are tried again.
                for (int i = 0; ; i++) {
                    try { new LoginService().TradeAccountLogin(LoginType.LogingCode, "demo", "", "demo123"); break; }
                    catch (Exception e) when (i < 20 && (e is ReflectionTypeLoadException || (e as ZalriliaException)?.ReturnCode == ExceptionManager.CanNotConnectServer)) { Thread.Sleep(500); }
                    catch (Exception e) { throw new InvalidOperationException(e.ToString()); }
                }
                // The order-type rights a market list leaves (none here), the goods and markets, the account's queries and the
                // parameter rules as after login.
                UserManager.CurrentTradeAccount.AccountMarketOrderTypes = new List<Dictionary<int, string>>();
                CacheManager.LoadBaseInfo();
                new AccountPanel().Initialize();
                CacheManager.GetParameterRuleListAndMerage();
                for (int i = 0; i < 300 && !(CacheManager.CacheGoodsBaseInfos.Any() && CacheManager.CacheMarketDetails.Any()); i++) Thread.Sleep(100);
            }
        }
    }
}
