/*
 * Fetches quote data from a duplex WCF service over net.tcp and keeps historical candles in a
 * local store reached through DatabaseAccess. Callers first register addresses with
 * AddEndPointAddr, which also preloads the goods list and settlement plans. After that, each
 * service method reuses one shared client or rebuilds it on the first address, and reports failure
 * as null or false. The two GetHistoryCycle overloads answer from the local store when its
 * recorded range covers the request. Otherwise they start a background worker that fetches from
 * the server and raises CreateHistoryCycle; the standard worker also stores the candles and widens
 * the recorded range. Pushed ticks arrive through QuoteTikReceive and are passed on through
 * GetQuoteTiks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Zalrilia.Quote.SqliteDal;
using System.Security.Policy;
using System.Text.RegularExpressions;

namespace Zalrilia.Quote.HistoryClient
{
    /// <summary>
    /// user should use following call stack dealing with data when using DuplexChannel
    /// </summary>
    public class QuoteRequestProcess : Component, ICallback
    {
        /// <summary>
        /// handle duplex event
        /// </summary>
        private object subHisCycle = new object();

        /// <summary>
        /// Each key object is used only as an identity in the component's Events list, so the two
        /// events keep separate handler chains; subHisCycle above serves CreateHistoryCycle.
        /// </summary>
        private object subQuoteTik = new object();

         /// <summary>
         /// Raised from the background fetch workers with the candles they got from the server;
         /// handlers are started one by one with BeginInvoke, so they run on thread-pool threads,
         /// not on the caller's thread.
         /// </summary>
         public event EventHandler<HistoryCycleResponseEventArgs> CreateHistoryCycle
        {
            add
            {
                Events.AddHandler(subHisCycle, value);
            }
            remove
            {
                Events.RemoveHandler(subHisCycle, value);
            }
        }

        /// <summary>
        /// Raised when the service pushes ticks through QuoteTikReceive; a null or empty push
        /// raises nothing.
        /// </summary>
        public event EventHandler<QuoteTikResponseEventArgs> GetQuoteTiks
        {
            add
            {
                Events.AddHandler(subQuoteTik, value);
            }
            remove
            {
                Events.RemoveHandler(subQuoteTik, value);
            }
        }

        /// <summary>
        /// Static, so every instance shares one address list, and each new instance clears it in
        /// its constructor. Only the first entry is ever used for connecting.
        /// </summary>
        private static List<string> addrList = new List<string>();
        /// <summary>
        /// Bound in the constructor to GetHisCycleDataFromWcfServer; the Cycle overload of
        /// GetHistoryCycle starts it with BeginInvoke, so the server fetch runs on a thread-pool
        /// thread while the caller gets local data at once.
        /// </summary>
        private RequestCycleDataHandler requestHandler;//异步方法对象
        /// <summary>
        /// Bound to GetHisCustomCycleDataFromWcfServer and started the same way by the TimeSpan
        /// overload.
        /// </summary>
        private RequestCycleDataHandler requestCustomHandler;//异步方法对象
        /// <summary>
        /// Static store shared by all instances; both query paths read stored ranges and candles
        /// from it, and the standard worker writes fetched candles back.
        /// </summary>
        private static DatabaseAccess dbAccess = new DatabaseAccess();
        /// <summary>
        /// Static, so setting it on one instance changes bucketing for all; when true, custom spans
        /// are cut along settlement plan sessions instead of from midnight.
        /// </summary>
        private static bool QuoteCycleBySettlementPlan = false;
        /// <summary>
        /// The one duplex client every call goes through; null until the first call that needs it,
        /// and replaced whenever IsOnline throws.
        /// </summary>
        private QuoteApplicationClientDuplex client;
        /// <summary>
        /// Wraps this object, so messages the service pushes back, such as QuoteTikReceive, are
        /// handled by this instance.
        /// </summary>
        private InstanceContext callback;
        /// <summary>
        /// Maps the symbol followed by the cycle's enum name to the time range already held
        /// locally. Foreground queries fill it and worker threads update it, so it uses the
        /// synchronized wrapper, which locks each write.
        /// </summary>
        private Hashtable CycleInfoTable = Hashtable.Synchronized(new Hashtable());
        private Regex regex = new Regex("^net.tcp://(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5]):?\\d{0,5}$");
        /// <summary>
        /// Name of the client endpoint configuration; a blank value falls back to "nettcp" in
        /// GetEndpointClient.
        /// </summary>
        private String _endpointConfigurationName;
        /// <summary>
        /// Used to find a symbol's exchange and sort; loaded when the first address is added and
        /// reloaded whenever a symbol is missing.
        /// </summary>
        private List<GoodsProperty> goodsPropertyList = new List<GoodsProperty>();
        /// <summary>
        /// Searched by exchange, sort and time when custom spans are folded by plan; loaded like
        /// the goods list and reloaded on a miss.
        /// </summary>
        private List<SettlementPlan> settlementPlanList = new List<SettlementPlan>();

        /// <summary>
        /// Clearing the static list here drops addresses that another instance registered. The
        /// callback context is built before any client exists because GetEndpointClient hands it to
        /// every new client. Callers therefore register addresses after construction; until then
        /// every service call finds no client and fails.
        /// </summary>
        public QuoteRequestProcess(String endpointConfigurationName)
        {
            _endpointConfigurationName = endpointConfigurationName;
            addrList.Clear();
            //开启一个线程处理请求
            requestHandler = new RequestCycleDataHandler(GetHisCycleDataFromWcfServer);
            requestCustomHandler = new RequestCycleDataHandler(GetHisCustomCycleDataFromWcfServer);
            callback = new InstanceContext(this);
        }

        /// <summary>
        /// 已开市合约清算价判断k线分时
        /// </summary>
        /// <param name="QuoteCycleBySP"></param>
        /// 
        public void SetQuoteCycleBySettlementPlan(bool QuoteCycleBySP)
        {
            // Takes effect on the next custom-span fold in every instance, since the flag is
            // static; standard cycles are not affected.
            QuoteCycleBySettlementPlan = QuoteCycleBySP;
        }
    
        /// <summary>
        /// Add your client endpoint address.such as "net.tcp://192.168.1.123:9509".
        /// You may add more than one end point address.
        /// Current client will  call wcf service provider.
        /// </summary>
        /// <param name="endPointAddr"></param>
        /// 
      

        public bool AddEndPointAddr(String[] endPointAddr)
        {
            // A null array throws here rather than returning false. An empty array returns false
            // and leaves the list as it was.
            if (endPointAddr.Count() == 0)
                return false;
           
                // Addresses are checked and added one at a time, so a bad entry partway through
                // clears the whole list, including entries from earlier calls, and returns false.
                for (int i = 0; i < endPointAddr.Length; i++)
                {
                    var addr = endPointAddr[i];
                    if (!regex.Match(addr).Success)
                    {
                        addrList.Clear();
                        return false;
                    }
                    
                    // The address goes in before the fetches below because those calls find no
                    // live client and build one from the first list entry.
                    addrList.Add(addr);
                    // Goods and plans are fetched only while their lists are empty, so with
                    // several addresses the service is normally asked once; a failed fetch leaves
                    // the list empty, and the next address tries again.
                    if (goodsPropertyList.Count == 0)
                    {
                        var ds = GetGoodsPropertys();
                        if (ds != null && ds.Any())
                        {
                            goodsPropertyList = ds.ToList();
                        }
                    }
                    if (settlementPlanList.Count == 0)
                    {
                        var ds = GetSettlementPlans();
                        if (ds != null && ds.Any())
                        {
                            settlementPlanList = ds.ToList();
                        }
                    }
                }
          
            // True means every address matched the pattern; the goods and plan fetches may still
            // have failed.
            return true;
        }

        #region wcf total service method
        /// <summary>
        /// call wcf login service to check login user.
        /// <param name="validString">
        /// "username=user1&password=pass&brokerid=1000&systemid=1000&compreply=1"
        /// </param>
        /// The parameter(s) define the name of the user, password, brokerID, systemid and whether the login reply contains commodity market.
        /// Return the LoginResponse, success or fail.
        /// </summary>
        public LoginResponse Login(string validString)
        {
            // Every service call starts this way. IsOnline is tried on the current client; if it
            // throws, including the NullReferenceException when no client exists yet, a new client
            // is built. The loop breaks after one pass, so it is always built for the first
            // registered address. With no addresses the client field stays as it was.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            // GetEndpointClient can return null, and any exception from the call itself is
            // swallowed, so null is the only failure signal the caller sees.
            if (client != null)
            {
                try
                {
                    return client.Login(validString);
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// subscribe commodity real and history quote 
        /// </summary>
        /// <param name="symbols">symbol array</param>
        /// <returns></returns>
        public bool Subscribe(string[] symbols)
        {
            // Same reconnect step as Login; false covers no client, a failed call, or a false
            // reply from the service.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.Subscribe(symbols);
                }
                catch
                {

                }
            }

            return false;
        }
        /// <summary>
        /// get endpoint url,then create client.
        /// </summary>
        /// <param name="URl"></param>
        /// <returns></returns>
        public QuoteApplicationClientDuplex GetEndpointClient(string URl)
        {
            // A null URl throws on Trim; a blank one gives null without touching the service.
            if (string.IsNullOrEmpty(URl.Trim())) return null;

            try
            {
                // The endpoint settings come from configuration under the given name, and the
                // address is then replaced with URl, so one configuration entry serves every
                // registered address.
                QuoteApplicationClientDuplex client =
                    new QuoteApplicationClientDuplex(callback,
                        string.IsNullOrWhiteSpace(this._endpointConfigurationName) ? "nettcp" : this._endpointConfigurationName);

                client.Endpoint.Address = new EndpointAddress(URl);
                return client;
            }
            catch (Exception)
            {
                // Any failure while building the client, such as a configuration name that is not
                // found, turns into null, which callers treat as no connection.
                return null;
            }
        }
        /// <summary>
        /// get latest day quote info by commodity symbol.
        /// <param name="symbol">symbol</param>
        /// <returns></returns>
        public DayQuote GetLastDayQuote(string symbol)
        {
            // Same reconnect step as Login; returns one symbol's day quote, or null on any
            // failure.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetLastDayQuote(symbol);
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// get whole commodity close policy information
        /// </summary>
        /// <returns></returns>
        public SettlementPlan[] GetLastSettlementPlans()
        {
            // Calls the service's GetLastSettlementPlans. The parameterless GetSettlementPlans
            // below calls GetAllSettlementPlans instead, and only that one refills
            // settlementPlanList.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetLastSettlementPlans();
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// get commodity close policy information
        /// </summary>
        /// <param name="exchangeCode">Exchange code</param>
        /// <param name="sort">commodity sort</param>
        /// <param name="startTime">PriceSettlement entry time</param>
        /// <param name="endTime">PriceSettlement settlement time.</param>
        /// <param name="topN">max record amount,if it's zero means all records</param>
        /// <returns></returns>
        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, DateTime startTime, DateTime endTime, short topN)
        {
            // Parameters go straight to the service; no range or order checks are done on this
            // side.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetSettlementPlans(exchangeCode, sort, startTime, endTime, topN);
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// get whole commodity close policy information
        /// </summary>
        /// <returns></returns>
        public SettlementPlan[] GetSettlementPlans()
        {
            // This overload fills settlementPlanList at address registration and again on plan
            // misses while custom spans are folded.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetAllSettlementPlans();
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// Query commodity cycle information,it just contains open,close,highest and lowest four points.
        /// </summary>
        /// <param name="symbol">commodity symbol</param>
        /// <param name="cycle">cycle type</param>
        /// <param name="startTime">time start,if start==DateTime.MinValue start with the latest.</param>
        /// <param name="endTime">time end,if end==DateTime.MinValue end with the latest.</param>
        /// <param name="topN">max record amount,if it's zero means all records</param>
        /// <returns></returns>
        public HistoryCycleClose[] GetHistoryCycleClose(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, short topN)
        {
            // Unlike GetHistoryCycle, this never reads the local store or the recorded ranges; it
            // always asks the service.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetHistoryCycleClose(symbol, cycle, startTime, endTime, topN);
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// Query commodity cycle information
        /// </summary>
        /// <param name="symbol">commodity symbol</param>
        /// <param name="cycle">cycle type</param>
        /// <param name="startTime">time start,if start==DateTime.MinValue start with the latest.</param>
        /// <param name="endTime">time end,if end==DateTime.MinValue end with the latest.</param>
        /// <param name="topN">max record amount,if it's zero means all records</param>
        /// <returns></returns>
        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            if (string.IsNullOrEmpty(symbol) || symbol.Length != 9 || (startTime == DateTime.MinValue && endTime == DateTime.MinValue) ||
                (endTime > DateTime.MinValue && DateTime.Compare(startTime, endTime) > 0) || !Enum.IsDefined(typeof(Cycle), cycle))
            {
                // Rejected here: a symbol not exactly nine characters long, both times unset, a
                // set end earlier than the start, or a cycle value outside the enum. So from here
                // on at least one of the two times is set.
                ret = RetMessageCode.RetParamInvalid;
                return null;
            }
            // Zero means no limit and becomes short.MaxValue. That value is used both to back-fill
            // a missing start and as the topN sent to the server.
            if (topN == 0)
                topN = short.MaxValue;
            // The caller's times are kept because startTime and endTime are filled in below, while
            // the server request must carry what the caller asked for.
            DateTime originStartTime = startTime;
            DateTime originEndTime = endTime;
            List<HistoryCycle> hisList = new List<HistoryCycle>();
            SaveGoodsCycleInfo sinfo = new SaveGoodsCycleInfo();

            // Cycles above a day are stored and read as day candles and rolled up on return, so
            // their stored range is looked up under DayCycle. Ranges are kept per symbol and
            // stored cycle.
            var infoKey = symbol + (cycle > Cycle.Day ? Cycle.Day : cycle);
            // A range is loaded from the store once per key and then served from the table. A null
            // range is not cached, so the store is asked again on the next call.
            if (!CycleInfoTable.ContainsKey(infoKey))
            {
                if (cycle > Cycle.Day)
                {
                    sinfo = dbAccess.GetSaveGoodsQuoteInfo(symbol, Cycle.Day, out ret);
                }
                else
                {
                    sinfo = dbAccess.GetSaveGoodsQuoteInfo(symbol, cycle, out ret);
                }
                if (sinfo != null)
                    CycleInfoTable.Add(infoKey, sinfo);
            }
            else
                sinfo = (SaveGoodsCycleInfo)CycleInfoTable[infoKey];
            // Nothing is recorded for this symbol and cycle. The server fetch runs in the
            // background and the caller gets null with RetMetadataFileInvalid, so the candles
            // arrive through CreateHistoryCycle or a later call.
            if (sinfo == null)
            {
                var reqParam = new CycleRequestParam();
                reqParam.Symbol = symbol;
                reqParam.cycle = cycle;
                reqParam.startTime = originStartTime;
                reqParam.endTime = originEndTime;
                reqParam.topN = topN;

                requestHandler.BeginInvoke(reqParam, null, null);
                ret = RetMessageCode.RetMetadataFileInvalid;
                return null;
            }
            // Back-fills the start from the end by topN cycles. Example: Minute30 with topN 48
            // starts 1440 minutes, one day, before the end. Week counts seven days per cycle, and
            // Year steps back whole years without snapping.
            if (startTime == DateTime.MinValue)
            {
                switch (cycle)
                {
                    case Cycle.Minute1:
                        startTime = endTime.AddMinutes(-topN);
                        break;
                    case Cycle.Minute5:
                        startTime = endTime.AddMinutes(-topN * 5);
                        break;
                    case Cycle.Minute30:
                        startTime = endTime.AddMinutes(-topN * 30);
                        break;
                    case Cycle.Minute240:
                        startTime = endTime.AddMinutes(-topN * 240);
                        break;
                    case Cycle.Day:
                        startTime = endTime.AddDays(-topN);
                        break;
                    case Cycle.Week:
                        startTime = endTime.AddDays(-topN * 7);
                        break;
                    case Cycle.Month:
                        startTime = endTime.AddMonths(-topN);
                        startTime = startTime.AddDays(1 - startTime.Day).Date;//回到每月1号零点
                        break;
                    // Steps back three months for each cycle after the first, plus the end's month
                    // number. Example: topN 2 with an end on the 15th of May gives 3 + 5 = 8
                    // months back, the 15th of September of the year before, which is then snapped
                    // to the 1st.
                    case Cycle.Quarter:
                        int monthMinus = (topN - 1) * 3 + endTime.Month;
                        startTime = endTime.AddMonths(-monthMinus);
                        startTime = startTime.AddDays(1 - startTime.Day).Date;//回到每月1号零点
                        break;
                    case Cycle.Year:
                        startTime = endTime.AddYears(-topN);
                        break;
                    default:
                        break;
                }
            }

            // The two fill-ins never both run, because validation rejected two unset times; an
            // unset end means up to now.
            if (endTime == DateTime.MinValue)
                endTime = DateTime.Now;
            // Together the four cases accept any overlap of the stored range with the requested
            // one, ends included. A stored range that starts before the request either ends inside
            // it or covers it; one that starts inside the request either ends inside it or runs
            // past it. Disjoint ranges skip the local read.
            if ((DateTime.Compare(sinfo.StartTime, startTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0) || //already contains
                (DateTime.Compare(sinfo.StartTime, startTime) >= 0 && DateTime.Compare(sinfo.EndTime, endTime) <= 0) ||
                //already contains,and local start time is greater than request
                (DateTime.Compare(sinfo.StartTime, startTime) >= 0 && DateTime.Compare(sinfo.StartTime, endTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0) ||
                ((DateTime.Compare(sinfo.EndTime, startTime) >= 0 && DateTime.Compare(sinfo.EndTime, endTime) <= 0 && DateTime.Compare(sinfo.StartTime, startTime) <= 0)))
            {
                // Cycles above Day read day candles here; they are rolled up later in
                // GetRetCycleData.
                var currentCycle = cycle;
                if (cycle > Cycle.Day)
                    currentCycle = Cycle.Day;
                var hisCycles = dbAccess.GetHistoryCycle(symbol, currentCycle, startTime, endTime, out ret);
                if (hisCycles != null)
                    hisList = hisCycles.ToList();
            }
            // second find from local database,return the result and use worker thread to update local database
            ret = RetMessageCode.RetMetadataFileInvalid;
            // Local data is returned alone only when the stored range covers the whole request. A
            // partial or empty result also starts a background fetch for the original range, whose
            // answer arrives through CreateHistoryCycle. ret is RetMetadataFileInvalid on both
            // paths.
            if (hisList.Any() && DateTime.Compare(sinfo.StartTime, startTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0)
                return GetRetCycleData(cycle, hisList);
            var reqParam2 = new CycleRequestParam();
            reqParam2.Symbol = symbol;
            reqParam2.cycle = cycle;
            reqParam2.startTime = originStartTime;
            reqParam2.endTime = originEndTime;
            reqParam2.topN = topN;
            requestHandler.BeginInvoke(reqParam2, null, null);
            // Can be null when nothing overlapped, because GetRetCycleData maps an empty list to
            // null.
            return GetRetCycleData(cycle, hisList);
        }

        /// <summary>
        /// Maps a null or empty list to null. Cycles above Day pass the day candles to a
        /// CalcGTDayQuote made for the requested cycle; shorter cycles return the list unchanged.
        /// </summary>
        internal HistoryCycle[] GetRetCycleData(Cycle cycle, List<HistoryCycle> hisList)
        {
            if (hisList == null || !hisList.Any()) return null;
            if (cycle > Cycle.Day)
            {
                CalcGTDayQuote cg = new CalcGTDayQuote(cycle);
                return cg.GetHistoryCycle(hisList);
            }
            return hisList.ToArray();
        }

        /// <summary>
        /// Picks the largest base cycle whose length divides the span, testing from the largest
        /// down, after the int cast drops seconds. Examples: 480 minutes gives Minute240, 90 gives
        /// Minute30, 45 gives Minute5, 7 gives Minute1. Any span of a day or more gives Day, and a
        /// span under a minute gives NoneCycle.
        /// </summary>
        internal Cycle GetCycleFromTimeSpan(TimeSpan tspan)
        {
            int minutes = (int)tspan.TotalMinutes;

            if (minutes == 0) return Cycle.NoneCycle;
            if (tspan.Days > 0)
                return Cycle.Day;
            if (minutes % 240 == 0)
                return Cycle.Minute240;
            if (minutes % 30 == 0)
                return Cycle.Minute30;
            if (minutes % 5 == 0)
                return Cycle.Minute5;

            return Cycle.Minute1;
        }
        /// <summary>
        /// Query commodity cycle information
        /// </summary>
        /// <param name="symbol">commodity symbol</param>
        /// <param name="tspan">cycle time span</param>
        /// <param name="startTime">time start,if start==DateTime.MinValue start with the latest.</param>
        /// <param name="endTime">time end,if end==DateTime.MinValue end with the latest.</param>
        /// <param name="topN">max record amount,if it's zero means all records</param>
        /// <returns></returns>
        public HistoryCycle[] GetHistoryCycle(string symbol, TimeSpan tspan, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            //limit 时间区间
            if (string.IsNullOrEmpty(symbol) || symbol.Length > 9 || (int)tspan.TotalMinutes == 0 || (startTime == DateTime.MinValue && endTime == DateTime.MinValue))
            {
                // This overload lets through a symbol of up to nine characters and rejects spans
                // under a minute and two unset times. Unlike the Cycle overload, it does not check
                // that the start comes before the end.
                ret = RetMessageCode.RetParamInvalid;
                return null;
            }

            DateTime originStartTime = startTime;
            DateTime originEndTime = endTime;
            if (topN == 0)
                topN = short.MaxValue;
            // The span is served from the base cycle chosen by GetCycleFromTimeSpan; the range
            // lookup, the local read and the background fetch all use that base cycle.
            Cycle ccycle = GetCycleFromTimeSpan(tspan);
            List<HistoryCycle> hisList = new List<HistoryCycle>();

            SaveGoodsCycleInfo sinfo = new SaveGoodsCycleInfo();

            if (!CycleInfoTable.ContainsKey(symbol + ccycle))
            {
                sinfo = dbAccess.GetSaveGoodsQuoteInfo(symbol, ccycle, out ret);
                if (sinfo != null)
                    CycleInfoTable.Add(symbol + ccycle, sinfo);
            }
            else
            {
                sinfo = (SaveGoodsCycleInfo)CycleInfoTable[symbol + ccycle];
            }
            // As in the Cycle overload, with no stored range the caller gets null now and gets the
            // folded candles later through CreateHistoryCycle, raised by the custom worker.
            if (sinfo == null)
            {
                var reqParam = new CycleRequestParam();
                reqParam.Symbol = symbol;
                reqParam.cycle = ccycle;
                reqParam.startTime = originStartTime;
                reqParam.endTime = originEndTime;
                reqParam.topN = topN;
                reqParam.tSpan = tspan;
                requestCustomHandler.BeginInvoke(reqParam, null, null);
                ret = RetMessageCode.RetMetadataFileInvalid;
                return null;
            }
            int totalMinutes = (int)tspan.TotalMinutes;
            // Without a start time, the start is topN spans back from the end, and topN is scaled
            // to the number of base candles needed. Example: span 15 minutes, topN 100 gives 1500.
            // Products past short.MaxValue, such as the default short.MaxValue when topN was 0,
            // are held at short.MaxValue.
            if (startTime == DateTime.MinValue)
            {
                switch (ccycle)
                {
                    case Cycle.Minute1:
                    case Cycle.Minute5:
                    case Cycle.Minute30:
                    case Cycle.Minute240:
                        startTime = endTime.AddMinutes(-topN * totalMinutes);
                        topN = (short)Math.Min(topN * totalMinutes, short.MaxValue);
                        break;
                    // For spans of a day or more the span is counted in whole days, so from here
                    // the variable holds days. Example: a two-day span with topN 10 starts 20 days
                    // back and asks for 20 day candles.
                    case Cycle.Day:
                        totalMinutes = tspan.Days;
                        startTime = endTime.AddDays(-topN * totalMinutes);
                        topN = (short)Math.Min(topN * totalMinutes, short.MaxValue);
                        break;
                    default:
                        break;
                }
            }
            if (endTime == DateTime.MinValue)
                endTime = DateTime.Now;
            if ((DateTime.Compare(sinfo.StartTime, startTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0) || //already contains
                (DateTime.Compare(sinfo.StartTime, startTime) >= 0 && DateTime.Compare(sinfo.EndTime, endTime) <= 0) || //already contains,and local start time is greater than request
                (DateTime.Compare(sinfo.StartTime, startTime) >= 0 && DateTime.Compare(sinfo.StartTime, endTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0) ||
                ((DateTime.Compare(sinfo.EndTime, startTime) >= 0 && DateTime.Compare(sinfo.EndTime, endTime) <= 0 && DateTime.Compare(sinfo.StartTime, startTime) <= 0)))
            {
                // Candles are read at the base cycle and folded into the requested span; a fold
                // that yields nothing leaves hisList empty.
                var hisCycles = dbAccess.GetHistoryCycle(symbol, ccycle, startTime, endTime, out ret);
                if (hisCycles != null && hisCycles.Any())
                {
                    var dayCycleList = GetCustomMinuteFromExsitCycle(tspan, symbol, hisCycles.ToList());
                    if (dayCycleList != null && dayCycleList.Any())
                        hisList = dayCycleList.ToList();
                }
            }

            // second find from local database,return the result and use worker thread to update local database
            ret = RetMessageCode.RetMetadataFileInvalid;
            // Returns an empty array, never null, when nothing was found, unlike the Cycle
            // overload. The background request carries the scaled topN when the start was
            // back-filled.
            if (hisList.Any() && DateTime.Compare(sinfo.StartTime, startTime) <= 0 && DateTime.Compare(sinfo.EndTime, endTime) >= 0)
                return hisList.ToArray();

            var reqParam2 = new CycleRequestParam();
            reqParam2.Symbol = symbol;
            reqParam2.cycle = ccycle;
            reqParam2.startTime = originStartTime;
            reqParam2.endTime = originEndTime;
            reqParam2.topN = topN;
            reqParam2.tSpan = tspan;
            requestCustomHandler.BeginInvoke(reqParam2, null, null);
            return hisList.ToArray();
        }
        #endregion

        #region call worker thread
        // worker thread to request wcf sevice to obtain history cycle data
        public void GetHisCycleDataFromWcfServer(CycleRequestParam param)
        {
            // Runs on a thread-pool thread through requestHandler. It shares the client field with
            // foreground calls and may replace it with the same reconnect step as Login. Any
            // exception after connecting is swallowed, so a failure shows only as a missing event.
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    // Cycles above Day are asked for as day candles, matching how they are stored.
                    Cycle cycle = param.cycle;
                    if (param.cycle > Cycle.Day)
                        cycle = Cycle.Day;
                    var scycles = client.GetHistoryCycle(param.Symbol, cycle, param.startTime, param.endTime, param.topN);
                    if (scycles != null && scycles.Any())
                    {
                        // The event carries the requested cycle, rolled up when it is above Day,
                        // while the store and the range table below keep the fetched base candles.
                        HistoryCycleResponseParam res = new HistoryCycleResponseParam();
                        res.Symbol = param.Symbol;
                        res.cycle = param.cycle;
                        if (param.cycle > Cycle.Day)
                        {
                            CalcGTDayQuote cg = new CalcGTDayQuote(param.cycle);
                            HistoryCycle[] cquotes = cg.GetHistoryCycle(scycles.ToList());
                            res.hisList = cquotes.ToList();
                        }
                        else
                            res.hisList = scycles.ToList();
                        // Each handler is started separately with BeginInvoke, so a slow handler
                        // holds up neither the others nor the database write that follows.
                        if (Events[subHisCycle] != null)
                        {
                            var ee = new HistoryCycleResponseEventArgs(res);
                            foreach (EventHandler<HistoryCycleResponseEventArgs> d in Events[subHisCycle].GetInvocationList())
                                d.BeginInvoke(this, ee, null, null);
                        }
                        // Candles are written at the stored cycle, the same cycle used in the
                        // range key read next.
                        dbAccess.InsertOrUpdateCycle(param.Symbol, cycle, scycles);
                        // The branches treat the first fetched candle as the newest and the last
                        // as the oldest. If the whole stored range lies before the oldest fetched
                        // candle, the gap from the stored end to that candle is fetched with topN
                        // 0 and stored. If the stored range starts after the newest fetched
                        // candle, the gap from that candle to the stored start is fetched the same
                        // way.
                        SaveGoodsCycleInfo info = (SaveGoodsCycleInfo)CycleInfoTable[param.Symbol + cycle];
                        //待require的数据 时间比received数据小
                        if (DateTime.Compare(info.StartTime, scycles[scycles.Count() - 1].StartTime) < 0 && DateTime.Compare(info.EndTime, scycles[scycles.Count() - 1].StartTime) < 0)
                        {
                            var histCycle = client.GetHistoryCycle(param.Symbol, cycle,
                                 info.EndTime, scycles[scycles.Count() - 1].StartTime, 0);
                            if (histCycle != null && histCycle.Any())
                            {
                                dbAccess.InsertOrUpdateCycle(param.Symbol, cycle, histCycle);
                                // After the earlier gap is filled, the recorded end moves up to
                                // the newest fetched candle, so the range now spans both parts.
                                info.EndTime = scycles[0].StartTime;
                                CycleInfoTable[param.Symbol + cycle] = info;
                            }
                        }
                        else if (DateTime.Compare(info.StartTime, scycles[0].StartTime) > 0 && DateTime.Compare(info.StartTime, scycles[scycles.Count() - 1].StartTime) > 0)
                        {
                            var histCycle = client.GetHistoryCycle(param.Symbol, cycle,
                             scycles[0].StartTime, info.StartTime, 0);
                            if (histCycle != null && histCycle.Any())
                            {
                                dbAccess.InsertOrUpdateCycle(param.Symbol, cycle, histCycle);
                                // After the later gap is filled, the recorded start moves back to
                                // the oldest fetched candle.
                                info.StartTime = scycles[scycles.Count() - 1].StartTime;
                                CycleInfoTable[param.Symbol + cycle] = info;
                            }
                        }
                        else
                        {
                            // Overlapping ranges need no gap fetch; the recorded range is only
                            // widened to take in the fetched candles.
                            if (DateTime.Compare(info.StartTime, scycles[scycles.Count() - 1].StartTime) > 0)
                                info.StartTime = scycles[scycles.Count() - 1].StartTime;
                            if (DateTime.Compare(info.EndTime, scycles[0].StartTime) < 0)
                                info.EndTime = scycles[0].StartTime;
                            CycleInfoTable[param.Symbol + cycle] = info;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Fetches base-cycle candles for a custom span, folds them, and raises CreateHistoryCycle
        /// with cycle Cycle.Min and the span set; those two fields are what set a custom result
        /// apart from a standard one. Nothing is written to the store or the range table here, so a
        /// later custom query over the same uncovered range fetches again.
        /// </summary>
        public void GetHisCustomCycleDataFromWcfServer(CycleRequestParam param)
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    // The base cycle and topN come from the request; topN was already scaled by
                    // the caller when the start was back-filled.
                    var scycles = client.GetHistoryCycle(param.Symbol, param.cycle, param.startTime, param.endTime, param.topN);
                    if (scycles != null && scycles.Any())
                    {
                        var hisList = GetCustomMinuteFromExsitCycle(param.tSpan, param.Symbol, scycles.ToList());
                        if (hisList != null && hisList.Any())
                        {
                            HistoryCycleResponseParam res = new HistoryCycleResponseParam();
                            res.Symbol = param.Symbol;
                            res.cycle = Cycle.Min;
                            res.hisList = hisList.ToList();
                            res.tSpan = param.tSpan;
                            if (Events[subHisCycle] != null)
                            {
                                var ee = new HistoryCycleResponseEventArgs(res);
                                foreach (EventHandler<HistoryCycleResponseEventArgs> d in Events[subHisCycle].GetInvocationList())
                                    d.BeginInvoke(this, ee, null, null);
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Batch form of GetLastDayQuote, with the same reconnect step; null on any failure.
        /// </summary>
        public DayQuote[] GetLastDayQuotes(string[] symbols)
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetLastDayQuotes(symbols);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Tick prices go straight to the service, with no local storage.
        /// </summary>
        public HistoryTikPrice[] GetHistoryTikPrice(string symbol, DateTime startTime, DateTime endTime, short topN)
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetHistoryTikPrice(symbol, startTime, endTime, topN);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Full ticks, likewise fetched from the service every time.
        /// </summary>
        public HistoryTik[] GetHistoryTik(string symbol, DateTime startTime, DateTime endTime, short topN)
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetHistoryTik(symbol, startTime, endTime, topN);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Filtered goods query; its result does not refill goodsPropertyList.
        /// </summary>
        public GoodsProperty[] GetGoodsProperty(int exchangecode, int sort)
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetGoodsProperty(exchangecode, sort);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Unfiltered goods list; this call fills goodsPropertyList at address registration and on
        /// a symbol miss while folding.
        /// </summary>
        public GoodsProperty[] GetGoodsPropertys()
        {
            try
            {
                client.IsOnline();
            }
            catch
            {
                foreach (var addr in addrList)
                {
                    client = GetEndpointClient(addr);
                    break;
                }
            }
            if (client != null)
            {
                try
                {
                    return client.GetGoodsPropertys();
                }
                catch
                {
                }
            }
            return null;
        }
        #endregion

        #region private method
        /// <summary>
        /// Rebuilds candles of an arbitrary span from finer stored or fetched candles. Input is
        /// sorted ascending first so UpdateCycle sees candles in time order; the result comes out
        /// newest first. Returns null on empty input, a span under one minute, a blank symbol, or a
        /// symbol not found even after refreshing the goods list; with bucketing by plan on, also
        /// when the goods or a candle's plan is not found and its refresh returned nothing.
        /// </summary>
        private HistoryCycle[] GetCustomMinuteFromExsitCycle(TimeSpan span, string symbol, List<HistoryCycle> hisList)
        {
            if (hisList == null || !hisList.Any() || (int)span.TotalMinutes == 0 || string.IsNullOrWhiteSpace(symbol)) return null;
            SettlementPlan plan = null;

            // Keys are bucket starts, so each key gathers every base candle of one output candle,
            // and the sorted keys let the result be read back in time order.
            SortedList<DateTime, HistoryCycle> needList = new SortedList<DateTime, HistoryCycle>();
            hisList = hisList.OrderBy(item => item.StartTime).ToList();
            // Goods are only needed to find plans; without plan bucketing, a goods list that
            // cannot be refreshed does not stop the fold.
            var goods = goodsPropertyList.FirstOrDefault(item => item.Symbol == symbol);
            if (goods == null)
            {
                var ds = GetGoodsPropertys();
                if (ds != null && ds.Any())
                {
                    lock (goodsPropertyList)
                    {
                        goodsPropertyList.Clear();

                        goodsPropertyList = ds.ToList();
                    }
                    goods = goodsPropertyList.FirstOrDefault(item => item.Symbol == symbol);
                    if (goods == null)
                        return null;
                }
            }
            if (QuoteCycleBySettlementPlan && goods == null)
                return null;
            // get start time by minutes
            if (span.TotalMinutes > 0)
            {
                foreach (var scycle in hisList)
                {
                    //就要收盘的，查询的时候再查询一次
                    if (QuoteCycleBySettlementPlan)
                    {
                        // A plan matches when it has the goods' exchange and sort and the candle
                        // starts between its entry and settlement times, ends included.
                        plan = settlementPlanList.FirstOrDefault(item => item.ExchangeCode == goods.ExchangeCode &&
                                                                  item.Sort == goods.Sort &&
                                                                  scycle.StartTime >= item.EntryTime &&
                                                                  scycle.StartTime <= item.SettlementTime);
                        if (plan == null)
                        {
                            // A miss reloads the whole plan list from the service, once for each
                            // candle that misses, not once per call.
                            var ds = GetSettlementPlans();
                            if (ds != null && ds.Any())
                            {
                                lock (settlementPlanList)
                                {
                                    settlementPlanList.Clear();
                                    settlementPlanList = ds.ToList();
                                }
                                plan = settlementPlanList.FirstOrDefault(item => item.ExchangeCode == goods.ExchangeCode &&
                                                                  item.Sort == goods.Sort &&
                                                                  scycle.StartTime >= item.EntryTime &&
                                                                  scycle.StartTime <= item.SettlementTime);
                                if (plan == null)
                                {
                                    // If the reload still has no plan for this time, the plan for
                                    // these goods with the earliest ExchangeDate is used instead.
                                    var plans = settlementPlanList.Where(item => item.ExchangeCode == goods.ExchangeCode
                                                                           && item.Sort == goods.Sort);
                                    if (plans == null || !plans.Any())
                                        return null;
                                    plan = plans.OrderBy(z => z.ExchangeDate).ToList().FirstOrDefault();
                                }
                            }
                        }
                        // The plan-based bucketing reads plan fields directly, so no plan after a
                        // refresh that returned nothing gives no result.
                        if (plan == null)
                            return null;
                    }
                    // plan stays null when plan bucketing is off, and the plan-free bucketing
                    // never reads it. The plan is looked up again for each candle, so candles from
                    // different trading days each get their own day's plan.
                    UpdateCycleListFromMinute(scycle, needList, plan, (int)span.TotalMinutes);
                }
                if (needList != null && needList.Any())
                {
                    return needList.OrderByDescending(item => item.Key).Select(item => item.Value).ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Folds one base candle into its bucket. The first candle of a bucket is copied under the
        /// bucket start and supplies the open; later ones go through UpdateCycle. A candle is
        /// skipped with false if any price is not above zero, it has no start time, its low is
        /// above the open, high or close, or its high is below the open or close.
        /// </summary>
        private bool UpdateCycleListFromMinute(HistoryCycle scycle, SortedList<DateTime, HistoryCycle> list, SettlementPlan plan, int minute)
        {
            if (scycle.Opened <= 0 || scycle.Highest <= 0 || scycle.Lowest <= 0 || scycle.Closed <= 0 ||
                scycle.StartTime == DateTime.MinValue || scycle.Lowest > scycle.Opened || scycle.Lowest > scycle.Highest
                || scycle.Lowest > scycle.Closed || scycle.Highest < scycle.Opened || scycle.Highest < scycle.Closed)
                return false;
            if (list == null)
                list = new SortedList<DateTime, HistoryCycle>();
            // The bucket start comes from the plan's sessions or from midnight, depending on the
            // static flag; in plan mode the plan must be non-null, which
            // GetCustomMinuteFromExsitCycle makes sure of.
            DateTime key = scycle.StartTime;
            if (QuoteCycleBySettlementPlan)
            {
                key = GetStartTimeFromMinute(scycle.StartTime, plan, minute);
            }
            else
            {
                key = GetStartTimeFromMinute(scycle.StartTime, minute);
            }
            if (list.ContainsKey(key))
            {
                UpdateCycle(list[key], scycle);
            }
            else
            {
                list.Add(key,
                    new HistoryCycle()
                    {
                        StartTime = key,
                        Opened = scycle.Opened,
                        Highest = scycle.Highest,
                        Lowest = scycle.Lowest,
                        Closed = scycle.Closed,
                        TotalVolume = scycle.TotalVolume,
                        TotalTurnover = scycle.TotalTurnover,
                        HoldVolume = scycle.HoldVolume
                    });
            }
            return true;
        }

        /// <summary>
        /// Same folding as the minute version, but always buckets by span alone and ignores the
        /// settlement plan.
        /// </summary>
        private bool UpdateCycleListFromDay(HistoryCycle scycle, SortedList<DateTime, HistoryCycle> list, SettlementPlan plan, int minute)
        {
            if (scycle.Opened <= 0 || scycle.Highest <= 0 || scycle.Lowest <= 0 || scycle.Closed <= 0 ||
                scycle.StartTime == DateTime.MinValue || scycle.Lowest > scycle.Opened || scycle.Lowest > scycle.Highest
                || scycle.Lowest > scycle.Closed || scycle.Highest < scycle.Opened || scycle.Highest < scycle.Closed)
                return false;
            DateTime key = scycle.StartTime;

            key = GetStartTimeFromMinute(scycle.StartTime, minute);
            if (list.ContainsKey(key))
            {
                UpdateCycle(list[key], scycle);
            }
            else
            {
                list.Add(key,
                    new HistoryCycle()
                    {
                        StartTime = key,
                        Opened = scycle.Opened,
                        Highest = scycle.Highest,
                        Lowest = scycle.Lowest,
                        Closed = scycle.Closed,
                        TotalVolume = scycle.TotalVolume,
                        TotalTurnover = scycle.TotalTurnover,
                        HoldVolume = scycle.HoldVolume
                    });
            }
            return true;
        }

        /// <summary>
        /// Finds which of up to three trading sessions atTime falls in and buckets it from that
        /// session's open. Example: sessions 09:00 to 11:30 and 13:30 to 15:00, span 30. 10:47 is
        /// 107 minutes in, and 107 / 30 = 3, so the bucket is 10:30. 12:00 falls in the break and
        /// moves to 13:30. 16:00 is pinned to 15:00, which is 90 / 30 = 3 spans after 13:30, so the
        /// bucket is 15:00.
        /// </summary>
        private DateTime GetStartTimeFromMinute(DateTime atTime, SettlementPlan plan, int cycle)
        {
            var dataTime = atTime;
            // Unused later sessions are marked by DateTime.MinValue, which is why each later
            // branch tests against it. All plan times are compared as full date and time values.
            var scope = plan.OpenTime;

            // Clamping to the open only steers the branch choice; the first branch then restores
            // atTime, which is not after the open, so a time before the open returns the open
            // itself.
            if (dataTime < plan.OpenTime)
                dataTime = plan.OpenTime;
            if (dataTime < plan.CloseTime)
            {
                dataTime = atTime;
                scope = plan.OpenTime;
            }
            else if (dataTime >= plan.CloseTime && plan.OpenTime2 == DateTime.MinValue)
            {
                dataTime = plan.CloseTime;
                scope = plan.OpenTime;
            }
            else if (dataTime < plan.OpenTime2 && plan.OpenTime2 > DateTime.MinValue)
            {
                dataTime = plan.OpenTime2;
                scope = plan.OpenTime2;
            }
            else if (plan.CloseTime2 > DateTime.MinValue && dataTime < plan.CloseTime2)
            {
                dataTime = atTime;
                scope = plan.OpenTime2;
            }
            else if (dataTime >= plan.CloseTime2 && plan.OpenTime3 == DateTime.MinValue)
            {
                dataTime = plan.CloseTime2;
                scope = plan.OpenTime2;
            }
            else if (dataTime < plan.OpenTime3 && plan.OpenTime3 > DateTime.MinValue)
            {
                dataTime = plan.OpenTime3;
                scope = plan.OpenTime3;
            }
            else if (plan.CloseTime3 > DateTime.MinValue && dataTime < plan.CloseTime3)
            {
                dataTime = atTime;
                scope = plan.OpenTime3;
            }
            else if (dataTime >= plan.CloseTime3)
            {
                dataTime = plan.CloseTime3;
                scope = plan.OpenTime3;
            }

            // Integer division floors the minutes since the session open to whole spans. A time
            // equal to the open, or one moved to a later open from a break, returns that open.
            if (dataTime > scope)
            {
                int minutes = (int)(dataTime - scope).TotalMinutes;
                int group = minutes / cycle;
                TimeSpan span = TimeSpan.FromMinutes(group * cycle);
                return scope.Add(span);
            }
            else
                return scope;
        }

        /// <summary>
        /// Buckets a timestamp into spans counted from local midnight of the same day, or, for spans
        /// longer than a day, from DateTime.MinValue (a Monday), so that days merge. Example:
        /// span 15 at 10:07 gives (600+7)/15 = 40, so the bucket starts at 10:00.
        /// </summary>
        private DateTime GetStartTimeFromMinute(DateTime atTime, int cycle)
        {


            int year = atTime.Year;
            int month = atTime.Month;
            int day = atTime.Day;
            int hour = atTime.Hour;
            int minute = atTime.Minute;
            DateTime originDateTime = cycle > 1440 ? DateTime.MinValue : new DateTime(year, month, day);
            // A one-minute span only drops the seconds.
            if (cycle == 1)
            {
                originDateTime = new DateTime(year, month, day, hour, minute, 0);
            }
            else
            {
                // Example for span 10080: whole seven-day blocks are counted from the Monday
                // origin, so weekly buckets start on Mondays at midnight.
                int group = (int)(atTime - originDateTime).TotalMinutes / cycle;
                originDateTime = originDateTime.AddMinutes(group * cycle);
            }
            // The loop only steps forward at most 24 spans looking for the bucket that holds
            // atTime. The arithmetic above already lands on that bucket for spans that divide a
            // day and for spans longer than a day, so normally the first pass breaks.
            int toll = 24;
            do
            {

                DateTime tempDateTime = originDateTime.AddMinutes(cycle);


                if (atTime < tempDateTime && DateTime.Compare(atTime, originDateTime) >= 0)
                {
                    break;
                }
                else
                {
                    toll--;
                    originDateTime = tempDateTime;
                }

            } while (toll > 0);

            return originDateTime;

        }

        private DateTime GetStartTimeFromDay(DateTime atTime, int cycle)
        {
            int year = atTime.Year;
            int month = atTime.Month;
            int day = atTime.Day;

            DateTime originDateTime = new DateTime(year, month, day);


            return originDateTime;

        }
        /// <summary>
        /// 数据更新
        /// </summary>
        /// <param name="historyCycle"></param>
        /// <param name="scycle"></param>
        private void UpdateCycle(HistoryCycle historyCycle, HistoryCycle scycle)
        {
            // Merges a later base candle into a bucket. The high and low widen, the close and hold
            // volume take the later value, volume and turnover add up, and the open stays from the
            // bucket's first candle, so callers must feed candles in time order. Example: a bucket
            // of O 100 H 105 L 99 C 102 vol 10, merged with H 107 L 101 C 106 vol 4, gives H 107 L
            // 99 C 106 vol 14.
            if (scycle.Opened <= 0 || scycle.Highest <= 0 || scycle.Lowest <= 0 || scycle.Closed <= 0 ||
                scycle.StartTime == DateTime.MinValue) return;
            if (scycle.Highest > historyCycle.Highest)
                historyCycle.Highest = scycle.Highest;
            if (scycle.Lowest < historyCycle.Lowest)
                historyCycle.Lowest = scycle.Lowest;
            historyCycle.Closed = scycle.Closed;

            historyCycle.TotalVolume += scycle.TotalVolume;
            historyCycle.TotalTurnover += scycle.TotalTurnover;
            historyCycle.HoldVolume = scycle.HoldVolume;
        }
        #endregion

        #region same as wcf service function
        /// <summary>
        /// Part of the callback contract this object serves through its InstanceContext. It returns
        /// at once, since each handler is started on its own through BeginInvoke.
        /// </summary>
        public void QuoteTikReceive(QuoteTik[] tiks)
        {
            if (tiks != null && tiks.Length > 0 && Events[subQuoteTik] != null)
            {
                var ee = new QuoteTikResponseEventArgs(tiks);
                foreach (EventHandler<QuoteTikResponseEventArgs> d in Events[subQuoteTik].GetInvocationList())
                    d.BeginInvoke(this, ee, null, null);
            }
        }
        #endregion

        /// <summary>
        /// Checks only the current client and never reconnects or reads the address list; no client
        /// yet, or any failure, gives false.
        /// </summary>
        public bool IsOnline()
        {
            try
            {
                client.IsOnline();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
