/*
 * Order kinds stored as integer codes, most of the first block with an ItemDisc display key. Codes
 * 0 to 21 are set explicitly, and 5 and 6 have no member. Every member after 21 takes the next
 * implicit value.
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum OrderType
    {
        //原始订单类型枚举值
        /// <summary>
        /// 开市价单
        /// </summary>
        [ItemDisc("OrderType_Enum_MarketOpen")]
        MarketOpenOrder = 0,
        /// <summary>
        /// 开限价单
        /// </summary>
        [ItemDisc("OrderType_Enum_LimitOpen")]
        LimitOpenOrder = 1,
        /// <summary>
        /// 平市价单
        /// </summary>
        [ItemDisc("Button_MarketCloseOrder")]
        MarketCloseOrder = 2,
        /// <summary>
        /// 平限价单
        /// </summary>
        [ItemDisc("ContextMenuNamesLimitClose")]
        LimitCloseOrder = 3,
        /// <summary>
        /// 市限平单
        /// </summary>
        [ItemDisc("Warning_MixBillColse")]
        MarketLimitMixClose = 4,
        /// <summary>
        /// 竞价市开
        /// </summary>
        [ItemDisc("Warning_BidMarketOpen")]
        BidMarketOpen = 7,
        /// <summary>
        /// 竞价限开
        /// </summary>
        [ItemDisc("Warning_BidLimitOpen")]
        BidLimitOpen = 8,
        /// <summary>
        /// 竞价市平
        /// </summary>
        [ItemDisc("Warning_BidMarketClose")]
        BidMarketClose = 9,
        /// <summary>
        /// 竞价限平
        /// </summary>
        [ItemDisc("Warning_BidLimitClose")]
        BidLimitClose = 10,
        /// <summary>
        /// 修改止盈止损
        /// </summary>
        [ItemDisc("Warning_ModifyProfitLoss")]
        AlterProtfitLoss = 11,
        /// <summary>
        /// These five explicit codes, 12 to 16, have no ItemDisc attribute, unlike the members
        /// before them.
        /// </summary>
        OrderTypeFinancingSubscribe = 12,
        OrderTypeSale = 13,
        FinancingTransfer = 14,
        FinancingBuy = 15,
        FinancingTransferCancel = 16,
        /// <summary>
        /// Reuses the ItemDisc key of BidMarketOpen, so both codes show the same text;
        /// BidMarketClose_Convert below does the same with BidMarketClose.
        /// </summary>
        [ItemDisc("Warning_BidMarketOpen")]
        BidMarketOpen_Convert=  17,
        [ItemDisc("Warning_BidMarketClose")]
        BidMarketClose_Convert = 18,
        [ItemDisc("OrderType_BidLimitOpen_Transfer")]
        OrderType_BidLimitOpen_Transfer = 19,
        [ItemDisc("OrderType_BidLimitClose_Transfer")]
        OrderType_BidLimitClose_Transfer = 20,
        /// <summary>
        /// Each member after this one has no initializer and is one more than the previous:
        /// AskQuoteMarket is 22, BidHoldOrder 23, and so on. Inserting or reordering a line changes
        /// the code of every member below it.
        /// </summary>
        OrderTypeAddSale = 21,
        AskQuoteMarket,
        BidHoldOrder,
        BidMarket,
        BidOrderBack,
        BidOrderForward,
        Buy,
        CloseGoods,
        CommonLimit,
        CreateByMarket,
        FinanceObverseBuy,
        FinanceObverseRevoke,
        Hold,
        LCloseOrder,
        Limit,
        LimitOrder,
        MakeMarket,
        Market,
        MarketHoldOrder,
        MarketOrder,
        /// <summary>
        /// None is 41 here, not zero, so a default OrderType value of 0 means MarketOpenOrder.
        /// </summary>
        None,
        Normal,
        OpenGoods,
        OpenGoodsStop,
        OpenPick,
        OrderBack,
        OrderForward,
        PriceClose,
        PublicIssueOfShares,
        ReverseClose,
        RightsIssueApply,
        StopLossProfitClose,
        StopLossProfitModify,
        TransferEntrust,
        交易类型,
        市价订单,
        止损挂单,
        浮动止损,
        浮动止盈,
        /// <summary>
        /// Last implicit member, with the value 60.
        /// </summary>
        限价挂单
    }
}
