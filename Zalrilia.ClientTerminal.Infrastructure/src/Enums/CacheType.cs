namespace Zalrilia.ClientTerminal.Infrastructure.Enums
{
    /// <summary>
    /// 缓存类型
    /// </summary>
    public enum CacheType
    {
        /// <summary>
        /// Zero is the default value, so an unset CacheType reads as Other.
        /// </summary>
        Other = 0,

        /// <summary>
        /// 交易所
        /// </summary>
        Exchange = 23,

        /// <summary>
        /// 行情快照
        /// </summary>
        QuoteHeadDetail = 34,

        /// <summary>
        /// Values are explicit and gapped, so they may be stored or exchanged as numbers; keep
        /// existing values unchanged when adding members.
        /// </summary>
        QuoteHead = 35,

        /// <summary>
        /// 已订阅行情
        /// </summary>
        MarketDetail = 53,

        /// <summary>
        /// 商品规则
        /// </summary>
        GoodsBaseInfo = 57,

        /// <summary>
        /// 新闻类型
        /// </summary>
        NewsCategory = 59,

        /// <summary>
        /// 参数规则
        /// </summary>
        ParameterRule = 60,

        /// <summary>
        /// 结束
        /// </summary>
        Finished = 9999
    }
}
