/*
 * Request-reply WCF operations for day quotes, settlement plans, bar and trade history, and goods
 * attributes. Each operation is a plain OperationContract, so every call expects a reply message.
 * Operation names come from the method names, so any overload added here would need its own Name.
 * The results are the data contracts of this namespace, sent as single objects or arrays.
 */
namespace Zalrilia.Quote
{
    /// <summary>
    /// Queries of the quote history service; the duplex contract adds login, subscription and the
    /// tick callback on top of these.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute]
    public interface IQuoteApplicationService
    {
        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.DayQuote GetLastDayQuote(string symbol);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.SettlementPlan[] GetLastSettlementPlans();

        /// <summary>
        /// topN is a short, so no count above 32767 can be asked for.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, System.DateTime startTime, System.DateTime endTime, short topN);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.SettlementPlan[] GetAllSettlementPlans();

        /// <summary>
        /// Takes the same arguments as GetHistoryCycle but returns bars carrying only start time
        /// and close.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.HistoryCycleClose[] GetHistoryCycleClose(string symbol, Zalrilia.Quote.Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.HistoryCycle[] GetHistoryCycle(string symbol, Zalrilia.Quote.Cycle cycle, System.DateTime startTime, System.DateTime endTime, short topN);

        /// <summary>
        /// Array form of GetLastDayQuote: several symbols in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.DayQuote[] GetLastDayQuotes(string[] symbols);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.HistoryTikPrice[] GetHistoryTikPrice(string symbol, System.DateTime startTime, System.DateTime endTime, short topN);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.HistoryTik[] GetHistoryTik(string symbol, System.DateTime startTime, System.DateTime endTime, short topN);

        /// <summary>
        /// exchangecode is an int here, while GoodsProperty.ExchangeCode is a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.GoodsProperty[] GetGoodsProperty(int exchangecode, int sort);

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.GoodsProperty[] GetGoodsPropertys();
    }
}
