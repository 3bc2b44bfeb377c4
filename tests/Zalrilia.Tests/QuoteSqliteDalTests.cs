/*
 * Tests a SQLite-backed quote cache through DatabaseAccess. Each bar test first gets a cache from
 * CacheWithBarTable, writes bars with InsertOrUpdateCycle, and reads them back with
 * GetHistoryCycle and GetSaveGoodsQuoteInfo. One test damages a stored row through a raw
 * SQLiteConnection to check how a read reports a value it cannot parse. Another runs under a
 * German culture. The last checks which settlement plans count as the latest for each exchange and
 * sort. All tests share the DB folder under the application base directory, and each uses its own
 * symbol or exchange code.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zalrilia.Quote;
using Zalrilia.Quote.SqliteDal;

namespace Zalrilia.Tests {
    public class QuoteSqliteDalTests {
        [Fact]
        public void StoresDayBarsAndReadsADateRangeBack() {
            const string symbol = "001DALT01";
            RetMessageCode ret;
            var db = CacheWithBarTable(symbol);
            var day = new DateTime(2024, 3, 1);
            // Five daily bars from 1 March, where bar i has Opened 10+i, Highest 12.5+i, Closed
            // 11+i and TotalVolume 100*i, so bar 3 should read back as 13, 15.5, 14 and 300.
            var bars = Enumerable.Range(0, 5).Select(i => new HistoryCycle {
                StartTime = day.AddDays(i), Opened = 10 + i, Highest = 12.5m + i, Lowest = 9.25m, Closed = 11 + i,
                TotalVolume = 100 * i, TotalTurnover = 1000.5m, HoldVolume = 7 }).ToArray();
            Assert.Equal(RetMessageCode.Success, db.InsertOrUpdateCycle(symbol, Cycle.Day, bars));

            var read = db.GetHistoryCycle(symbol, Cycle.Day, day.AddDays(1), day.AddDays(3), out ret);
            Assert.Equal(RetMessageCode.Success, ret);
            // The range from day+1 to day+3 is expected to include both ends and to come back
            // newest first.
            Assert.Equal(new[] { day.AddDays(3), day.AddDays(2), day.AddDays(1) }, read.Select(b => b.StartTime));
            var b3 = read[0];
            Assert.Equal(new[] { 13m, 15.5m, 9.25m, 14m, 1000.5m }, new[] { b3.Opened, b3.Highest, b3.Lowest, b3.Closed, b3.TotalTurnover });
            Assert.Equal(300, b3.TotalVolume);
            Assert.Equal(7, b3.HoldVolume);

            // The count and the start and end times cover all five stored bars, not just the range
            // read above.
            var info = db.GetSaveGoodsQuoteInfo(symbol, Cycle.Day, out ret);
            Assert.Equal(5, info.RecordCount);
            Assert.Equal(new[] { day, day.AddDays(4) }, new[] { info.StartTime, info.EndTime });
        }

        /// <summary>A bar row that does not read (its price is not a number) is left out, and the read says so.</summary>
        [Fact]
        public void ABarRowThatDoesNotReadIsReportedAsAParseError() {
            const string symbol = "001DALT03";
            RetMessageCode ret;
            var db = CacheWithBarTable(symbol);
            db.InsertOrUpdateCycle(symbol, Cycle.Day, new[] { new HistoryCycle { StartTime = new DateTime(2024, 3, 1), Opened = 10, Highest = 12, Lowest = 9, Closed = 11 } });
            // Writes straight to the bar table, bypassing DatabaseAccess, so that the row for 2
            // March holds the text 'n/a' as its opening price.
            using (var connection = new SQLiteConnection(db.GetConnectSqliteString("001"))) {
                connection.Open();
                new SQLiteCommand("REPLACE INTO `Z001DALT03D` (`StartTime`,`Opened`,`Highest`,`Lowest`,`Closed`) VALUES ('2024-03-02 00:00:00','n/a',12,9,11)", connection).ExecuteNonQuery();
            }

            // With both bounds at DateTime.MinValue, only the valid 1 March row comes back, and
            // the return code still reports the bad row.
            Assert.Single(db.GetHistoryCycle(symbol, Cycle.Day, DateTime.MinValue, DateTime.MinValue, out ret));
            Assert.Equal(RetMessageCode.DataParseError, ret);
        }

        [Fact]
        public void BarsOfALetterSymbolKeepTheirPricesUnderACommaCulture() {
            const string symbol = "ABCDALT02";
            RetMessageCode ret;
            var db = CacheWithBarTable(symbol);
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so a price written or parsed with the
            // current culture would not come back as 10.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try {
                var bar = new HistoryCycle { StartTime = new DateTime(2024, 3, 1), Opened = 10.5m, Highest = 12.25m, Lowest = 9.75m,
                    Closed = 11.5m, TotalVolume = 3, TotalTurnover = 1000.5m, HoldVolume = 7 };
                Assert.Equal(RetMessageCode.Success, db.InsertOrUpdateCycle(symbol, Cycle.Day, new[] { bar }));

                var read = Assert.Single(db.GetHistoryCycle(symbol, Cycle.Day, DateTime.MinValue, DateTime.MinValue, out ret));
                Assert.Equal(new[] { 10.5m, 12.25m, 9.75m, 11.5m, 1000.5m }, new[] { read.Opened, read.Highest, read.Lowest, read.Closed, read.TotalTurnover });
                Assert.Equal(1, db.GetSaveGoodsQuoteInfo(symbol, Cycle.Day, out ret).RecordCount);
            } finally {
                // Restores the culture so that later tests on this thread run as before.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>The last settlement plans are the newest plan of each exchange and sort that the cache holds.</summary>
        [Fact]
        public void TheLastSettlementPlansAreTheNewestOfEachExchangeAndSort() {
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB");
            var db = new DatabaseAccess();
            var day = new DateTime(2024, 3, 1);
            // Exchange DAL gets two sort-1 plans (day+3 and day) and one sort-2 plan (day+1). The
            // test expects day+3 to be kept for sort 1 and day+1 for sort 2.
            foreach (var plan in new[] { Tuple.Create(1, day.AddDays(3)), Tuple.Create(1, day), Tuple.Create(2, day.AddDays(1)) })
                db.InsertOrUpdateSettlementPlan(new SettlementPlan { ExchangeCode = "DAL", Sort = plan.Item1, ExchangeDate = plan.Item2 });
            RetMessageCode ret;
            // Filters to DAL because the shared cache may hold plans from other exchanges, and
            // orders by sort so the comparison has a fixed order.
            var last = db.GetLastSettlementPlans(out ret).Where(p => p.ExchangeCode == "DAL").OrderBy(p => p.Sort);
            Assert.Equal(new[] { day.AddDays(3), day.AddDays(1) }, last.Select(p => p.ExchangeDate));
        }

        /// <summary>
        /// Returns a DatabaseAccess whose day-cycle bar table for the symbol is in place before a
        /// test writes to it.
        /// </summary>
        static DatabaseAccess CacheWithBarTable(string symbol) {
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "DB"); // the program ships this folder
            var db = new DatabaseAccess();
            RetMessageCode ret;
            db.GetSaveGoodsQuoteInfo(symbol, Cycle.Day, out ret); // creates the bar table when it is missing
            return db;
        }
    }
}
