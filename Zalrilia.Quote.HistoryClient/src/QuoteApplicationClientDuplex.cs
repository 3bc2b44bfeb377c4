/*
 * WCF duplex proxy for the quote service. DuplexClientBase opens the channel, and the
 * InstanceContext supplies the callback object that receives server-initiated calls. Every method
 * forwards its arguments unchanged to base.Channel and returns the service's reply, so any
 * validation happens in the caller.
 */
using System;
using System.ServiceModel;

namespace Zalrilia.Quote.HistoryClient
{
    public class QuoteApplicationClientDuplex : System.ServiceModel.DuplexClientBase<IQuoteApplicationServiceDuplex>, IQuoteApplicationServiceDuplex
    {

        /// <summary>
        /// With no endpoint name, WCF uses the client endpoint configured for this contract.
        /// </summary>
        public QuoteApplicationClientDuplex(InstanceContext callbackInstance)
            : base(callbackInstance)
        {
        }

        /// <summary>
        /// endpointConfigurationName selects a named client endpoint in the application
        /// configuration.
        /// </summary>
        public QuoteApplicationClientDuplex(InstanceContext callbackInstance, string endpointConfigurationName)
            : base(callbackInstance, endpointConfigurationName)
        {
        }

        public LoginResponse Login(string validString)
        {
            // Channel calls block until the reply arrives, and communication failures surface as
            // exceptions such as CommunicationException or TimeoutException.
            return base.Channel.Login(validString);
        }

        public bool Subscribe(string[] symbols)
        {
            return base.Channel.Subscribe(symbols);
        }

        /// <summary>
        /// Returns nothing: a call that completes means the service answered, and a broken
        /// connection shows up as an exception.
        /// </summary>
        public void IsOnline()
        {
            base.Channel.IsOnline();
        }

        public DayQuote GetLastDayQuote(string symbol)
        {
            return base.Channel.GetLastDayQuote(symbol);
        }

        public SettlementPlan[] GetLastSettlementPlans()
        {
            return base.Channel.GetLastSettlementPlans();
        }

        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetSettlementPlans(exchangeCode, sort, startTime, endTime, topN);
        }

        /// <summary>
        /// Takes the same arguments as GetHistoryCycle but returns HistoryCycleClose records.
        /// </summary>
        public HistoryCycleClose[] GetHistoryCycleClose(string symbol, Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryCycleClose(symbol, cycle, startTime, endTime, topN);
        }

        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryCycle(symbol, cycle, startTime, endTime, topN);
        }

        public DayQuote[] GetLastDayQuotes(string[] symbols)
        {
            return base.Channel.GetLastDayQuotes(symbols);
        }

        public HistoryTikPrice[] GetHistoryTikPrice(string symbol, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryTikPrice(symbol, startTime, endTime, topN);
        }

        public HistoryTik[] GetHistoryTik(string symbol, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryTik(symbol, startTime, endTime, topN);
        }

        public GoodsProperty[] GetGoodsProperty(int exchangecode, int sort)
        {
            return base.Channel.GetGoodsProperty(exchangecode, sort);
        }

        /// <summary>
        /// Asks the service for goods properties without the exchange or sort arguments that
        /// GetGoodsProperty takes.
        /// </summary>
        public GoodsProperty[] GetGoodsPropertys()
        {
            return base.Channel.GetGoodsPropertys();
        }

        public SettlementPlan[] GetAllSettlementPlans()
        {
            return base.Channel.GetAllSettlementPlans();
        }
    }
}
