/*
 * Plain data holder for one goods' trading parameters: identity, status and trade mode, units,
 * quote settings, bid/ask spreads, position limits, fees, margins, interest, delivery terms and
 * price limits. Every property is an auto-property with no validation or derivation. Values that
 * belong together, such as an amount and its ChargeModeType, or a limit and its price, are only
 * consistent if whoever fills the object keeps them so.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 商品交易参数
    /// </summary>
    public class GoodsParameters
    {
        public string ExchangeCode { get; set; }
        public int ExchangeId { get; set; }
        public string MarketCode { get; set; }
        public int MarketId { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public GoodsStatusType GoodsStatus { get; set; }
        public MarketGoodsStatus RunStatus { get; set; }
        public TradeModeType TradeMode { get; set; }
        /// <summary>
        /// A plain int. The BreedInType enum is compared against it; for example, Spot is 1.
        /// </summary>
        public int BidPattern { get; set; }
        public string Currency { get; set; }
        public string QuoteCurrency { get; set; }
        public string OrderTypeRight { get; set; }
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until set.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// 合约单位
        /// </summary>
        public decimal AgreeUnit { get; set; }
        public decimal ExchangeUnit { get; set; }
        public decimal PriceMove { get; set; }
        public decimal PriceUnit { get; set; }
        public decimal NakePrice { get; set; }
        public decimal BuyPrice { get; set; }
        public decimal SellPrice { get; set; }

        /// <summary>
        /// 行情代码
        /// </summary>
        public string HqCode { get; set; }
        public int HqProtectTime { get; set; }
        public decimal HqBasicPrice { get; set; }

        /// <summary>
        /// 行情价格小数位数
        /// </summary>
        public int HqExchFigures { get; set; }
        public decimal HqExchMinUnit { get; set; }

        /// <summary>
        /// 买卖点差
        /// </summary>
        public decimal BuyptSub { get; set; }
        /// <summary>
        /// The sell spread pairs with BuyptSub, and the six Limit-prefixed properties below form
        /// three more buy/sell pairs.
        /// </summary>
        public decimal SellptSub { get; set; }
        public decimal LimitOpenBuyptSub { get; set; }
        public decimal LimitOpenSellptSub { get; set; }
        public decimal LimitslBuyptSub { get; set; }
        public decimal LimitslSellptSub { get; set; }
        public decimal LimittpBuyptSub { get; set; }
        public decimal LimittpSellptSub { get; set; }

        /// <summary>
        /// Position and opening limits are decimals, not integer counts.
        /// </summary>
        public decimal MaxBuyHoldNumer { get; set; }
        public decimal MaxSellHoldNumber { get; set; }
        public decimal MaxOpenNumber { get; set; }
        public decimal MinOpenNumber { get; set; }

        /// <summary>
        /// Each fee, margin and interest amount below has a ChargeModeType sibling, and nothing
        /// here combines the two. ReckonRate is the only one without a mode field.
        /// </summary>
        public decimal OpenCharge { get; set; }
        public ChargeModeType OpenChargeType { get; set; }
        public decimal CloseCharge { get; set; }
        public ChargeModeType CloseChargeType { get; set; }
        public decimal MarketMargin { get; set; }
        public ChargeModeType MarketMarginType { get; set; }
        public decimal ReckonMargin { get; set; }
        public ChargeModeType ReckonMarginType { get; set; }
        public decimal ReckonRate { get; set; }
        public decimal BuyInterest { get; set; }
        public ChargeModeType BuyInterestType { get; set; }
        public decimal SellInterest { get; set; }
        public ChargeModeType SellInterestType { get; set; }

        /// <summary>
        /// Delivery charges follow the same amount-plus-ChargeModeType pairing as the fees above.
        /// </summary>
        public decimal BuyDeliver { get; set; }
        public ChargeModeType BuyDeliverType { get; set; }
        public decimal SellDeliver { get; set; }
        public ChargeModeType SellDeliverType { get; set; }
        public decimal MinDeliverUnit { get; set; }
        public DeliverPriceType DeliverPriceType { get; set; }
        public DeliveryType DeliveryType { get; set; }
        public decimal DeliverPreRatio { get; set; }

        /// <summary>
        /// 跌停幅度与跌停价
        /// </summary>
        public decimal FallsLimit { get; set; }
        /// <summary>
        /// FallsPrice is stored, not derived from FallsLimit, so updating one doesn't change the
        /// other.
        /// </summary>
        public decimal FallsPrice { get; set; }

        /// <summary>
        /// 涨停幅度与涨停价
        /// </summary>
        public decimal RaisesLimit { get; set; }
        /// <summary>
        /// Like the limit-down pair, RaisesPrice is stored independently of RaisesLimit.
        /// </summary>
        public decimal RaisesPrice { get; set; }
    }
}
