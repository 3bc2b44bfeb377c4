/*
 * Order type codes where All is 0 and every other member counts up by one from MarketMarketOpen at
 * 100 to MAX at 193. Only those two anchors are explicit, so the position of each line sets its
 * number. Inserting, deleting or moving a member renumbers everything after it, while
 * serialization still goes by name.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "OrderTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum OrderTypeEnum
    {
        [EnumMember] All = 0,
        /// <summary>
        /// The implicit run starts here: MarketMarketClose is 101, BidOrderOpen is 104 and
        /// BidMarketClose is 116.
        /// </summary>
        [EnumMember] MarketMarketOpen = 100,
        [EnumMember] MarketMarketClose,
        [EnumMember] MarketLimitOpen,
        [EnumMember] MarketLimitClose,
        [EnumMember] BidOrderOpen,
        [EnumMember] BidOrderClose,
        [EnumMember] BidCancel,
        [EnumMember] MarketLimitMixOpen,
        [EnumMember] MarketLimitMixClose,
        [EnumMember] MarketLimitMixCancel,
        [EnumMember] MarketMarketCancel,
        [EnumMember] MarketLimitCancel,
        [EnumMember] MemberTransforOpen,
        [EnumMember] MemberTransforClose,
        [EnumMember] DeliveryMM,
        [EnumMember] BidMarketOpen,
        [EnumMember] BidMarketClose,

        /// <summary>
        /// Blank lines skip no numbers: Delivery2 follows BidMarketClose as 117, and DeliveryClose
        /// is 118.
        /// </summary>
        [EnumMember] Delivery2,
        [EnumMember] DeliveryClose,

        /// <summary>
        /// WeipanMarketOpen is 119 and WeipanMarketClose is 122.
        /// </summary>
        [EnumMember] WeipanMarketOpen,
        [EnumMember] WeipanCouponOpen,
        [EnumMember] WeipanMixClose,
        [EnumMember] WeipanMarketClose,

        /// <summary>
        /// OrderUpdate is 123, and the entries run on to OrderType_Financing_Transfer_Cancel at
        /// 129.
        /// </summary>
        [EnumMember] OrderUpdate,
        [EnumMember] Financing_Transfer,
        [EnumMember] Financing_Subscribe,
        [EnumMember] Financing_Buy,
        [EnumMember] OrderType_Sale_Apply,
        [EnumMember] OrderType_Sale_RepealApply,
        [EnumMember] OrderType_Financing_Transfer_Cancel,

        /// <summary>
        /// OrderType_BidMarketOpen_Convert is 130 and OrderType_AddSale_Apply is 134, which makes
        /// PendMarketOrder 135.
        /// </summary>
        [EnumMember] OrderType_BidMarketOpen_Convert,
        [EnumMember] OrderType_BidMarketClose_Convert,
        [EnumMember] OrderType_BidLimitOpen_Transfer,
        [EnumMember] OrderType_BidLimitClose_Transfer,
        [EnumMember] OrderType_AddSale_Apply,

        /// <summary>
        /// Order types that the client names for the other trading modes; they follow OrderType_AddSale_Apply.
        /// </summary>
        [EnumMember] PendMarketOrder,
        /// <summary>
        /// The count goes on without a break: PendMarketOrderHold is 136 and CancelOrder is 148.
        /// </summary>
        [EnumMember] PendMarketOrderHold,
        [EnumMember] PendMarketOrderClose,
        [EnumMember] PendMarketOrderHoldClose,
        [EnumMember] PendBidOrderHold,
        [EnumMember] MarketOrderImmediately,
        [EnumMember] MarketOrderHold,
        [EnumMember] MarketOrderForward,
        [EnumMember] MarketOrderBack,
        [EnumMember] BiddingOrderForward,
        [EnumMember] BidOrderBack,
        [EnumMember] LimitOrder,
        [EnumMember] LaterClosingOrder,
        [EnumMember] CancelOrder,
        [EnumMember] DeleteExitEntrust,
        [EnumMember] DeliveryOrder,
        [EnumMember] DeliveryMMCancel,
        [EnumMember] MarketLimitWatiCancel,
        [EnumMember] MarketMarketWatiCancel,
        [EnumMember] MarketMarketMixCancel,
        /// <summary>
        /// BasisMarketOpen is 155 and SL_UnitClose is 162.
        /// </summary>
        [EnumMember] BasisMarketOpen,
        [EnumMember] BasisMarketClose,
        [EnumMember] BasisUnitOpen,
        [EnumMember] BasisUnitClose,
        [EnumMember] SL_MarketOpen,
        [EnumMember] SL_MarketClose,
        [EnumMember] SL_UnitOpen,
        [EnumMember] SL_UnitClose,
        [EnumMember] StopLossOpenClose,
        [EnumMember] StopLossCloseClose,
        [EnumMember] WorOpen,
        [EnumMember] WorClose,
        /// <summary>
        /// Buy and Sell here are 167 and 168, while in BuyOrSellType they are 0 and 1. A cast
        /// between the two enums therefore does not map one to the other.
        /// </summary>
        [EnumMember] Buy,
        [EnumMember] Sell,
        [EnumMember] BuyOpenFromFund,
        [EnumMember] SellOpenFromFund,
        [EnumMember] BuyOpenFromSteel,
        [EnumMember] SellOpenFromSteel,
        [EnumMember] SteelBuyOpen,
        [EnumMember] SteelSellOpen,
        [EnumMember] OpenAppraisalFundBuyLimit,
        [EnumMember] OpenAppraisalFundSellLimit,
        [EnumMember] EntrustAccountLimitCloseBuy,
        [EnumMember] EntrustAccountLimitCloseSell,
        [EnumMember] CoolBackBuy,
        [EnumMember] CoolBackSell,
        [EnumMember] CreditOpenLimitBuy,
        [EnumMember] CreditOpenLimitSell,
        [EnumMember] StopLossBuy,
        [EnumMember] StopLossSell,
        [EnumMember] StopProfitBuy,
        [EnumMember] StopProfitSell,
        /// <summary>
        /// The Chinese-named members are ordinary identifiers valued 187 to 192, and they are
        /// serialized under those exact names.
        /// </summary>
        [EnumMember] 市价订单,
        [EnumMember] 限价挂单,
        [EnumMember] 止损挂单,
        [EnumMember] 浮动止损,
        [EnumMember] 浮动止盈,
        [EnumMember] 发行建仓,

        /// <summary>
        /// MAX is 193, one past the member above it.
        /// </summary>
        [EnumMember] MAX
    }
}
