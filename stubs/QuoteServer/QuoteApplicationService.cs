// Stand-in for the quote history service Zalrilia.Quote.IQuoteApplicationServiceDuplex (the WCF service that
// 034's HistoryClient / QuoteApplicationClientDuplex and the terminal's QuoteComponentProxy talk to): hosted
// with System.ServiceModel on NetTcpBinding (security None) at net.tcp://127.0.0.1:<port>/, one instance per
// session. Answers come from QuoteData; after Subscribe the session's symbols get their latest tick pushed
// through ICallback.QuoteTikReceive at once and then every QuoteData.TickSeconds.
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Zalrilia.Quote;

namespace QuoteServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class QuoteApplicationService : IQuoteApplicationServiceDuplex, IDisposable
    {
        static QuoteData data;
        Goods[] subscribed = new Goods[0];
        Timer timer;

        /// <summary>
        /// Opens the service on 127.0.0.1 at the given port, serving the given data.
        /// </summary>
        public static ServiceHost Open(QuoteData quoteData, int port)
        {
            data = quoteData;
            var host = new ServiceHost(typeof(QuoteApplicationService));
            host.AddServiceEndpoint(typeof(IQuoteApplicationServiceDuplex), new NetTcpBinding(SecurityMode.None), string.Format("net.tcp://127.0.0.1:{0}/", port));
            host.Open();
            return host;
        }

        public void IsOnline()
        {
        }

        public LoginResponse Login(string validString)
        {
            return new LoginResponse { IsSuccessed = !string.IsNullOrEmpty(validString) };
        }

        public bool Subscribe(string[] symbols)
        {
            subscribed = (symbols ?? new string[0]).Select(data.Find).Where(g => g != null).ToArray();
            var callback = OperationContext.Current.GetCallbackChannel<ICallback>();
            if (timer != null) timer.Dispose();
            timer = new Timer(state => Push(callback), null, 0, QuoteData.TickSeconds * 1000);
            return subscribed.Length > 0;
        }

        void Push(ICallback callback)
        {
            try
            {
                if (subscribed.Length > 0) callback.QuoteTikReceive(subscribed.Select(data.Tik).ToArray());
            }
            catch (Exception)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            if (timer != null) timer.Dispose();
        }

        public DayQuote GetLastDayQuote(string symbol)
        {
            Goods g = data.Find(symbol);
            return g == null ? null : data.DayQuote(g);
        }

        public DayQuote[] GetLastDayQuotes(string[] symbols)
        {
            return (symbols ?? new string[0]).Select(GetLastDayQuote).ToArray();
        }

        public SettlementPlan[] GetLastSettlementPlans()
        {
            return data.Plans(DateTime.Today, DateTime.MinValue).ToArray();
        }

        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, DateTime startTime, DateTime endTime, short topN)
        {
            var plans = data.Plans(startTime, endTime).Where(p => int.Parse(p.ExchangeCode) == int.Parse(exchangeCode) && p.Sort == sort);
            return (topN > 0 ? plans.Take(topN) : plans).ToArray();
        }

        public SettlementPlan[] GetAllSettlementPlans()
        {
            return data.Plans(DateTime.MinValue, DateTime.MinValue).ToArray();
        }

        public HistoryCycleClose[] GetHistoryCycleClose(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, short topN)
        {
            return GetHistoryCycle(symbol, cycle, startTime, endTime, topN).Select(c => new HistoryCycleClose { StartTime = c.StartTime, Closed = c.Closed }).ToArray();
        }

        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, short topN)
        {
            Goods g = data.Find(symbol);
            int minutes = Minutes(cycle);
            return g == null || minutes == 0 ? new HistoryCycle[0] : data.Bars(g, minutes, startTime, endTime, topN).ToArray();
        }

        public HistoryTikPrice[] GetHistoryTikPrice(string symbol, DateTime startTime, DateTime endTime, short topN)
        {
            return GetHistoryTik(symbol, startTime, endTime, topN).Select(t => new HistoryTikPrice { AtTime = t.AtTime, Price = t.Price }).ToArray();
        }

        public HistoryTik[] GetHistoryTik(string symbol, DateTime startTime, DateTime endTime, short topN)
        {
            Goods g = data.Find(symbol);
            return g == null ? new HistoryTik[0] : data.Ticks(g, startTime, endTime, topN).ToArray();
        }

        public GoodsProperty[] GetGoodsProperty(int exchangecode, int sort)
        {
            return GetGoodsPropertys().Where(p => int.Parse(p.ExchangeCode) == exchangecode && p.Sort == sort).ToArray();
        }

        public GoodsProperty[] GetGoodsPropertys()
        {
            return data.Goods.Select(g => new GoodsProperty { ExchangeCode = g.ExchangeCode, Sort = g.Sort, GoodsCode = g.GoodsCode, Symbol = g.Symbol, Name = g.Name, DecimalPlace = g.DecimalPlace }).ToArray();
        }

        /// <summary>
        /// Bar length of a cycle; cycles longer than a day are built by the client from day bars.
        /// </summary>
        static int Minutes(Cycle cycle)
        {
            switch (cycle)
            {
                case Cycle.Minute1: return 1;
                case Cycle.Minute5: return 5;
                case Cycle.Minute30: return 30;
                case Cycle.Minute60: return 60;
                case Cycle.Minute120: return 120;
                case Cycle.Minute240: return 240;
                case Cycle.Day: return 1440;
                default: return 0;
            }
        }
    }
}
