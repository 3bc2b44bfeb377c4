using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 订单类型
    /// </summary>
    public enum EntrustOrderType
    {
        /// <summary>
        /// 显示全部
        /// </summary>
        [ItemDisc("All")]
        All = 0,
        /// <summary>
        /// 市价开仓
        /// </summary>
        [ItemDisc("MarketMarketOpen")]
        MarketMarketOpen = 100,
        /// <summary>
        /// 市价平仓
        /// </summary>
        [ItemDisc("MarketMarketClose")]
        MarketMarketClose,
        /// <summary>
        /// 限价开仓
        /// </summary>
        [ItemDisc("MarketLimitOpen")]
        MarketLimitOpen,
        /// <summary>
        /// 限价平仓
        /// </summary>
        [ItemDisc("MarketLimitClose")]
        MarketLimitClose,
        /// <summary>
        /// 报价订单开仓
        /// </summary>
        [ItemDisc("BidOrderOpen")]
        BidOrderOpen,
        /// <summary>
        /// 报价订单平仓
        /// </summary>
        [ItemDisc("BidOrderClose")]
        BidOrderClose,
        /// <summary>
        /// 各种限价和市价撤单
        /// </summary>
        [ItemDisc("BidCancel")]
        BidCancel,
        /// <summary>
        /// 市价限价混合开仓
        /// </summary>
        [ItemDisc("MarketLimitMixOpen")]
        MarketLimitMixOpen,
        /// <summary>
        /// 市价限价混合平仓
        /// </summary>
        [ItemDisc("MarketLimitMixClose")]
        MarketLimitMixClose,
        /// <summary>
        /// 市价限价混合撤单
        /// </summary>
        [ItemDisc("MarketLimitMixCancel")]
        MarketLimitMixCancel,
        /// <summary>
        /// 市价市价撤单
        /// </summary>
        [ItemDisc("MarketMarketCancel")]
        MarketMarketCancel,
        /// <summary>
        /// 市价限价撤单
        /// </summary>
        [ItemDisc("MarketLimitCancel")]
        MarketLimitCancel,
        /// <summary>
        /// 中立仓转开仓
        /// </summary>
        [ItemDisc("MemberTransforOpen")]
        MemberTransforOpen,
        /// <summary>
        /// 中立仓转平仓
        /// </summary>
        [ItemDisc("MemberTransforClose")]
        MemberTransforClose,
        /// <summary>
        /// 合约提库
        /// </summary>
        [ItemDisc("DeliveryMM")]
        DeliveryMM,
        /// <summary>
        /// 市价开仓
        /// </summary>
        [ItemDisc("BidMarketOpen")]
        BidMarketOpen,
        /// <summary>
        /// 市价平仓
        /// </summary>
        [ItemDisc("BidMarketClose")]
        BidMarketClose,
        /// <summary>
        /// 实物交割
        /// </summary>
        [ItemDisc("Delivery2")]
        Delivery2,
        /// <summary>
        /// 买平交割
        /// </summary>
        [ItemDisc("DeliveryClose")]
        DeliveryClose,
        /// <summary>
        /// 市价开仓
        /// </summary>
        [ItemDisc("WeipanMarketOpen")]
        WeipanMarketOpen,
        /// <summary>
        /// 限价开仓
        /// </summary>
        [ItemDisc("WeipanCouponOpen")]
        WeipanCouponOpen,
        /// <summary>
        ///  最新价全平
        /// </summary>
        [ItemDisc("WeipanMixClose")]
        WeipanMixClose,
        /// <summary>
        /// 撤单
        /// </summary>
        [ItemDisc("WeipanMarketClose")]
        WeipanMarketClose,
        /// <summary>
        /// 修改
        /// </summary>
        [ItemDisc("OrderUpdate")]
        OrderUpdate,

        /// <summary>
        /// 融资标的转让
        /// </summary>
        [ItemDisc("Financing_Transfer")]
        Financing_Transfer,

        /// <summary>
        /// 认购
        /// </summary>
        [ItemDisc("Financing_Subscribe")]
        Financing_Subscribe,

        /// <summary>
        /// 融资标的购买
        /// </summary>
        [ItemDisc("Financing_Buy")]
        Financing_Buy,

        /// <summary>
        /// 卖出申请
        /// </summary>
        [ItemDisc("Sale_Apply")]
        Sale_Apply,

        /// <summary>
        /// 撤销卖出申请
        /// </summary>
        [ItemDisc("Sale_RepealApply")]
        Sale_RepealApply,

        /// <summary>
        /// 取消融资转让
        /// </summary>
        [ItemDisc("Financing_Transfer_Cancel")]
        Financing_Transfer_Cancel,

        /// <summary>
        /// 市价开仓
        /// </summary>
        [ItemDisc("Warning_BidMarketOpen")]
        BidMarketOpen_Convert,
        /// <summary>
        /// 市价平仓
        /// </summary>
        [ItemDisc("Warning_BidMarketClose")]
        BidMarketClose_Convert,

        /// <summary>
        /// 限价开仓
        /// </summary>
        [ItemDisc("OrderType_BidLimitOpen_Transfer")]
        OrderType_BidLimitOpen_Transfer,
        /// <summary>
        /// 限价平仓
        /// </summary>
        [ItemDisc("OrderType_BidLimitClose_Transfer")]
        OrderType_BidLimitClose_Transfer,

        /// <summary>
        /// Sentinel after the last real type. It is implicitly numbered, so adding a member before
        /// it shifts its value. Its value is one past OrderType_BidLimitClose_Transfer.
        /// </summary>
        MAX,
        AUTO_MARKET_CLOSE,
        AUTO_MARKET_CLOSE_AML,
        AUTO_MARKET_CLOSE_MARGIN,
        AUTO_MARKET_CLOSE_MARGIN_TERM,
        BreakEven,
        COMBINE_MARKET,
        COMBINE_MARKET_CLOSE,
        CoveringClose,
        CoveringPriceClose,
        DELIVERY_MARKET_BUY,
        DELIVERY_MARKET_SELL,
        FloatingStopLoss,
        IfTouchedStopLoss,
        IntimePricedClose,
        MoveStopLoss,
        MoveStopProfit,
        OTC_AGENT_MARKET,
        OTC_AGENT_MARKET_CLOSE,
        OTC_LIMIT,
        OTC_LIMIT_CLOSE,
        STORAGE_MARKET,
        STORAGE_MARKET_CLOSE,
        StopLoss,
        StopProfit,
        UNHOLD_OPEN,
        UNHOLD_OPEN_STORAGE
    }
}
