/*
 * Fetches quote data from the proxy returned by LinkerHelper: ticks, historical bars by time span
 * or by cycle, time-sharing pen data, and opening and closing times. Most methods build a request
 * Datagram with QuoteDatagramAdater, send it through QuoteRealTimeProxy.AsyncSend, block the
 * calling thread on the result's wait handle, and then convert the reply with the same adapter.
 * GetHistoryTikFromServer instead calls GetHistoryTik directly on a QuoteComponentProxy. Each call
 * creates its own adapter and AsyncResult, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data.Quote;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.Communication;
using Zalrilia.Quote;

namespace Zalrilia.ClientTerminal.BLL
{
    public class QuoteDataService : IQuoteDataService
    {
        #region 从服务器获取盘口数据

        public List<SubPenData> GetHistoryTikFromServer(QuoteGoods goods, DateTime openTime, DateTime closeTime, short count)
        {
            List<SubPenData> subPens = new List<SubPenData>();
            // If the proxy is not a QuoteComponentProxy, the cast yields null and the caller gets
            // an empty list rather than an exception.
            QuoteComponentProxy proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteComponentProxy;
            if (proxy == null)
                return subPens;
            // The server call always asks for 30; the method's count argument is not passed on.
            HistoryTik[] tiks = proxy.GetHistoryTik(goods.Symbol, openTime, closeTime, 30);
            if (tiks != null)
            {
                // The ticks are sorted ascending by time before conversion, so the list comes out
                // in chronological order.
                tiks = tiks.OrderBy(tiks1 => tiks1.AtTime).ToArray();
                foreach (HistoryTik tik in tiks)
                {
                    SubPenData subPen = new SubPenData()
                    {
                        AddStore = tik.HoldIncrement,
                        Price = Math.Round(tik.Price, goods.GoodsParameters.HqExchFigures, MidpointRounding.AwayFromZero),
                        CompleteQte = tik.Volume,
                        Time = tik.AtTime.ToString("HH:mm:ss")
                    };
                    subPens.Add(subPen);
                }
            }
            return subPens;
        }

        #endregion 从服务器获取盘口数据

        #region 查询历史走势图

        public List<IBarDataPoint> GetHistoryData(QuoteGoods goods, TimeSpan timeSpan, DateTime startTime, DateTime endtime, short count)
        {
            AsyncResult<Datagram> result = new AsyncResult<Datagram>();
            QuoteDatagramAdater adater = new QuoteDatagramAdater();
            byte sort = 0;
            // The category code goes into the request as a byte. If it is not numeric or lies
            // outside 0–255, TryParse leaves sort at 0.
            byte.TryParse(goods.Sort, out sort);
            short c;
            // The adapter turns the time span and requested count into a request type, and it
            // returns the count to send in c. The converted c is the value that goes into the
            // request, not count.
            QuoteHistoryRequestType requestType = adater.ConvertRequestType(timeSpan, count, out c);
            Datagram query = adater.GetResQuoteHistory(goods.ExchangeCode, goods.GoodsCode, sort, requestType, c, startTime, endtime);
            var proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
            // If the proxy is not a QuoteRealTimeProxy, the cast yields null and the request is
            // reported as failed.
            if (proxy == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            proxy.AsyncSend(result, query);
            // WaitOne has no timeout here, so the calling thread blocks until AsyncSend signals
            // the handle.
            result.AsyncWaitHandle.WaitOne();
            // A handle that was signalled without completing is reported as a request time-out.
            if (result.IsCompleted)
            {
                Datagram datagram = result.Result;
                return adater.ConvertHistoryQuote(datagram);
            }
            throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
        }

        #endregion 查询历史走势图

        #region 走势周期图

        public List<IBarDataPoint> GetHisoryCycle(QuoteGoods goods, CycleType cycle, DateTime startTime, DateTime endtime, short count)
        {
            AsyncResult<Datagram> result = new AsyncResult<Datagram>();
            QuoteDatagramAdater adater = new QuoteDatagramAdater();
            byte sort = 0;
            byte.TryParse(goods.Sort, out sort);
            short c;
            // Same flow as GetHistoryData, except that the request type is derived from a chart
            // cycle instead of a time span.
            QuoteHistoryRequestType requestType = adater.ConvertRequestType(cycle, count, out c);
            Datagram query = adater.GetResQuoteHistory(goods.ExchangeCode, goods.GoodsCode, sort, requestType, c, startTime, endtime);
            var proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
            if (proxy == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            proxy.AsyncSend(result, query);
            result.AsyncWaitHandle.WaitOne();
            if (result.IsCompleted)
            {
                Datagram datagram = result.Result;
                return adater.ConvertHistoryQuote(datagram);
            }
            throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
        }

        #endregion 走势周期图

        #region 查询分时图数据

        /// <summary>
        /// 查询分时图数据
        /// </summary>
        /// <param name="goods">商品</param>
        /// <param name="openTime">当前交易的开始时间</param>
        /// <param name="closeTime">当前交易的结束时间</param>
        public List<SubPenData> GetHistoryPenData(QuoteGoods goods, DateTime openTime, DateTime closeTime, short count)
        {
            List<SubPenData> subParData = new List<SubPenData>();
            AsyncResult<Datagram> result = new AsyncResult<Datagram>();
            QuoteDatagramAdater adater = new QuoteDatagramAdater();

            byte sort = 0;
            byte.TryParse(goods.Sort, out sort);
            // The tick request always asks for 30, whatever count the caller passes.
            Datagram query = adater.GetQuoteTick(goods.ExchangeCode, goods.GoodsCode, sort, 30, openTime, closeTime);
            var proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
            if (proxy == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            proxy.AsyncSend(result, query);
            result.AsyncWaitHandle.WaitOne();
            if (result.IsCompleted)
            {
                Datagram datagram = result.Result;
                string message;
                string time;
                // The time and message that ConvertSubPen returns are ignored; only the converted
                // list is used.
                List<SubPenData> subPens = adater.ConvertSubPen(datagram, out time, out message);
                // The reply is sorted by its Time string, which matches chronological order only
                // when every entry uses the same fixed-width format.
                subParData = subPens.OrderBy(tiks => tiks.Time).ToList<SubPenData>();
                return subParData;
            }
            throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
        }

        #endregion 查询分时图数据

        #region 查询报价或行情的开闭市时间

        public List<TradeDateRules> QueryTradeTime(List<QuoteGoods> quoteGoodses)
        {
            AsyncResult<Datagram> result = new AsyncResult<Datagram>();
            QuoteDatagramAdater adater = new QuoteDatagramAdater();
            // A single request covers every goods item in the list, and the reply is converted
            // into one TradeDateRules list.
            Datagram query = adater.QuoteTradeTime(quoteGoodses);
            var proxy = LinkerHelper.GetQuoteComponentProxy() as QuoteRealTimeProxy;
            if (proxy == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            proxy.AsyncSend(result, query);
            result.AsyncWaitHandle.WaitOne();
            if (result.IsCompleted)
            {
                Datagram datagram = result.Result;
                return adater.CovertHisOpenCloseTimes(datagram);
            }
            throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
        }

        #endregion 查询报价或行情的开闭市时间
    }
}
