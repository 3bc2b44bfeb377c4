namespace Zalrilia.ClientTerminal.Infrastructure.Enums
{
    /// <summary>
    /// Instrument categories grouped by market region. No value is given explicitly, so each
    /// member's number is its position, starting from None at 0. Inserting or reordering members
    /// shifts every later number and breaks any stored or transmitted value, so new members belong
    /// at the end. The regions are only for reading: SzseGem, CrossProfit and TreasuryFuture sit
    /// after the last region and belong to none of them.
    /// </summary>
    public enum GoodsSort
    {
        #region 沪深A股
        /// <summary>
        /// 全部
        /// </summary>
        None,

        /// <summary>
        /// A股
        /// </summary>
        AShares,

        /// <summary>
        /// B股
        /// </summary>
        BShares,

        /// <summary>
        /// 封闭式基金
        /// </summary>
        ClosedFunds,

        /// <summary>
        /// 交易型开放式指数基金
        /// </summary>
        ETF,

        /// <summary>
        /// 开放式基金
        /// </summary>
        LOF,

        /// <summary>
        /// 国债
        /// </summary>
        Treasury,
        #endregion

        #region 港股
        /// <summary>
        /// 恒生衍生权证
        /// </summary>
        HongKongDerivativeWarrants,

        /// <summary>
        /// 大盘指数
        /// </summary>
        GeneralIndex,

        /// <summary>
        /// 小盘指数
        /// </summary>
        SmallPlates,

        /// <summary>
        /// 恒生主板
        /// </summary>
        HongKongMainBoard,

        /// <summary>
        /// 恒生创业板
        /// </summary>
        HongKongGem,

        /// <summary>
        /// 恒生基金
        /// </summary>
        HongKongFunds,

        /// <summary>
        /// 重要指数
        /// </summary>
        ImportantIndex,
        #endregion

        #region 深圳上交
        /// <summary>
        /// 公司债
        /// </summary>
        CorporateBonds,

        /// <summary>
        /// 可转换债
        /// </summary>
        ConvertibleBonds,

        /// <summary>
        /// 回购
        /// </summary>
        Repurchase,

        /// <summary>
        /// 香港债券
        /// </summary>
        HongKongBonds,

        /// <summary>
        /// 牛证
        /// </summary>
        CattleCard,

        /// <summary>
        /// 熊证
        /// </summary>
        BearCard,

        /// <summary>
        /// 股本权证
        /// </summary>
        EquityWarrants,
        #endregion

        #region 贵金属
        /// <summary>
        /// 金属
        /// </summary>
        Metals,
        #endregion

        #region 外汇
        /// <summary>
        /// 能化
        /// </summary>
        EnergyAndChemicalIndustry,
        /// <summary>
        /// 黄金现货
        /// </summary>
        GoldSpot,

        /// <summary>
        /// 农产品
        /// </summary>
        AgriculturalProducts,

        /// <summary>
        /// 股指期货
        /// </summary>
        StockIndexFutures,

        /// <summary>
        /// 外汇期货
        /// </summary>
        ForexFutures,

        /// <summary>
        /// 直盘货币
        /// </summary>
        DirectCurrency,

        /// <summary>
        /// 间盘货币
        /// </summary>
        IndirectCurrency,

        /// <summary>
        /// 交叉盘货币
        /// </summary>
        CrossCurrency,

        /// <summary>
        /// 外汇指数
        /// </summary>
        ForexIndex,

        /// <summary>
        /// 期货指数
        /// </summary>
        FutureIndex,
        #endregion

        #region 国内期货

        /// <summary>
        /// 黄金期货
        /// </summary>
        GoldFutures,

        /// <summary>
        /// 股票期货
        /// </summary>
        StockFutures,

        /// <summary>
        /// 股票期权
        /// </summary>
        StockOptions,

        /// <summary>
        /// 股指期权
        /// </summary>
        IndexOptions,

        /// <summary>
        /// 人民币外汇
        /// </summary>
        RmbForex,

        /// <summary>
        ///  国内权证
        /// </summary>
        DomesticWarrants,

        /// <summary>
        /// 地方债
        /// </summary>
        LocalBonds,
        #endregion
        /// <summary>
        /// 深交所创业板
        /// </summary>
        SzseGem,

        /// <summary>
        /// 跨品种套利
        /// </summary>
        CrossProfit,

        /// <summary>
        /// 国债期货
        /// </summary>
        TreasuryFuture,
    }
}
