/*
 * Public client component that checks request arguments and passes them to a QuoteRequestProcess,
 * which does the server work. The constructor builds the process from an endpoint configuration
 * name and attaches to its two push events. Those pushes are re-raised through
 * ResponseHistoryCycle and GetQuoteTiks with this component as sender, using the Component's
 * Events list keyed by two private objects. Failed validation gives null, false or ParamWrong, and
 * a topN of 0 is sent as short.MaxValue.
 */
using System;
using System.Linq;
using Zalrilia.Quote.SqliteDal;
using System.ComponentModel;

namespace Zalrilia.Quote.HistoryClient
{
    /// <summary>
    /// 历史行情客户端.使用方法如下，
    /// （1）HistoryClient 客户对象实例化，
    /// （2）Login登陆历史行情服务端
    /// （3）如果需要收到实时行情，需要Subscribe
    /// （4）ResponseHistoryCycle, GetQuoteTiks 事件得到推送的行情
    /// （5） GetDayQuote, GetHistoryCycle, GetHistoryTik 客户需要取得历史数据
    /// </summary>
    public class HistoryClient : Component
    {
        /// <summary>
        /// Created once in the constructor and used by every call; all server traffic goes through
        /// it.
        /// </summary>
        private QuoteRequestProcess process;
        /// <summary>
        /// endpointConfigurationName 配置连接的服务端地址及端口
        /// quoteCycleBySettlementPlan 周期lastPrice是否按照结算计划周期修改
        /// </summary>
        public HistoryClient(string endpointConfigurationName, bool quoteCycleBySettlementPlan=false)
        {
            process = new QuoteRequestProcess(endpointConfigurationName);
            process.SetQuoteCycleBySettlementPlan(quoteCycleBySettlementPlan);
            // Pushes from the process arrive in the private handlers below, which forward them to
            // the public events.
            process.CreateHistoryCycle += _Response_CreateHistoryCycle;
            process.GetQuoteTiks += _Response_GetQuoteTiks;
        }
        /// <summary>
        ///更新服务器地标,此方法使用后，先前行情连接全部断开，若下度为0，返回传入的参数错误
        /// </summary>
        public RetMessageCode AddServerAddr(string[] serveraddrs)
        {
            if (serveraddrs == null || serveraddrs.Length == 0)
            {
                return RetMessageCode.ParamWrong;
            }
            // A false result from the process is also reported as ParamWrong, so callers cannot
            // tell it apart from an empty list.
            if (process.AddEndPointAddr(serveraddrs))
            {
                return RetMessageCode.Success;

            }
            return RetMessageCode.ParamWrong;
        }
        /// <summary>
        /// 获取指定唯一标识，指定时间范围的历史逐笔成交行情(闭区间)
        /// </summary>
        public HistoryTik[] GetHistoryTik(string symbol, DateTime dtStartTime, DateTime dtEndTime, short TopN)
        {

            // A request is accepted when symbol is exactly 9 characters and at least one time
            // bound is set. When an end is given, start must not be later than it. An unset start
            // with a set end passes, since MinValue never compares later.
            if (string.IsNullOrEmpty(symbol) || symbol.Length != 9 || ((dtStartTime == DateTime.MinValue && dtEndTime == DateTime.MinValue) || (dtEndTime > DateTime.MinValue && DateTime.Compare(dtStartTime, dtEndTime) > 0)))
            {
                return null;
            }
            if (TopN == 0)
            {
                TopN = short.MaxValue;
            }
            return process.GetHistoryTik(symbol, dtStartTime, dtEndTime, TopN);
        }
        /// <summary>
        /// 获取指定唯一标识的最新日行情
        /// </summary>
        public DayQuote[] GetDayQuote(string[] symbols)
        {
            if (symbols == null || symbols.Length == 0)
            {
                return null;
            }
            // A single symbol uses GetLastDayQuote and is wrapped in a one-element array, so a
            // null quote from it comes back inside the array.
            if (symbols.Count() == 1)
            {
                return new DayQuote[] { this.process.GetLastDayQuote(symbols[0]) };
            }
            return process.GetLastDayQuotes(symbols);
        }
        /// <summary>
        /// 获取指定交易所、商品代码，指定时段类型 ，指定周期长短，指定查询时间跨度的历史周期行情===n+7（指定商品的日平仓、周、月、季、年的周期长短n,以及对应的历史收盘价和历史持仓量，基数7是日平、日、周，月、季、年指定周期长度：周、月、方、季、年的总成交量、总成交额、期初价、期末价、最高价、最低价 ） 
        /// </summary>
        public HistoryCycle[] GetHistoryCycle(int exchangecode, string goodscode, TimeSpan tspan, DateTime dtStartTime, DateTime dtEndTime, short topN, out RetMessageCode ret)
        {
            // tspan is truncated to whole minutes, so anything under one minute, such as 30
            // seconds, is rejected. A null goodscode throws here rather than returning ParamWrong.
            if (exchangecode <= 0 || exchangecode > 255 || goodscode.Length == 0 || goodscode.Length > 6 || (int)tspan.TotalMinutes == 0 || (dtStartTime == DateTime.MinValue && dtEndTime == DateTime.MinValue))
            {
                ret = RetMessageCode.ParamWrong;
                return null;
            }
            // Builds the 9-character symbol: exchange code 12 and goods code "AB01" become " 12" +
            // "  AB01".
            string serial = exchangecode.ToString().PadLeft(3, ' ') + goodscode.PadLeft(6, ' ');
            if (topN == 0)
            {
                topN = short.MaxValue;
            }
            return process.GetHistoryCycle(serial, tspan, dtStartTime, dtEndTime, topN, out ret);
        }
        /// <summary>
        /// 获取指定唯一标识，指定时段类型 ，指定周期长短，指定查询时间跨度的历史周期行情===n+7（指定商品的日平仓、周、月、季、年的周期长短n,以及对应的历史收盘价和历史持仓量，基数7是日平、日、周，月、季、年指定周期长度：周、月、方、季、年的总成交量、总成交额、期初价、期末价、最高价、最低价 ） 
        /// </summary>
        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime dtStartTime, DateTime dtEndTime, short topN, out RetMessageCode ret)
        {
            // Runs the same checks as GetHistoryTik, plus Enum.IsDefined, which rejects an integer
            // cast to Cycle that has no named value.
            if (string.IsNullOrEmpty(symbol) || symbol.Length != 9 || ((dtStartTime == DateTime.MinValue && dtEndTime == DateTime.MinValue) ||
                (dtEndTime > DateTime.MinValue && DateTime.Compare(dtStartTime, dtEndTime) > 0) || (!Enum.IsDefined(typeof(Cycle), cycle))))
            {
                ret = RetMessageCode.ParamWrong;
                return null;
            }
            if (topN == 0)
            {
                topN = short.MaxValue;
            }
            return process.GetHistoryCycle(symbol, cycle, dtStartTime, dtEndTime, topN, out ret);
        }
        /// <summary>
        /// 获取交易所指定时间范围的结算计划
        /// </summary>
        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, DateTime dtStartTime, DateTime dtEndTime, short topN)
        {
            // exchangeCode must parse as an integer from 1 to 255. A non-numeric code makes
            // int.Parse throw a FormatException instead of returning null.
            if (string.IsNullOrEmpty(exchangeCode) || int.Parse(exchangeCode) <= 0 || int.Parse(exchangeCode) > 255 || sort < 0 || ((dtStartTime == DateTime.MinValue && dtEndTime == DateTime.MinValue) || (dtEndTime > DateTime.MinValue && DateTime.Compare(dtStartTime, dtEndTime) > 0)))
            {
                return null;
            }
            if (topN == 0)
            {
                topN = short.MaxValue;
            }
            return process.GetSettlementPlans(exchangeCode, sort, dtStartTime, dtEndTime, topN);
        }
        /// <summary>
        /// 获取交易所近期的结算计划
        /// </summary>
        /// <returns></returns>
        public SettlementPlan[] GetLastSettlementPlans()
        {
            return process.GetLastSettlementPlans();
        }
        /// <summary>
        /// 获取指定交易所、指定排序方式，商品属性信息
        /// </summary>
        public GoodsProperty[] GetGoodsProperty(int exchangecode, int sort)
        {
            if (exchangecode <= 0 || exchangecode > 255 || sort < 0)
            {
                return null;
            }
            return process.GetGoodsProperty(exchangecode, sort);
        }
        /// <summary>
        /// 服务器指向客户端的实时推送 历史周期行情
        /// </summary>
        public event EventHandler<HistoryCycleResponseEventArgs> ResponseHistoryCycle
        {
            // Handlers are stored in Component.Events rather than in a delegate field, so they
            // live in the component's own EventHandlerList.
            add { Events.AddHandler(subResponseHisCycle, value); }
            remove { Events.RemoveHandler(subResponseHisCycle, value); }
        }
        void _Response_CreateHistoryCycle(object sender, HistoryCycleResponseEventArgs e)
        {
            // The call is skipped when nobody subscribed. DynamicInvoke calls each handler in the
            // combined delegate with this component as sender, and an exception from a handler
            // arrives wrapped in TargetInvocationException.
            if (Events[subResponseHisCycle] != null)
            {
                ((EventHandler<HistoryCycleResponseEventArgs>)Events[subResponseHisCycle]).DynamicInvoke(new object[] { this, e });
            }
        }
        /// <summary>
        /// 服务器指向客户端的实时推送 逐笔行情
        /// </summary>
        public event EventHandler<QuoteTikResponseEventArgs> GetQuoteTiks
        {
            add { Events.AddHandler(subQuoteTik, value); }
            remove { Events.RemoveHandler(subQuoteTik, value); }
        }
        /// <summary>
        /// Key objects that identify each event in Events. Field initializers run before the
        /// constructor, so the keys exist before any handler is added.
        /// </summary>
        private object subResponseHisCycle = new object();
        private object subQuoteTik = new object();
        void _Response_GetQuoteTiks(object sender, QuoteTikResponseEventArgs e)
        {
            if (Events[subQuoteTik] != null)
            {
                ((EventHandler<QuoteTikResponseEventArgs>)Events[subQuoteTik]).DynamicInvoke(new object[] { this, e });
            }
        }
        /// <summary>
        ///客户端登录服务器，认证，
        /// </summary>
        /// <param name="validString">账单号；密码</param>
        /// <returns></returns>
        public LoginResponse Login(string validString)
        {
            // A null or empty credential string returns null without contacting the server.
            if (validString == null || validString.Length <= 0)
            {
                return null;
            }
            return process.Login(validString);
        }
        /// <summary>
        /// 客户端订阅实时行情
        /// </summary>
        /// <param name="symbols">唯一标识,字节数为 9 byte，交易所码（3byte），商品类型+商品代码（6byte，首字节为商品类型，商品类型1期货，2现货，3期货，4历史数据）  </param>
        /// <returns></returns>
        public bool Subscribe(string[] symbols)
        {
            if (symbols == null || symbols.Length <= 0)
            {
                return false;
            }
            return process.Subscribe(symbols);

        }
        /// <summary>
        /// 检查客户端与服务器的连接是否在线
        /// </summary>
        /// <returns>True正常,False异常</returns>
        public bool IsOnline()
        {
            // Any exception from the check, such as one from a faulted connection, is reported as
            // offline.
            try
            {
                return process.IsOnline();
            }
            catch
            {
                return false;
            }
        }
    }
}
