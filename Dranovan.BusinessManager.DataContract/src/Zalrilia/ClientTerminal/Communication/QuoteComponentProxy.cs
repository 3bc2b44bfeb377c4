/*
 * Adapts a HistoryClient quote-library connection to IServiceProxy. The constructor registers the
 * server address, hooks the library's tick and history-cycle events, then logs in. After that the
 * query methods forward to the library, returning null when no library client exists and wrapping
 * library exceptions in ZalriliaException. Ticks and cycles are re-raised as this class's own
 * events until Dispose unhooks them. The online state is cached by IsOnline and read back by
 * ClientState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.Communication;
using Zalrilia.Quote;
using Zalrilia.Quote.HistoryClient;
using System.ServiceModel.Description;
using RetMessageCode = Zalrilia.Quote.SqliteDal.RetMessageCode;
using Zalrilia.Quote.SqliteDal;
using System.Configuration;
using CommunicationState = System.ServiceModel.CommunicationState;

namespace Zalrilia.ClientTerminal.Communication
{
    public class QuoteComponentProxy : IServiceProxy
    {
        /// <summary>
        /// Login credential used whenever the constructor receives no quote code.
        /// </summary>
        private static readonly string _validateString = "YOUR_QUOTE_VALIDATE_STRING";

        private HistoryClient _historyClient;
        private string _uri;

        public event EventHandler<QuoteTikResponseEventArgs> DatagramRecieved;

        /// <summary>
        /// Every failure, including the two explicit ones below, reaches the caller as a
        /// ZalriliaException with QuoteDisConnectError and the original as inner exception.
        /// </summary>
        public QuoteComponentProxy(bool quoteCycleBySettlementPlan, string address, string quoteCode = "")
        {
            try
            {
                _uri = address.StartsWith("net.tcp://") ? address : ("net.tcp://" + address);
                // The library's configuration name comes from the QuoteConfigurationName app
                // setting.
                _historyClient = new HistoryClient(ConfigurationManager.AppSettings["QuoteConfigurationName"], quoteCycleBySettlementPlan);
                var addResult = _historyClient.AddServerAddr(new[] {_uri});
                if (addResult != RetMessageCode.Success)
                {
                    throw new Exception("Quote Service Connect Failed.");
                }

                // The handlers are attached before Login, so events the library raises once logged
                // in already find a handler.
                _historyClient.ResponseHistoryCycle += HistoryClient_ResponseHistoryCycle;
                _historyClient.GetQuoteTiks += HistoryClient_GetQuoteTiks;

                // A null, blank or whitespace-only quoteCode falls back to the fixed validation
                // string.
                var loginResult = _historyClient.Login(!string.IsNullOrWhiteSpace(quoteCode) ? quoteCode : _validateString);
                if (loginResult == null || !loginResult.IsSuccessed)
                {
                    throw new Exception("Quote Service Connect Failed.");
                }
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.QuoteDisConnectError, ex);
            }
        }

        private void HistoryClient_GetQuoteTiks(object sender, QuoteTikResponseEventArgs e)
        {
            // Re-raised with this proxy as sender; the null check skips the call when nobody has
            // subscribed.
            if (DatagramRecieved != null)
            {
                DatagramRecieved(this, e);
            }
        }

        public event EventHandler<HistoryCycleResponseEventArgs> ResponseHistoryCycle;

        public string GroupName { get; set; }

        /// <summary>
        /// Clears the DatagramRecieved subscribers, detaches both library handlers, then disposes
        /// the library client.
        /// </summary>
        public void Dispose()
        {
            DatagramRecieved = null;
            if (_historyClient == null)
            {
                return;
            }

            _historyClient.ResponseHistoryCycle -= HistoryClient_ResponseHistoryCycle;
            _historyClient.GetQuoteTiks -= HistoryClient_GetQuoteTiks;

            _historyClient.Dispose();
        }

        public string EndpointAddress
        {
            get
            {
                if (_historyClient == null)
                {
                    return string.Empty;
                }

                return _uri;
            }
        }

        /// <summary>
        /// Reads the value cached by the last IsOnline call, so it reports Closed until IsOnline
        /// has been called and returned true.
        /// </summary>
        public CommunicationState ClientState
        {
            get
            {
                if (!_isOnline)
                {
                    return CommunicationState.Closed;
                }
                return CommunicationState.Opened;
            }
        }

        public ServiceEndpoint Endpoint
        {
            // Always null for this proxy kind.
            get { return null; }
        }

        private bool _isOnline;

        public bool IsOnline()
        {
            if (_historyClient == null)
            {
                _isOnline = false;
            }

            // Asks the library on each call and caches the answer for ClientState.
            _isOnline = _historyClient.IsOnline();
            return _isOnline;
        }

        public string IPAddress
        {
            get { return _uri.Replace("net.tcp://", ""); }
        }

        #region 行情自己的方法

        public DayQuote[] GetDayQuote(IEnumerable<string> symbolList)
        {
            // A null or empty symbol list returns null without contacting the server.
            var symbolArray = symbolList == null ? null : symbolList.ToArray();
            if (_historyClient == null || symbolArray == null || !symbolArray.Any())
            {
                return null;
            }
            try
            {
                return _historyClient.GetDayQuote(symbolArray);
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        /// <summary>
        /// Like the other queries, library exceptions are wrapped as ZalriliaException with
        /// UnknownClientErrorCode.
        /// </summary>
        public GoodsProperty[] GetGoodsProperty(int exchangeCode, int sort)
        {
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetGoodsProperty(exchangeCode, sort);
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        public bool Subscribe(string[] symbols)
        {
            // Forwarded directly, so library exceptions reach the caller unwrapped.
            return _historyClient.Subscribe(symbols);
        }


        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime dtStartTime, DateTime dtEndTime,
            short topN, out RetMessageCode ret)
        {
            // Preset so the caller sees InvalidServerCode when no library client exists; otherwise
            // the library's out value replaces it.
            ret = RetMessageCode.InvalidServerCode;
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetHistoryCycle(symbol,
                    cycle, dtStartTime, dtEndTime, topN, out ret);   
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        /// <summary>
        /// This overload selects by exchange code, goods code and a cycle length given as a
        /// TimeSpan, instead of by symbol and Cycle.
        /// </summary>
        public HistoryCycle[] GetHistoryCycle(int exchangeCode, string goodsCode, TimeSpan timeSpan, DateTime dtStartTime,
            DateTime dtEndTime, short topN, out RetMessageCode ret)
        {
            // Same preset as in the symbol overload.
            ret = RetMessageCode.InvalidServerCode;
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetHistoryCycle(exchangeCode, goodsCode, timeSpan,
                    dtStartTime, dtEndTime, topN, out ret);    
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        public HistoryTik[] GetHistoryTik(string symbol, DateTime dtStartTime, DateTime dtEndTime, short topN)
        {
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetHistoryTik(symbol, dtStartTime, dtEndTime, topN);
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        public SettlementPlan[] GetLastSettlementPlans()
        {
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetLastSettlementPlans();
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }

        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, DateTime dtStartTime,
            DateTime dtEndTime, short topN)
        {
            if (_historyClient == null)
            {
                return null;
            }

            try
            {
                return _historyClient.GetSettlementPlans(exchangeCode, sort, dtStartTime, dtEndTime,
                    topN);
            }
            catch (Exception ex)
            {
                throw new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex);
            }
        }
        #endregion

        private void HistoryClient_ResponseHistoryCycle(object sender, HistoryCycleResponseEventArgs e)
        {
            if (ResponseHistoryCycle != null)
            {
                // Unlike HistoryClient_GetQuoteTiks, this passes on the library's sender rather
                // than this proxy.
                ResponseHistoryCycle(sender, e);
            }
        }
    }
}
