// Stand-in for the market data behind the terminal's quote servers: the goods come from a small CSV file
// and every price is computed from a seed, so both stand-in services (QuoteApplicationService over WCF,
// QuoteTcpServer over raw TCP datagrams) serve the same bars, ticks, day quotes and settlement plans.
// Each symbol has one tick every TickSeconds, around the clock: a deterministic random walk per day that
// runs from that day's anchor price to the next day's (the anchors are a daily walk from Goods.csv's price).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Zalrilia.Quote;

namespace QuoteServer
{
    public class Goods
    {
        public string ExchangeCode;
        public int Sort;
        public string GoodsCode;
        public string Name;
        public byte DecimalPlace;
        public decimal Price;

        /// <summary>
        /// 9 characters: exchange code padded to 3, goods code padded to 6 (as QuoteTik.Symbol).
        /// </summary>
        public string Symbol
        {
            get { return (ExchangeCode.PadLeft(3, ' ') + GoodsCode.PadLeft(6, ' ')).ToUpperInvariant(); }
        }
    }

    public class QuoteData
    {
        public const int TickSeconds = 5;
        const int TicksPerDay = 86400 / TickSeconds;
        static readonly DateTime Epoch = new DateTime(2020, 1, 1);

        public readonly List<Goods> Goods;
        readonly int seed;
        readonly int historyDays;
        readonly Dictionary<string, List<double>> anchors = new Dictionary<string, List<double>>();
        readonly ConcurrentDictionary<string, DayPath> paths = new ConcurrentDictionary<string, DayPath>();

        class DayPath
        {
            public readonly decimal[] Price = new decimal[TicksPerDay];
            public readonly int[] Volume = new int[TicksPerDay];
        }

        public QuoteData(string goodsFile, int seed, int historyDays)
        {
            Goods = File.ReadAllLines(goodsFile, Encoding.UTF8).Skip(1).Where(l => l.Trim().Length > 0).Select(l => l.Split(','))
                .Select(f => new Goods
                {
                    ExchangeCode = f[0].Trim(), Sort = int.Parse(f[1]), GoodsCode = f[2].Trim(), Name = f[3].Trim(),
                    DecimalPlace = byte.Parse(f[4]), Price = decimal.Parse(f[5], CultureInfo.InvariantCulture)
                }).ToList();
            this.seed = seed;
            this.historyDays = historyDays;
        }

        public Goods Find(string symbol)
        {
            return symbol == null ? null : Goods.FirstOrDefault(g => g.Symbol == symbol.ToUpperInvariant());
        }

