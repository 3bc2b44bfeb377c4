/*
 * Client proxy for the quote service: each method forwards its arguments unchanged to the typed
 * channel that ClientBase builds from the chosen endpoint, and returns the service's result as is.
 * The constructors only pick the endpoint (the default or a named configuration) and, optionally,
 * an InstanceContext for callbacks. Nothing is validated here, so nulls, empty arrays or inverted
 * time ranges reach the service untouched. The channel is typed to IQuoteApplicationService, so
 * IsOnline, Login and Subscribe from the duplex contract are not reachable through this class.
 */
namespace Zalrilia.Quote
{
    public class QuoteApplicationClient : System.ServiceModel.ClientBase<global::Zalrilia.Quote.IQuoteApplicationService>, global::Zalrilia.Quote.IQuoteApplicationService
    {
        /// <summary>
        /// Uses the single endpoint configured for this contract in the application configuration.
        /// </summary>
        public QuoteApplicationClient()
        {
        }
        /// <summary>
        /// Supplies the object that receives callback messages; the endpoint comes from
        /// configuration.
        /// </summary>
        public QuoteApplicationClient(System.ServiceModel.InstanceContext callbackInstance)
            :
                base(callbackInstance)
        {
        }
        /// <summary>
        /// Selects a named endpoint element from configuration, for when several exist for this
        /// contract.
        /// </summary>
        public QuoteApplicationClient(string endpointConfigurationName)
            :
                base(endpointConfigurationName)
        {
        }
        public QuoteApplicationClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName)
            :
                base(callbackInstance, endpointConfigurationName)
        {
        }
        /// <summary>
        /// Goes through Channel, which ClientBase opens on the first call; a service fault surfaces
        /// here as an exception.
        /// </summary>
        public Zalrilia.Quote.DayQuote GetLastDayQuote(string symbol)
        {
            return base.Channel.GetLastDayQuote(symbol);
        }
        
        public Zalrilia.Quote.SettlementPlan[] GetLastSettlementPlans()
        {
            return base.Channel.GetLastSettlementPlans();
        }
        
        /// <summary>
        /// Arguments, including sort and topN, pass through unchanged; their meaning is decided by
        /// the service.
        /// </summary>
        public Zalrilia.Quote.SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetSettlementPlans(exchangeCode, sort, startTime, endTime, topN);
        }
        
        public Zalrilia.Quote.SettlementPlan[] GetAllSettlementPlans()
        {
            return base.Channel.GetAllSettlementPlans();
        }
        
        public Zalrilia.Quote.HistoryCycleClose[] GetHistoryCycleClose(string symbol, Zalrilia.Quote.Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryCycleClose(symbol, cycle, startTime, endTime, topN);
        }
        
        public Zalrilia.Quote.HistoryCycle[] GetHistoryCycle(string symbol, Zalrilia.Quote.Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryCycle(symbol, cycle, startTime, endTime, topN);
        }
        
        public Zalrilia.Quote.DayQuote[] GetLastDayQuotes(string[] symbols)
        {
            return base.Channel.GetLastDayQuotes(symbols);
        }
        
        public Zalrilia.Quote.HistoryTikPrice[] GetHistoryTikPrice(string symbol, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryTikPrice(symbol, startTime, endTime, topN);
        }
        
        public Zalrilia.Quote.HistoryTik[] GetHistoryTik(string symbol, System.DateTime startTime, System.DateTime endTime, short topN)
        {
            return base.Channel.GetHistoryTik(symbol, startTime, endTime, topN);
        }
        
        public Zalrilia.Quote.GoodsProperty[] GetGoodsProperty(int exchangecode, int sort)
        {
            return base.Channel.GetGoodsProperty(exchangecode, sort);
        }
        
        public Zalrilia.Quote.GoodsProperty[] GetGoodsPropertys()
        {
            return base.Channel.GetGoodsPropertys();
        }
    }
}
