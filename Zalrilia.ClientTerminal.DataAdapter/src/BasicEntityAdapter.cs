/*
 * Converts objects from the business manager service's data contracts into the client's local
 * models, and turns client models and enum choices back into values for service requests. The
 * ToLocalList overloads copy service exchanges, markets and goods into new local objects and skip
 * null entries. ConvertExchangeParam then fills trading parameters into a local exchange that
 * already exists, so it has to run after that exchange is built. Going the other way,
 * ToServiceList, ToServiceOrderType, ToStrategy and ToServiceCancelOrderType build request pieces
 * from client data. The class has no fields, so each method works only on its own arguments.
 * Numeric codes are cast straight into enums without any check that the value is defined.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// Has no fields, so its methods depend only on their arguments. ToLocalAccountPwds is static,
    /// and every other member needs an instance.
    /// </summary>
    public class BasicEntityAdapter
    {
        /// <summary>
        /// Returns null, not an empty list, when the input is null or has no elements, so callers
        /// must check for null before using the result.
        /// </summary>
        public List<Data.Model.Exchange> ToLocalList(List<Dranovan.BusinessManager.DataContract.Entity.Exchange> serviceExchangeList)
        {
            // An input made up only of null entries passes this check and yields an empty list
            // rather than null.
            if (serviceExchangeList == null || !serviceExchangeList.Any())
                return null;

            List<Data.Model.Exchange> result = new List<Data.Model.Exchange>();

            foreach (var item in serviceExchangeList)
            {
                // Skipped nulls make the result shorter than the input, so result positions do not
                // line up with input positions.
                if (item == null)
                    continue;

                // The enum casts keep any integer the service sends, including values the local
                // enums do not define, because a C# cast does not validate.
                Data.Model.Exchange exchange = new Data.Model.Exchange()
                {
                    ExchangeCode = item.ExchangeCode,
                    ExchangeId = item.ExchangeId,
                    ExchangeName = item.ExchangeName,
                    ExchangeOtherCode = item.ExchangeOtherCode,
                    NextDate = item.NextDate,
                    ReckonMode = (Data.Enums.ReckonModeType)item.ReckonMode,
                    SysReckonMode = (Data.Enums.ExchangeModeType)item.SysReckonMode,
                    TradeDate = item.TradeDate
                };

                // The three times arrive as strings and are parsed with the current culture. When
                // parsing fails, the property keeps the value the new object started with. A
                // time-only string such as "15:30" parses to 15:30 on today's date.
                DateTime dtTemp;
                if (DateTime.TryParse(item.CloseTime, out dtTemp))
                    exchange.CloseTime = dtTemp;

                dtTemp = DateTime.MinValue;
                if (DateTime.TryParse(item.OpenTime, out dtTemp))
                    exchange.OpenTime = dtTemp;

                dtTemp = DateTime.MinValue;
                if (DateTime.TryParse(item.ReckonTime, out dtTemp))
                    exchange.ReckonTime = dtTemp;

                // Added only after all three times are attempted, so a bad time string never drops
                // the exchange from the list.
                result.Add(exchange);
            }

            return result;
        }

        /// <summary>
        /// Changes the given exchange in place and returns nothing. It does nothing when the
        /// parameter list is null or empty or when the exchange is null, so the exchange's earlier
        /// values stay as they were.
        /// </summary>
        public void ConvertExchangeParam(List<Dranovan.BusinessManager.DataContract.Entity.TaAndReckonParameter> exchangeParamList, Data.Model.Exchange exchange)
        {
            if (exchangeParamList == null || !exchangeParamList.Any() || exchange == null)
                return;

            // Only the first parameter entry is read, and any further entries are ignored.
            Dranovan.BusinessManager.DataContract.Entity.TaAndReckonParameter param = exchangeParamList[0];

            // The service sends these flags as integers. 0 becomes false, and any other value, for
            // example 1 or -1, becomes true.
            exchange.IsAllowClosePL = ConverIntToBool(param.IsAllowClosePL);
            exchange.IsAllowFloatPL = ConverIntToBool(param.IsAllowFloatPL);
            exchange.IsAllowInMoney = ConverIntToBool(param.IsAllowInMoney);
            exchange.IsAllowNoSignOutMoney = ConverIntToBool(param.IsAllowNoSignOutMoney);
            // The two reckon types are cast unchecked into the local ReckonMode enum. The
            // reference times are copied as they are.
            exchange.MarketReckonType = (Data.Enums.ReckonMode)param.MarketReckonType;
            exchange.BidReckonType = (Data.Enums.ReckonMode)param.BidReckonType;
            exchange.BidReferenceTime = param.BidReferenceTime;
            exchange.MarketReferenceTime = param.MarketReferenceTime;
        }

        /// <summary>
        /// Follows the same rules as the exchange overload: null for null or empty input, null
        /// items skipped, and enum codes cast without checks.
        /// </summary>
        public List<Market> ToLocalList(List<Dranovan.BusinessManager.DataContract.Entity.Market> serviceMarketList)
        {
            if (serviceMarketList == null || !serviceMarketList.Any())
                return null;

            List<Market> result = new List<Market>();

            foreach (var item in serviceMarketList)
            {
                if (item == null)
                    continue;

                Market market = new Market()
                {
                    ExchangeCode = item.ExchangeCode,
                    ExchangeId = item.ExchangeId,
                    Interest = item.Interest,
                    MarketCode = item.MarketCode,
                    MarketId = item.MarketId,
                    MarketName = item.MarketName,
                    MarketStatus = (Data.Enums.MarketStatusType)item.MarketStatus,
                    MarketType = (Data.Enums.MarketType)item.MarketType,
                    OrderRight = item.OrderRight,
                    TimeStamp = item.TimeStamp
                };

                DateTime dtTemp;
                // Only ReckonTime arrives as a string. If parsing fails, it keeps the value the
                // new object started with, and the market is still added.
                if (DateTime.TryParse(item.ReckonTime, out dtTemp))
                    market.ReckonTime = dtTemp;

                result.Add(market);
            }

            return result;
        }

        /// <summary>
        /// Returns null only for a null input. An empty input gives an empty list, unlike the
        /// exchange and market overloads, which return null for that case.
        /// </summary>
        public List<GoodsParameters> ToLocalList(List<Dranovan.BusinessManager.DataContract.Entity.Goods> serviceGoodsList)
        {
            if (serviceGoodsList == null)
                return null;

            List<GoodsParameters> result = new List<GoodsParameters>();

            foreach (var item in serviceGoodsList)
            {
                if (item == null)
                    continue;

                GoodsParameters goods = new GoodsParameters();

                //conver value type
                goods.BuyDeliver = item.BuyDeliver;
                // Each fee, interest and margin amount is paired with a type field cast into
                // ChargeModeType. The pair should be read together.
                goods.BuyDeliverType = (Data.Enums.ChargeModeType)item.BuyDeliverType;
                goods.BuyInterest = item.BuyInterest;
                goods.BuyInterestType = (Data.Enums.ChargeModeType)item.BuyInterestType;
                goods.BuyPrice = item.BuyPrice;
                goods.BuyptSub = item.BuyptSub;
                goods.CloseCharge = item.CloseCharge;
                goods.CloseChargeType = (Data.Enums.ChargeModeType)item.CloseChargeType;
                goods.Currency = item.Currency;
                goods.ExchangeCode = item.ExchangeCode;
                // ExchangeId is worked out from the code rather than copied. For example, "12"
                // becomes 12 and "007" becomes 7. A null or non-numeric code makes int.Parse
                // throw, which stops the conversion of the whole list.
                goods.ExchangeId = int.Parse(item.ExchangeCode);
                goods.ExchangeUnit = item.ExchangeUnit;
                goods.GoodsCode = item.GoodsCode;
                goods.GoodsName = item.GoodsName;
                goods.GoodsStatus = (Data.Enums.GoodsStatusType)item.GoodsStatus;
                goods.HqCode = item.HqCode;
                goods.HqProtectTime = item.HqProtectTime;
                goods.HqBasicPrice = item.HqBasicPrice;
                goods.HqExchFigures = item.HqExchFigures;
                goods.HqExchMinUnit = item.HqExchMinUnit;
                goods.LimitOpenBuyptSub = item.LimitOpenBuyptSub;
                goods.LimitOpenSellptSub = item.LimitOpenSellptSub;
                goods.LimitslBuyptSub = item.LimitslBuyptSub;
                goods.LimitslSellptSub = item.LimitslSellptSub;
                goods.LimittpBuyptSub = item.LimittpBuyptSub;
                goods.LimittpSellptSub = item.LimittpSellptSub;
                goods.MarketCode = item.MarketCode;
                // AgreeUnit is the one field here that needs an explicit decimal cast.
                goods.AgreeUnit = (decimal)item.AgreeUnit;
                goods.MarketId = item.MarketId;
                goods.MarketMargin = item.MarketMargin;
                goods.MarketMarginType = (Data.Enums.ChargeModeType)item.MarketMarginType;
                // The names on the two sides differ here, so a rename on either side has to be
                // matched by hand.
                goods.MaxBuyHoldNumer = item.MaxBuyHoldNum;
                goods.MaxOpenNumber = item.MaxopenNum;
                goods.MaxSellHoldNumber = item.MaxsellHoldNum;
                goods.MinDeliverUnit = item.MinDeliverUnit;
                goods.MinOpenNumber = item.MinopenNum;
                goods.NakePrice = item.NakePrice;
                goods.OpenCharge = item.OpenCharge;
                goods.OpenChargeType = (Data.Enums.ChargeModeType)item.OpenChargeType;
                goods.OrderTypeRight = item.OrderTypeRight;
                goods.PriceMove = item.PriceMove;
                goods.PriceUnit = item.PriceUnit;
                goods.QuoteCurrency = item.QuoteCurrency;
                goods.ReckonMargin = item.ReckonMargin;
                goods.ReckonMarginType = (Data.Enums.ChargeModeType)item.ReckonMarginType;
                goods.SellDeliver = item.SellDeliver;
                goods.SellDeliverType = (Data.Enums.ChargeModeType)item.SellDeliverType;
                goods.SellInterest = item.SellInterest;
                goods.SellInterestType = (Data.Enums.ChargeModeType)item.SellInterestType;
                goods.SellPrice = item.SellPrice;
                goods.SellptSub = item.SellptSub;
                goods.TimeStamp = item.TimeStamp;
                goods.TradeMode = (Data.Enums.TradeModeType)item.TradeMode;
                goods.DeliverPriceType = (Data.Enums.DeliverPriceType)item.DeliverPriceType;
                // DeliveryType is cast into the type in Data.Model, not into one from Data.Enums.
                goods.DeliveryType = (Data.Model.DeliveryType)item.DeliverType;
                goods.DeliverPreRatio = item.DeliverPreRatio;
                goods.RunStatus = (MarketGoodsStatus)item.RunStatus;
                goods.ReckonRate = item.ReckonRate;
                goods.FallsLimit = item.FallsLimit;
                goods.RaisesLimit = item.RaisesLimit;
                // FallsPrice and RaisesPrice come from the source's DnLimitPrice and UpLimitPrice,
                // while FallsLimit and RaisesLimit are copied by name just above.
                goods.FallsPrice = item.DnLimitPrice;
                goods.RaisesPrice = item.UpLimitPrice;
                goods.BidPattern = item.BidPattern;

                result.Add(goods);
            }

            return result;
        }

        /// <summary>
        /// Turns client exchange-to-markets selections into service request items. It returns null
        /// for null or empty input and skips null items.
        /// </summary>
        public List<Dranovan.BusinessManager.DataContract.Request.ExchangeMarket> ToServiceList(List<Data.Model.ExchangeMarket> clientExchangeMarketList)
        {
            if (clientExchangeMarketList == null || !clientExchangeMarketList.Any())
                return null;

            List<Dranovan.BusinessManager.DataContract.Request.ExchangeMarket> result = new List<Dranovan.BusinessManager.DataContract.Request.ExchangeMarket>();

            foreach (var item in clientExchangeMarketList)
            {
                if (item == null)
                    continue;

                // ToArray builds a new array from MarketIds. A null MarketIds on any item throws
                // and stops the whole conversion.
                Dranovan.BusinessManager.DataContract.Request.ExchangeMarket market = new Dranovan.BusinessManager.DataContract.Request.ExchangeMarket()
                {
                    ExchangeId = item.ExchangeId,
                    MarketIds = item.MarketIds.ToArray()
                };

                result.Add(market);
            }

            return result;
        }

        /// <summary>
        /// Copies the password change result into a local AccountPwds. It returns null only when
        /// the response is null.
        /// </summary>
        public static AccountPwds ToLocalAccountPwds(Dranovan.BusinessManager.DataContract.Response.ModifyAccountLoginPwdResponse value)
        {
            if (value == null)
                return null;

            // The null-coalescing operators turn each missing value into an empty string, so the
            // returned object never holds null strings.
            AccountPwds item1 = new AccountPwds()
            {
                TradeAccount = value.TradeCode ?? string.Empty,

                NewCommPassword = value.NewCommPWD ?? string.Empty,
                NewTelPassword = value.NewPhonePWD ?? string.Empty,
                NewTradePassword = value.NewLoginPWD ?? string.Empty
            };

            return item1;
        }

        /// <summary>
        /// Only one of the three arguments affects the result in most cases. accountType matters
        /// only for order types the first switch does not handle, and marketType is read only in
        /// the non-trader default.
        /// </summary>
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum ToServiceOrderType(MarketType marketType, OrderType orderType, ClientAccountType accountType)
        {
            // Trader accounts and all other account types map the same client order type to
            // different service codes. For example, None gives PendMarketOrderHold for a trader
            // but PendMarketOrder otherwise. Only the non-trader branch accepts MarketOrder, Hold
            // and LCloseOrder; a trader reaching those gets the default.
            // The order types the trade windows send have service codes of their own.
            switch (orderType)
            {
                // Order types matched in this first switch give the same code for every account
                // and market type. For example, CommonLimit always gives MarketLimitOpen, and the
                // MakeMarket order type gives MarketMarketClose.
                case OrderType.Market:
                case OrderType.AskQuoteMarket:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketMarketOpen;
                case OrderType.CommonLimit:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketLimitOpen;
                case OrderType.MarketCloseOrder:
                case OrderType.MakeMarket:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketMarketClose;
                case OrderType.LimitCloseOrder:
                case OrderType.StopLossProfitClose:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketLimitClose;
                case OrderType.StopLossProfitModify:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.OrderUpdate;
                case OrderType.MarketLimitMixClose:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketLimitMixClose;
                case OrderType.BidMarketOpen:
                case OrderType.MarketOpenOrder:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidMarketOpen;
                case OrderType.BidLimitOpen:
                case OrderType.LimitOpenOrder:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidOrderOpen;
                case OrderType.BidMarketClose:
                case OrderType.ReverseClose:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidMarketClose;
                case OrderType.BidLimitClose:
                case OrderType.PriceClose:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidOrderClose;
            }
            // Reached only by order types the first switch did not return for.
            if (accountType == ClientAccountType.Trader)
            {
                switch (orderType)
                {
                    case OrderType.None:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendMarketOrderHold;
                    case OrderType.MarketHoldOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendMarketOrderHoldClose;
                    case OrderType.BidHoldOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendBidOrderHold;
                    case OrderType.OrderForward:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderForward;
                    case OrderType.OrderBack:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderBack;
                    case OrderType.BidOrderForward:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BiddingOrderForward;
                    case OrderType.BidOrderBack:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidOrderBack;
                    case OrderType.LimitOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.LimitOrder;
                    // Any unlisted order type for a trader gives PendMarketOrderHold, which is the
                    // same code None gives.
                    default:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendMarketOrderHold;
                }
            }
            else
            {
                switch (orderType)
                {
                    case OrderType.None:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendMarketOrder;
                    case OrderType.MarketOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderImmediately;
                    case OrderType.Hold:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderHold;
                    case OrderType.MarketHoldOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendMarketOrderClose;
                    case OrderType.BidHoldOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.PendBidOrderHold;
                    case OrderType.OrderForward:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderForward;
                    case OrderType.OrderBack:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderBack;
                    case OrderType.BidOrderForward:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BiddingOrderForward;
                    case OrderType.LCloseOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.LaterClosingOrder;
                    case OrderType.BidOrderBack:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BidOrderBack;
                    case OrderType.LimitOrder:
                        return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.LimitOrder;
                    default:
                        {
                            // The non-trader fallback is the only place marketType is used. An
                            // unlisted order type gives MarketOrderHold on a MakeMarket market and
                            // BiddingOrderForward on any other market type. For example, a
                            // non-trader on a Bidding market with an unmatched order type gets
                            // BiddingOrderForward.
                            if (marketType == MarketType.MakeMarket)
                                return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.MarketOrderHold;
                            else
                                return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BiddingOrderForward;
                        }
                }
            }
        }

        /// <summary>
        /// Returns null when the order has no strategy. In every other case it returns a Strategy
        /// whose StrategyID is the numeric value of the StrategyType enum, so the two enums'
        /// numbering must stay in step with the service.
        /// </summary>
        public Dranovan.BusinessManager.DataContract.Entity.Strategy ToStrategy(EntrustOrder entrustOrder)
        {
            if (entrustOrder.StrategyType == StrategyType.None)
                return null;

            Dranovan.BusinessManager.DataContract.Entity.Strategy strategy = new Dranovan.BusinessManager.DataContract.Entity.Strategy();
            strategy.StrategyID = (int)entrustOrder.StrategyType;

            switch (entrustOrder.StrategyType)
            {
                // A moving stop loss links to the held position through RelationTicket, passed as
                // HoldId. It sends the order's AllowTradeSub as Tick.
                case StrategyType.MovingStopLoss:
                    strategy.Mso = new Dranovan.BusinessManager.DataContract.Entity.MovingStopOrder()
                    {
                        HoldId = entrustOrder.RelationTicket,
                        SlOrderPrice = entrustOrder.SLPrice,
                        SlTriggerPrice = entrustOrder.SlTriggerPrice,
                        Tick = entrustOrder.AllowTradeSub
                    };
                    break;
                // A reverse open fills only Ro, with the allowed trade difference and the reverse
                // open price.
                case StrategyType.ReverseOpen:
                    strategy.Ro = new Dranovan.BusinessManager.DataContract.Entity.ReverseOpen()
                    {
                        AllowTradeSub = entrustOrder.AllowTradeSub,
                        OpenPrice = entrustOrder.ReverseOpenPrice
                    };
                    break;
                // These two strategy types share one StopOrder shape that carries both the
                // stop-loss and stop-profit order and trigger prices.
                case StrategyType.EntrustStopPL:
                case StrategyType.ArbitrageOrder:
                    strategy.So = new Dranovan.BusinessManager.DataContract.Entity.StopOrder()
                    {
                        AllowTradeSub = entrustOrder.AllowTradeSub,
                        SlOrderPrice = entrustOrder.SLPrice,
                        SlTriggerPrice = entrustOrder.SlTriggerPrice,
                        SpOrderPrice = entrustOrder.SPPrice,
                        SpTriggerPrice = entrustOrder.SpTriggerPrice
                    };
                    break;
                // Strategy types without a case still return a non-null Strategy, with only
                // StrategyID set and Mso, Ro and So left unassigned.
                default:
                    break;
            }

            return strategy;
        }

        /// <summary>
        /// Picks the service's cancel code from the market type alone.
        /// </summary>
        public Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum ToServiceCancelOrderType(MarketType marketType)
        {
            switch (marketType)
            {
                case MarketType.MakeMarket:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeleteExitEntrust;
                // Bidding, spot and forward markets all cancel with the same CancelOrder code.
                case MarketType.Bidding:
                case MarketType.Spot:
                case MarketType.Forward:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.CancelOrder;
                // Any other market type, including ones not listed, gets the same
                // DeleteExitEntrust code as MakeMarket.
                default:
                    return Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeleteExitEntrust;
            }
        }

        /// <summary>
        /// Treats 0 as false and any other value as true. Used for the permission flags in
        /// ConvertExchangeParam.
        /// </summary>
        private bool ConverIntToBool(int source)
        {
            return source != 0;
        }

        /// <summary>
        /// Returns an empty list, not null, when the input is null, which differs from the
        /// ToLocalList overloads. Every source element is converted, and none are skipped.
        /// </summary>
        public List<ParameterRule> ToParameterRuleList(IEnumerable<Dranovan.BusinessManager.DataContract.Entity.MarketParameterRule> marketParameterRules)
        {
            var parameterRules = new List<ParameterRule>();
            if (marketParameterRules == null) return parameterRules;
            foreach (var source in marketParameterRules)
            {
                // Min and max open numbers become MinLot and MaxLot. Each numeric value is
                // converted to decimal with Convert.ToDecimal, and the two charge types are cast
                // without checks.
                var rule = new ParameterRule()
                {
                    GoodsCode = source.GoodsCode,
                    GoodsName = source.GoodsName,
                    MarketMargin = Convert.ToDecimal(source.MarketMargin),
                    MarketMarginType = (ChargeModeType)source.MarketMarginType,
                    MinLot = Convert.ToDecimal(source.MinOpenNum),
                    MaxLot = Convert.ToDecimal(source.MaxOpenNum),
                    OpenCharge = Convert.ToDecimal(source.OpenCharge),
                    OpenChargeType = (ChargeModeType)source.OpenChargeType,
                };
                parameterRules.Add(rule);
            }
            return parameterRules;
        }

        /// <summary>
        /// Maps bid-market rules field for field in the same way as the market-rule overload. The
        /// two overloads produce the same ParameterRule shape, so a change to one mapping should be
        /// made in the other as well.
        /// </summary>
        public List<ParameterRule> ToParameterRuleList(IEnumerable<Dranovan.BusinessManager.DataContract.Entity.BidParameterRule> marketParameterRules)
        {
            var parameterRules = new List<ParameterRule>();
            if (marketParameterRules == null) return parameterRules;
            foreach (var source in marketParameterRules)
            {
                // Uses the same field mapping and conversions as the market-rule overload above.
                var rule = new ParameterRule()
                {
                    GoodsCode = source.GoodsCode,
                    GoodsName = source.GoodsName,
                    MarketMargin = Convert.ToDecimal(source.MarketMargin),
                    MarketMarginType = (ChargeModeType)source.MarketMarginType,
                    MinLot = Convert.ToDecimal(source.MinOpenNum),
                    MaxLot = Convert.ToDecimal(source.MaxOpenNum),
                    OpenCharge = Convert.ToDecimal(source.OpenCharge),
                    OpenChargeType = (ChargeModeType)source.OpenChargeType,
                };
                parameterRules.Add(rule);
            }
            return parameterRules;
        }
    }
}
