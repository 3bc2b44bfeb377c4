using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZalriLia.Chart.Data.EnumTypes;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;
using Zalrilia.Quote.SqliteDal;

namespace Zalrilia.Tests {
    // 034's HistoryClient, the terminal's quote client, against the quote service stand-in started here on a free port.
    // The client takes its endpoint from the app config, so it runs in an AppDomain whose config names it.
    public class QuoteServerTests {
        [Fact]
        public void HistoryClientGetsDayBarsAPushedTickAndBarsOfEveryChartCycle() {
            var result = InQuoteDomain((client, port) => client.Run(port, "  1AG0001"));
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-2) }, result.Item1);
            Assert.Equal("  1AG0001", result.Item2);
            Assert.Empty(result.Item3);
        }

        /// <summary>
        /// Bucketing by settlement plan on, cached 5-minute bars older than every plan the client holds, and the service gone,
        /// so the plans cannot be fetched again: a 15-minute span over those bars comes back empty.
        /// </summary>
        [Fact]
        public void ACustomSpanByPlanOfBarsNoPlanCoversIsEmptyWhenThePlansCannotBeFetched() {
            Assert.Equal(0, InQuoteDomain((client, port) => client.AskPastThePlans(port)));
        }

        /// <summary>
        /// A week chart's background fetch asks for day bars; they are stored as day bars, where the week reads look for them.
        /// </summary>
        [Fact]
        public void AWeekFetchStoresItsDayBarsWhereTheWeekReadsLook() {
            Assert.Equal(3, InQuoteDomain((client, port) => client.AskWeeks(port)));
        }

        /// <summary>
        /// One-minute bars stored over ten days, day bars over three: a day query after a minute query of the same symbol
        /// takes the day bars' own range, so the days it lacks are fetched and stored.
        /// </summary>
        [Fact]
        public void ADayQueryAfterAMinuteQueryFetchesTheDaysNotStored() {
            Assert.Equal(6, InQuoteDomain((client, port) => client.AskDaysAfterMinutes(port)));
        }

        /// <summary>
        /// Day bars stored for the last days only, and older days asked: the days between those received and those
        /// stored are fetched too.
        /// </summary>
        [Fact]
        public void AnOlderDayQueryFetchesTheDaysUpToTheStoredOnes() {
            Assert.Equal(8, InQuoteDomain((client, port) => client.AskOlderDays(port)));
        }

        /// <summary>
        /// A 15-minute span asked 4370 spans back from now needs 65550 five-minute bars, past a short: the fetch asks
        /// for as many as a short holds, and the reply reaches back to the stand-in's first day.
        /// </summary>
        [Fact]
        public void ACustomSpanAskedForMoreBarsThanAShortHoldsGetsAllTheServiceHas() {
            Assert.Equal(DateTime.Today.AddDays(-10), InQuoteDomain((client, port) => client.AskManySpans(port)));
        }

        /// <summary>
        /// Bucketing by settlement plan on, and 5-minute bars up to one that starts at the close of today's plan:
        /// that bar is clamped to the close as later ones are, and gives no bucket at DateTime.MinValue.
        /// </summary>
        [Fact]
        public void ACustomSpanByPlanBucketsABarAtThePlansCloseAtTheClose() {
            var close = DateTime.Today.AddDays(1);
            Assert.Equal(new[] { close, close.AddMinutes(-15), close.AddMinutes(-30), close.AddMinutes(-45), close.AddMinutes(-60) },
                InQuoteDomain((client, port) => client.AskUpToTheClose(port)));
        }

        /// <summary>
        /// A two-day span over four stored day bars gives two bars, each of two days.
        /// </summary>
        [Fact]
        public void ATwoDaySpanMergesDayBarsInPairs() {
            Assert.Equal(new[] { new DateTime(2024, 3, 6), new DateTime(2024, 3, 4) }, InQuoteDomain((client, port) => client.AskTwoDaySpans(port)));
        }

        static T InQuoteDomain<T>(Func<Client, int, T> run) {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory, config = Path.Combine(Path.GetTempPath(), "quote" + port + ".config");
            File.WriteAllText(config, "<configuration><system.serviceModel><bindings><netTcpBinding><binding name='q'><security mode='None'/></binding></netTcpBinding></bindings>"
                + "<client><endpoint name='nettcp' address='net.tcp://127.0.0.1/' binding='netTcpBinding' bindingConfiguration='q' contract='Zalrilia.Quote.IQuoteApplicationServiceDuplex'/></client></system.serviceModel></configuration>");
            var domain = AppDomain.CreateDomain("quote", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
            // Mono's WCF finds the contracts by scanning the domain's assemblies in load order, and stops at one whose types need
            // WPF (which the terminal's domain may have loaded, and this domain then takes in too): the contracts' assembly first.
            domain.Load(typeof(IQuoteApplicationServiceDuplex).Assembly.FullName);
            try {
                return run((Client)domain.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName), port);
            } finally {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        public class Client : MarshalByRefObject {
            // The host runs here too, so that no WCF thread state reaches the other tests' domain.
            public Tuple<DateTime[], string, string[]> Run(int port, string symbol) {
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
                DateTime[] bars = null;
                string tik = null;
                var done = new CountdownEvent(2);
                var client = new HistoryClient("nettcp");
                client.ResponseHistoryCycle += (s, e) => { if (Interlocked.CompareExchange(ref bars, e.HisCycle.hisList.Select(b => b.StartTime).ToArray(), null) == null) done.Signal(); };
                client.GetQuoteTiks += (s, e) => { if (Interlocked.CompareExchange(ref tik, e.Tiks[0].Symbol, null) == null) done.Signal(); };
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                client.Login("demo");
                client.Subscribe(new[] { symbol });
                // Under Mono the opened duplex channel leaves an ambient transaction on this thread, which the SQLite cache would
                // enlist in and then wait on its own lock (seconds a call); the program's .NET has none.
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                client.GetHistoryCycle(symbol, Cycle.Day, DateTime.MinValue, DateTime.Now, 3, out ret);
                done.Wait(20000);
                var missing = CyclesWithoutBars(client);
                host.Abort();
                return Tuple.Create(bars, tik, missing);
            }

            public int AskPastThePlans(int port) {
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
                var client = new HistoryClient("nettcp", true);
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                host.Abort();
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                var db = new DatabaseAccess();
                db.GetSaveGoodsQuoteInfo("  1AU0001", Cycle.Minute5, out ret); // creates the bar table when it is missing
                var start = new DateTime(2024, 3, 1, 9, 0, 0);
                db.InsertOrUpdateCycle("  1AU0001", Cycle.Minute5, Enumerable.Range(0, 6).Select(i => new HistoryCycle {
                    StartTime = start.AddMinutes(5 * i), Opened = 10, Highest = 12, Lowest = 9, Closed = 11 }).ToArray());
                return client.GetHistoryCycle(1, "AU0001", TimeSpan.FromMinutes(15), start, start.AddMinutes(30), 0, out ret).Length;
            }

            public long AskWeeks(int port) {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
                var db = new DatabaseAccess();
                using (var connection = new SQLiteConnection(db.GetConnectSqliteString("1"))) {
                    connection.Open();
                    using (var command = new SQLiteCommand("DROP TABLE IF EXISTS `Z  1CU0001D`", connection)) command.ExecuteNonQuery(); // an earlier run's bars
                }
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp");
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                client.GetHistoryCycle("  1CU0001", Cycle.Week, DateTime.MinValue, DateTime.Now, 3, out ret);
                SaveGoodsCycleInfo stored = null;
                for (int i = 0; i < 50 && stored == null; i++) {
                    Thread.Sleep(100);
                    stored = db.GetSaveGoodsQuoteInfo("  1CU0001", Cycle.Day, out ret);
                }
                host.Abort();
                return stored == null ? 0 : stored.RecordCount;
            }

            public long AskDaysAfterMinutes(int port) {
                var db = Stored("  1PT0001", Cycle.Minute1, DateTime.Today.AddDays(-9), DateTime.Today);
                Stored("  1PT0001", Cycle.Day, DateTime.Today.AddDays(-5), DateTime.Today.AddDays(-4), DateTime.Today.AddDays(-3));
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp");
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                client.GetHistoryCycle("  1PT0001", Cycle.Minute1, DateTime.Today.AddDays(-9), DateTime.Today, 0, out ret);
                client.GetHistoryCycle("  1PT0001", Cycle.Day, DateTime.Today.AddDays(-8), DateTime.Today.AddDays(-4), 0, out ret);
                long days = StoredDays(db, "  1PT0001", 6);
                host.Abort();
                return days;
            }

            public long AskOlderDays(int port) {
                var db = Stored("  1AU0001", Cycle.Day, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-2));
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp");
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                client.GetHistoryCycle("  1AU0001", Cycle.Day, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-6), 0, out ret);
                long days = StoredDays(db, "  1AU0001", 8);
                host.Abort();
                return days;
            }

            public DateTime[] AskUpToTheClose(int port) {
                var close = DateTime.Today.AddDays(1);
                Stored("  1PT0001", Cycle.Minute5, Enumerable.Range(0, 13).Select(i => close.AddMinutes(5 * i - 60)).ToArray());
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp", true);
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                var bars = client.GetHistoryCycle(1, "PT0001", TimeSpan.FromMinutes(15), close.AddMinutes(-60), close, 0, out ret);
                host.Abort();
                return bars.Select(b => b.StartTime).ToArray();
            }

            public DateTime[] AskTwoDaySpans(int port) {
                var monday = new DateTime(2024, 3, 4);
                Stored("  1PT0001", Cycle.Day, monday, monday.AddDays(1), monday.AddDays(2), monday.AddDays(3));
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp");
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                var bars = client.GetHistoryCycle(1, "PT0001", TimeSpan.FromDays(2), monday, monday.AddDays(3), 0, out ret);
                host.Abort();
                return bars.Select(b => b.StartTime).ToArray();
            }

            public DateTime AskManySpans(int port) {
                Stored("  1PT0001", Cycle.Minute5, new DateTime(2024, 3, 1, 9, 0, 0));
                var host = QuoteServer.QuoteApplicationService.Open(new QuoteServer.QuoteData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Goods.csv"), 1, 10), port);
                var client = new HistoryClient("nettcp");
                DateTime oldest = DateTime.MinValue;
                var replied = new ManualResetEventSlim();
                client.ResponseHistoryCycle += (s, e) => { oldest = e.HisCycle.hisList.Last().StartTime; replied.Set(); };
                client.AddServerAddr(new[] { "net.tcp://127.0.0.1:" + port });
                System.Transactions.Transaction.Current = null;
                RetMessageCode ret;
                client.GetHistoryCycle(1, "PT0001", TimeSpan.FromMinutes(15), DateTime.MinValue, DateTime.Now, 4370, out ret);
                replied.Wait(10000);
                host.Abort();
                return oldest;
            }

            // The symbol's stored day bars once they reach the count, or after five seconds.
            static long StoredDays(DatabaseAccess db, string symbol, long count) {
                RetMessageCode ret;
                long days = 0;
                for (int i = 0; i < 50 && days != count; i++) {
                    Thread.Sleep(100);
                    days = db.GetSaveGoodsQuoteInfo(symbol, Cycle.Day, out ret).RecordCount;
                }
                return days;
            }

            // Replaces the symbol's stored bars of the cycle with one bar at each of the given times.
            static DatabaseAccess Stored(string symbol, Cycle cycle, params DateTime[] times) {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
                var db = new DatabaseAccess();
                RetMessageCode ret;
                db.GetSaveGoodsQuoteInfo(symbol, cycle, out ret); // creates the bar table when it is missing
                using (var connection = new SQLiteConnection(db.GetConnectSqliteString(symbol.Substring(0, 3)))) {
                    connection.Open();
                    using (var command = new SQLiteCommand("DELETE FROM `Z" + symbol + (cycle == Cycle.Minute1 ? "M" : cycle == Cycle.Minute5 ? "M5" : "D") + "`", connection)) command.ExecuteNonQuery();
                }
                db.InsertOrUpdateCycle(symbol, cycle, times.Select(t => new HistoryCycle { StartTime = t, Opened = 10, Highest = 12, Lowest = 9, Closed = 11 }).ToArray());
                return db;
            }

            // The chart's cycle list (QuoteChartViewModel) and time sharing, each with its time frame (Chart.CurrentTimeFrame),
            // asked and its reply taken as QuoteChartView's history load and reply handler do. Bars from the local cache count too.
            static string[] CyclesWithoutBars(HistoryClient client) {
                var frames = new Dictionary<CycleType, int> { { CycleType.TimeSharing, 1 }, { CycleType.Minute, 1 }, { CycleType.Minute3, 3 }, { CycleType.Minute5, 5 },
                    { CycleType.Minute10, 10 }, { CycleType.Minute15, 15 }, { CycleType.Minute30, 30 }, { CycleType.Minute60, 60 }, { CycleType.Minute120, 120 },
                    { CycleType.Minute240, 240 }, { CycleType.Day, 1440 }, { CycleType.Week, 7 * 1440 } };
                var missing = new ConcurrentDictionary<CycleType, int>(frames);
                int removed;
                var cycles = frames.ToDictionary(f => f.Key, f => f.Key.ToCycle());
                client.ResponseHistoryCycle += (s, e) => {
                    foreach (var f in frames.Where(f => e.HisCycle.hisList.Any() && e.HisCycle.cycle == cycles[f.Key] && (cycles[f.Key] == Cycle.Min
                        ? e.HisCycle.tSpan == TimeSpan.FromMinutes(f.Value) : f.Key == CycleType.TimeSharing || e.HisCycle.cycle.ToCycleType() == f.Key)))
                        missing.TryRemove(f.Key, out removed);
                };
                // The second pass is answered from the local cache that the first pass's replies filled.
                for (int pass = 0; pass < 2; pass++) {
                    foreach (var f in frames) {
                        RetMessageCode ret;
                        var cycle = cycles[f.Key];
                        var bars = cycle == Cycle.Min ? client.GetHistoryCycle(1, "AG0001", TimeSpan.FromMinutes(f.Value), DateTime.MinValue, DateTime.Now, 20, out ret)
                            : client.GetHistoryCycle("  1AG0001", cycle, DateTime.MinValue, DateTime.Now, 20, out ret);
                        if (bars != null && bars.Any()) missing.TryRemove(f.Key, out removed);
                    }
                    for (int i = 0; i < 200 && !missing.IsEmpty; i++) Thread.Sleep(100);
                }
                return missing.Keys.Select(k => k.ToString()).ToArray();
            }
        }
    }
}
