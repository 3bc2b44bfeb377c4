/*
 * Drives the terminal's quote lists and chart history through MemberSession's Client<T>(), whose
 * helpers derive from MarshalByRefObject and hand back only strings for the assertions. Lists adds
 * a favourite, reads the goods codes of three menu command types and removes the favourite again.
 * DatagramLine starts a quote TCP server on a free port and points the real-time quote link at it.
 * It then rebuilds the links and asks for bars of four cycles, finally stopping the server and
 * undoing its setting and link changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dranovan.UserManager.DataContract;
using Dranovan.UserManager.DataContract.Client;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using ZalriLia.Chart.Data.EnumTypes;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Users;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using static Zalrilia.Tests.MemberSession;

namespace Zalrilia.Tests {
    // The quote list and FormChart through 015, in the shared terminal session (MemberSession).
    public class QuoteListTests {
        [Fact]
        public void QuoteListsFillWithTheirGoods() {
            // Market "1" as QuoteOption lists three goods in this order, market "2" as QuoteMarket
            // lists PT0001 alone, and the favourite group holds the AG0001 just added.
            Assert.Equal("AG0001 AU0001 CU0001|PT0001|True", Client<Lists>().Open());
        }

        [Fact]
        public void FormChartGetsBarsOverTheDatagramLine() {
            var bars = Client<DatagramLine>().Bars(CommunicationTests.FreePort());
            // Each of the four cycle lines must report a non-zero count, dates in ascending order,
            // and every close strictly between half and double the last price.
            Assert.All(bars, b => Assert.Matches("^[1-9][0-9]* bars, ascending, closes near the last price$", b));
        }

        public class Lists : MarshalByRefObject {
            // The lists Home opens (WindowHelper, SystemServiceYGJ's menu items): the first market as QuoteOption and a
            // market item as QuoteMarket, both with the market id; the first favourite group as QuoteFavorite with its id.
            public string Open() {
                var goods = SimpleIoc.Default.GetInstance<IGoodsService>();
                var favorites = new FavoriteService();
                FavoriteManager.InitializeFavorite("Favorites");
                // First() throws on an empty list, so a favourite group must exist once the
                // favourites are initialised.
                var favorite = FavoriteManager.GetMyFavorites().First();
                var silver = CacheManager.CacheGoodsBaseInfos.First(g => g.GoodsCode == "AG0001");
                favorites.AddToMyFavorite(favorite.Id, silver);
                try {
                    // The info argument is the market id for the first two command types and the
                    // favourite group's id as text for the third.
                    Func<MenuCommandType, string, IEnumerable<string>> codes = (type, info) => goods.GetGoodsInfoList(type, info).Select(g => g.GoodsCode);
                    return string.Join(" ", codes(MenuCommandType.QuoteOption, "1")) + "|" + string.Join(" ", codes(MenuCommandType.QuoteMarket, "2"))
                        + "|" + codes(MenuCommandType.QuoteFavorite, favorite.Id.ToString()).Contains("AG0001");
                } finally {
                    // Undone in finally so the added favourite does not stay in the shared
                    // session, even when a lookup throws.
                    favorites.RemoveFromMyFavorite(favorite.Id, silver);
                }
            }
        }

        public class DatagramLine : MarshalByRefObject {
            // QuotationProxy 1: the quote line made after login (LinkerManager) from an authentication reply's Quote link,
            // here to the datagram stand-in; FormChart's cycles as its DataMananer asks them. Restored afterwards.
            public string[] Bars(int port) {
                var data = new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10);
                // The reference for the closeness check: with a last price of 100, every close
                // must lie between 50 and 200.
                var last = (float)data.DayQuote(data.Find(1, "AG0001")).Last;
                var server = new QuoteServer.QuoteTcpServer(data, port);
                server.Start();
                var links = UserManager.LoginAccount.ServerAddressConfigs;
                links[ServiceProxyType.QuoteRealTime] = new AccountResponseAdapter().ConvertToLoginAccount("", "", new Authentication {
                    ModuleTypeInfos = new List<ModuleTypeInfo> { new ModuleTypeInfo { ModuleType = ModuleTypeEnum.Quote, ContractLinks = new List<ContractLink> {
                        new ContractLink { ExchangeId = "1", Links = new List<Link> { new Link { EndpointAddress = "127.0.0.1:" + port, MaxOnLineCount = 1 } } } } } }
                }).ServerAddressConfigs[ServiceProxyType.QuoteRealTime];
                // The current value is kept so the finally block can put it back.
                int quotationProxy = ApplicationParameter.QuotationProxy;
                ApplicationParameter.QuotationProxy = 1;
                try {
                    LinkerManager.CreateLinks();
                    var proxy = (QuoteRealTimeProxy)LinkerHelper.GetQuoteComponentProxy();
                    // Waits up to 100 × 50 ms = 5 s for initialisation and goes on either way, so
                    // a proxy not yet ready shows up as a failing bar line.
                    for (int i = 0; i < 100 && !proxy.IsInit; i++) Thread.Sleep(50);
                    var silver = CacheManager.CacheGoodsBaseInfos.First(g => g.GoodsCode == "AG0001");
                    return new[] { CycleType.Minute, CycleType.Minute10, CycleType.Day, CycleType.Week }.Select(cycle => {
                        var bars = new QuoteDataService().GetHisoryCycle(silver, cycle, new DateTime(1970, 1, 1, 8, 0, 0), DateTime.Now, 20);
                        // OrderBy is stable, so bars that share a date still count as ascending.
                        return bars.Count + " bars, " + (bars.SequenceEqual(bars.OrderBy(b => b.Date)) ? "ascending" : "unordered") + ", closes " + (bars.All(b => b.Close > last / 2 && b.Close < last * 2) ? "near" : "far from") + " the last price";
                    }).ToArray();
                } finally {
                    server.Stop();
                    ApplicationParameter.QuotationProxy = quotationProxy;
                    // The entry is removed and the links rebuilt without it, so later tests do not
                    // reach for the stopped port.
                    links.Remove(ServiceProxyType.QuoteRealTime);
                    LinkerManager.CreateLinks();
                }
            }
        }
    }
}