        public Goods Find(int exchangeCode, string goodsCode)
        {
            return Goods.FirstOrDefault(g => int.Parse(g.ExchangeCode) == exchangeCode && string.Equals(g.GoodsCode, goodsCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Bars of the given length (1 to 1440 minutes) that start within [start, end], newest first.
        /// topN 0 means all; DateTime.MinValue means no bound. Today's last bar holds the ticks so far.
        /// </summary>
        public List<HistoryCycle> Bars(Goods g, int minutes, DateTime start, DateTime end, int topN)
        {
            Bounds(ref start, ref end);
            var bars = new List<HistoryCycle>();
            int width = minutes * 60 / TickSeconds;
            for (DateTime date = end.Date; date >= start.Date && (topN <= 0 || bars.Count < topN); date = date.AddDays(-1))
            {
                DayPath path = Path(g, date);
                int available = Available(date);
                for (int b = (available - 1) / width; b >= 0 && (topN <= 0 || bars.Count < topN); b--)
                {
                    DateTime startTime = date.AddMinutes(b * minutes);
                    if (startTime > end) continue;
                    if (startTime < start) break;
                    int from = b * width, to = Math.Min(from + width, available);
                    var bar = new HistoryCycle { StartTime = startTime, Opened = path.Price[from], Closed = path.Price[to - 1], Highest = path.Price[from], Lowest = path.Price[from] };
                    for (int k = from; k < to; k++)
                    {
                        bar.Highest = Math.Max(bar.Highest, path.Price[k]);
                        bar.Lowest = Math.Min(bar.Lowest, path.Price[k]);
                        bar.TotalVolume += path.Volume[k];
                        bar.TotalTurnover += path.Price[k] * path.Volume[k];
                    }
                    bars.Add(bar);
                }
            }
            return bars;
        }

        /// <summary>
        /// Ticks within [start, end], newest first; topN 0 means all; DateTime.MinValue means no bound.
        /// </summary>
        public List<HistoryTik> Ticks(Goods g, DateTime start, DateTime end, int topN)
        {
            Bounds(ref start, ref end);
            var ticks = new List<HistoryTik>();
            for (DateTime date = end.Date; date >= start.Date && (topN <= 0 || ticks.Count < topN); date = date.AddDays(-1))
            {
                DayPath path = Path(g, date);
                for (int k = Available(date) - 1; k >= 0 && (topN <= 0 || ticks.Count < topN); k--)
                {
                    DateTime at = date.AddSeconds(k * TickSeconds);
                    if (at > end) continue;
                    if (at < start) break;
                    ticks.Add(new HistoryTik { AtTime = at, Price = path.Price[k], Volume = path.Volume[k] });
                }
            }
            return ticks;
        }

        /// <summary>
        /// Today's quote up to the latest tick, with five price levels a pip apart on each side.
        /// </summary>
        public DayQuote DayQuote(Goods g)
        {
            DateTime today = DateTime.Today;
            DayPath path = Path(g, today);
            int last = Available(today) - 1;
            decimal price = path.Price[last], pip = 1m / (decimal)Math.Pow(10, g.DecimalPlace);
            int volume = path.Volume[last];
            var quote = new DayQuote
            {
                Symbol = g.Symbol, LastTime = today.AddSeconds(last * TickSeconds), PreClose = Path(g, today.AddDays(-1)).Price[TicksPerDay - 1],
                Opened = path.Price[0], Highest = path.Price[0], Lowest = path.Price[0], Last = price, LastVolume = volume,
                Bid = price - pip, Bid2 = price - 2 * pip, Bid3 = price - 3 * pip, Bid4 = price - 4 * pip, Bid5 = price - 5 * pip,
                Ask = price + pip, Ask2 = price + 2 * pip, Ask3 = price + 3 * pip, Ask4 = price + 4 * pip, Ask5 = price + 5 * pip,
                BidVolume = volume + 10, BidVolume2 = volume + 20, BidVolume3 = volume + 30, BidVolume4 = volume + 40, BidVolume5 = volume + 50,
                AskVolume = volume + 15, AskVolume2 = volume + 25, AskVolume3 = volume + 35, AskVolume4 = volume + 45, AskVolume5 = volume + 55
            };
            for (int k = 0; k <= last; k++)
            {
                quote.Highest = Math.Max(quote.Highest, path.Price[k]);
                quote.Lowest = Math.Min(quote.Lowest, path.Price[k]);
                quote.TotalVolume += path.Volume[k];
                quote.TotalTurnover += path.Price[k] * path.Volume[k];
            }
            return quote;
        }

        /// <summary>
        /// The latest tick as the quote servers push it.
        /// </summary>
        public QuoteTik Tik(Goods g)
        {
            DayQuote q = DayQuote(g);
            var tik = new QuoteTik { ExchangeCode = g.ExchangeCode, GoodsCode = g.GoodsCode, Sort = g.Sort, AtTime = q.LastTime, DecimalPlace = g.DecimalPlace };
            tik.Fields.Add(QuoteTikPart.GoodsCode, g.GoodsCode);
            tik.Fields.Add(QuoteTikPart.Name, g.Name);
            tik.Fields.Add(QuoteTikPart.DecimalPlace, g.DecimalPlace);
            tik.Fields.Add(QuoteTikPart.Last, q.Last);
            tik.Fields.Add(QuoteTikPart.LastVolume, q.LastVolume);
            tik.Fields.Add(QuoteTikPart.TotalVolume, q.TotalVolume);
            tik.Fields.Add(QuoteTikPart.TotalTurnover, q.TotalTurnover);
            tik.Fields.Add(QuoteTikPart.PreClose, q.PreClose);
            tik.Fields.Add(QuoteTikPart.Opened, q.Opened);
            tik.Fields.Add(QuoteTikPart.Highest, q.Highest);
            tik.Fields.Add(QuoteTikPart.Lowest, q.Lowest);
            tik.Fields.Add(QuoteTikPart.Bid, q.Bid);
            tik.Fields.Add(QuoteTikPart.BidVolume, q.BidVolume);
            tik.Fields.Add(QuoteTikPart.Ask, q.Ask);
            tik.Fields.Add(QuoteTikPart.AskVolume, q.AskVolume);
            return tik;
        }

        /// <summary>
        /// One plan per exchange, sort and day within [start, end], newest first: trading runs the whole
        /// day, so the second and third sessions stay DateTime.MinValue.
        /// </summary>
        public List<SettlementPlan> Plans(DateTime start, DateTime end)
        {
            Bounds(ref start, ref end);
            var plans = new List<SettlementPlan>();
            for (DateTime date = end.Date; date >= start.Date; date = date.AddDays(-1))
            {
                foreach (var group in Goods.Select(g => new { g.ExchangeCode, g.Sort }).Distinct())
                {
                    plans.Add(new SettlementPlan
                    {
                        ExchangeCode = group.ExchangeCode, Sort = group.Sort, ExchangeDate = date, EntryTime = date,
                        OpenTime = date, CloseTime = date.AddDays(1), SettlementTime = date.AddDays(1)
                    });
                }
            }
            return plans;
        }

        void Bounds(ref DateTime start, ref DateTime end)
        {
            DateTime now = DateTime.Now, first = DateTime.Today.AddDays(-historyDays);
            if (end == DateTime.MinValue || end > now) end = now;
            if (start < first) start = first;
        }

        static int Index(DateTime time)
        {
            return (int)(time.TimeOfDay.TotalSeconds / TickSeconds);
        }

        /// <summary>
        /// Ticks of the day that have happened: all of a past day, today's up to now.
        /// </summary>
        static int Available(DateTime date)
        {
            DateTime now = DateTime.Now;
            return date < now.Date ? TicksPerDay : date == now.Date ? Index(now) + 1 : 0;
        }

        int Hash(Goods g, int n)
        {
            unchecked
            {
                int hash = (int)2166136261 ^ seed;
                foreach (char c in g.Symbol + n) hash = (hash ^ c) * 16777619;
                return hash & int.MaxValue;
            }
        }

        double Anchor(Goods g, int day)
        {
            lock (anchors)
            {
                List<double> list;
                if (!anchors.TryGetValue(g.Symbol, out list)) anchors[g.Symbol] = list = new List<double> { (double)g.Price };
                while (list.Count <= day)
                {
                    list.Add(list[list.Count - 1] * (1 + (new Random(Hash(g, list.Count)).NextDouble() - 0.5) * 0.04));
                }
                return list[day];
            }
        }

        DayPath Path(Goods g, DateTime date)
        {
            return paths.GetOrAdd(g.Symbol + date.ToString("yyyyMMdd"), key =>
            {
                int day = (date - Epoch).Days;
                double from = Math.Log(Anchor(g, day)), to = Math.Log(Anchor(g, day + 1));
                var random = new Random(Hash(g, -day - 1));
                var walk = new double[TicksPerDay + 1];
                for (int k = 1; k <= TicksPerDay; k++) walk[k] = walk[k - 1] + (random.NextDouble() - 0.5) * 0.0004;
                var path = new DayPath();
                for (int k = 0; k < TicksPerDay; k++)
                {
                    double f = (double)k / TicksPerDay;
                    path.Price[k] = Math.Round((decimal)Math.Exp(from + walk[k] + f * (to - from - walk[TicksPerDay])), g.DecimalPlace);
                    path.Volume[k] = random.Next(1, 20);
                }
                return path;
            });
        }
    }
}
