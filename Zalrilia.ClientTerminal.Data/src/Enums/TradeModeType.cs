/*
 * Trade mode codes are numbered 0 to 9 in declaration order, so inserting a member renumbers every
 * one after it.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 对应的Sql表的 BS_FLAG 字段，用于设置下交易单时确认方向
    /// </summary>
    public enum TradeModeType 
    {
        BidGoods=0,
        MarketGoods,
        AggregatorOrExchange,
        COLD,
        ContractTotals,
        CounterOfferMarket,
        MatchingMode,
        Normal,
        OTC,
        UpDown
    }
}
