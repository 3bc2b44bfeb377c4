/*
 * Tests for the terminal's infrastructure helpers: config settings, function rights, the speed
 * probe, bank password encryption, the update check, the last-login record and a close-deal
 * notice. Tests that change static ApplicationParameter values save them and restore them in a
 * finally block, because those statics are shared by every test in the process. The close-notice
 * test runs inside MemberSession's logged-in terminal domain, and its result comes back as a
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using static Zalrilia.Tests.MemberSession;

namespace Zalrilia.Tests {
    public class InfrastructureTests {
        /// <summary>The program's app.config appSettings override the defaults, converted to each setting's type.</summary>
        [Fact]
        public void InitializeSystemConfigReadsAppSettings() {
            string config = Path.Combine(Path.GetTempPath(), "zalrilia-infrastructure-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<?xml version=\"1.0\"?><configuration><appSettings>"
                + "<add key=\"ApplictionUpdateUrl\" value=\"http://127.0.0.1:9999\"/><add key=\"QuotationProxy\" value=\"1\"/>"
                + "<add key=\"ShowTotalProfit\" value=\"false\"/></appSettings></configuration>");
            // A fresh AppDomain reads the temp file as its configuration and has its own copy of
            // ApplicationParameter's statics, so the values read there are not ones already loaded
            // in this domain.
            var domain = AppDomain.CreateDomain("InfrastructureTests", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try {
                domain.DoCallBack(() => {
                    ApplicationParameter.InitializeSystemConfig();
                    // The code runs in the other domain, so the result comes back through that
                    // domain's data slots as one string joined by '|'.
                    AppDomain.CurrentDomain.SetData("result", ApplicationParameter.ApplictionUpdateUrl + "|"
                        + ApplicationParameter.QuotationProxy + "|" + ApplicationParameter.ShowTotalProfit + "|" + ApplicationParameter.UpdateFolderName);
                });
                // UpdateFolderName is absent from the config, so DefaultFolder is its default, and
                // the setting "false" comes back as the bool False.
                Assert.Equal("http://127.0.0.1:9999|1|False|DefaultFolder", domain.GetData("result"));
            }
            finally {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        [Fact]
        public void KindIsOpenOnlyWhenAllItsBitsAreInSumFunctionRight() {
            // SumFunctionRight is saved here and restored in the finally block.
            string saved = ApplicationParameter.SumFunctionRight;
            try {
                // With "6", Delivery is expected to pass and Bank to fail; an empty value is
                // expected to open every kind, Bank included.
                ApplicationParameter.SumFunctionRight = "6";
                Assert.True(ApplicationParameter.KindEnumIsExistence(KindEnum.Delivery));
                Assert.False(ApplicationParameter.KindEnumIsExistence(KindEnum.Bank));
                ApplicationParameter.SumFunctionRight = "";
                Assert.True(ApplicationParameter.KindEnumIsExistence(KindEnum.Bank));
            }
            finally {
                ApplicationParameter.SumFunctionRight = saved;
            }
        }

        [Fact]
        public void TestSpeedIsNegativeOnlyForAnUnreachableServer() {
            // Port 0 lets the system choose a free port, which is then read back from the
            // listener's endpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try {
                Assert.True(LinkerManager.TestSpeed("127.0.0.1", port) >= TimeSpan.Zero);
            }
            finally {
                listener.Stop();
            }
            // After Stop, nothing accepts on that port, and the probe is expected to return a
            // negative time span.
            Assert.True(LinkerManager.TestSpeed("127.0.0.1", port) < TimeSpan.Zero);
        }

        [Fact]
        public void BankPasswordIsDesEncryptedWithTheSecretKey() {
            // The test decrypts the result itself. The DES key is the first eight characters of
            // the secret's MD5 string taken as ASCII, and it is also the IV. The cipher text is
            // hex with two characters per byte, so "0aff" gives 0x0A and 0xFF.
            string cipher = new EncryptHelper().EncryptPassd("server-secret", "654321");
            byte[] key = Encoding.ASCII.GetBytes(EncryptHelper.MD5("server-secret").Substring(0, 8));
            byte[] data = Enumerable.Range(0, cipher.Length / 2).Select(i => Convert.ToByte(cipher.Substring(i * 2, 2), 16)).ToArray();
            using (var des = new DESCryptoServiceProvider { Key = key, IV = key })
                Assert.Equal("654321", Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length)));
        }

        /// <summary>LoginViewModel.MemberSourceUpdate: the member resources the update stand-in serves are newer than none held.</summary>
        [Fact]
        public void MemberResourcesOnTheUpdateServerAreFoundAfterLogin() {
            int port = CommunicationTests.FreePort();
            // A file server over the output's Files folder, on a free port, answers the update
            // check.
            var server = new UpdateServer.FileServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files"), port);
            string saved = ApplicationParameter.ApplictionUpdateUrl;
            server.Start();
            try {
                ApplicationParameter.ApplictionUpdateUrl = "http://127.0.0.1:" + port;
                Assert.True(new VersionManager().NeedUpdateResource("8000"));
            }
            finally {
                ApplicationParameter.ApplictionUpdateUrl = saved;
                server.Stop();
            }
        }

        [Fact]
        public void LastLoginUserIsKeptForTheNextStart() {
            // The second save replaces the first, so M002 is read back. The file is then deleted
            // so later runs start without it.
            LastLoginUser.SaveLastLoginUser(new LastLoginUser { MemberCode = "M001", MemberPath = "Config/M001" });
            LastLoginUser.SaveLastLoginUser(new LastLoginUser { MemberCode = "M002", MemberPath = "Config/M002" });
            Assert.Equal("M002", LastLoginUser.GetLastLoginUser().MemberCode);
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users", "LastLoginUser.data"));
        }

        [Fact]
        public void CloseDealNoticeTakesTheHoldingOutOfTheLoadedHoldings() {
            // CloseNotice is created and run in the terminal domain. "True False" means the
            // holding was listed before the notice and gone after it.
            Assert.Equal("True False", Client<CloseNotice>().Run());
        }

        public class CloseNotice : MarshalByRefObject {
            // A holding listed (UserManager.GetOpenOrders), closed at the stand-in, and the close deal's notice as
            // MessageRegister.OrderNotice hands it on: whether the loaded holdings list it before and after.
            public string Run() {
                var t = new Screens();
                var account = UserManager.CurrentTradeAccount;
                Ok(t.Open("CU0001", Direction.Buy, OrderType.Market, 52000m));
                // The largest order number among the CU0001 buy holdings is taken as the one just
                // opened.
                long holding = t.Holdings("CU0001", Direction.Buy).Max();
                bool before = UserManager.GetOpenOrders(account, true).Any(z => z.OrderNumber == holding);
                Ok(t.Open("CU0001", Direction.Sell, OrderType.MakeMarket, 52000m, holding));
                // The notice names that holding in CloseInfos, closing a quantity of 1.
                UserManager.UpdateOrdersFromNotice(new OrderCompleteArg {
                    AccountCode = account.TradeCode, OperatorCode = account.TradeCode, GoodsCode = "CU0001", Direction = Direction.Sell,
                    OrderType = EntrustOrderType.MarketMarketClose, TradeQuantity = 1, TradePrice = 52000m,
                    CloseInfos = new List<TradeCloseInfos> { new TradeCloseInfos { ClosedOrderID = holding, ClosedQty = 1 } }
                });
                return before + " " + UserManager.GetOpenOrders(account).Any(z => z.OrderNumber == holding);
            }
        }
    }
}
