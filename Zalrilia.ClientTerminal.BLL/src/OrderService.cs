/*
 * Reads a trade account's orders, positions, logs, closes and floating profit from a business
 * service proxy chosen by login code, and sends entrust and cancel requests through the same
 * proxy. Most account queries ask for page 1 with 1000 records and throw ZalriliaException on a
 * null response or a nonzero return code. They convert the response with OrderResponseAdapter, and
 * most then pass each item through UpdateGoodsInfo, which fills goods fields from CacheManager
 * and, for open positions, calls Calculation. Most detail queries run a market request and a bid
 * request, each gated by MakeMarketBid reading the comma-separated
 * ApplicationParameter.OptionInitMoudle, and concatenate market results before bid results. The
 * order methods look up goods and markets in CacheManager, take the member code from
 * UserManager.CurrentTradeAccount, and report outcomes as integer codes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Enum;
using Dranovan.BusinessManager.DataContract.Entity;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.DataAdapter;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Dranovan.BusinessManager.DataContract.Response;
using Member = Zalrilia.ClientTerminal.Data.Model.Account.Member;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// 订单相关的操作类
    /// </summary>
    public class OrderService : IOrderService
    {
        #region private method

        /// <summary>
        /// Tells whether a feature option is switched on. The setting is split at commas, and the
        /// option's integer value, turned into a string, must equal one element exactly. With a
        /// setting of "1,2", an option whose value is 2 matches the element "2". A setting of "12"
        /// does not match it. An element written with a space, such as " 2", does not match either,
        /// because elements are not trimmed.
        /// </summary>
        private bool MakeMarketBid(OptionsInitMoudle options)
        {
            var data = ApplicationParameter.OptionInitMoudle.Split(',');
            if (data.Contains(((int)options) + string.Empty))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region interface implemention

        /// <summary>
        /// 查询账户的限价挂单
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<LimitOrder> GetLimitOrdersByTradeAccount(TradeAccount tradeAccount)
        {
            // A null account yields null rather than an empty collection, as does a missing proxy
            // below, so callers must handle null separately from an empty result.
            if (null == tradeAccount)
            {
                return null;
            }
            // The proxy is looked up per login code, so the account's LoginCode picks the server
            // connection used for both requests below.
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            List<LimitOrder> res = new List<LimitOrder>();

            // The market and bid requests are gated independently. With both options on, the
            // result holds market orders first, then bid orders; with neither on, it is empty.
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                // Only page 1 with 1000 records is requested, so at most 1000 market orders come
                // back from this call and no later page is fetched.
                var floatResponse = serviceProxy.GetOrderDetails(new OrderDetailRequest()
                {
                    TradeCode = tradeAccount.TradeCode,
                    Channel = 1,
                    RequestPage = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });

                // A null response is reported as a request timeout, and a nonzero ReturnCode is
                // thrown with the server's own description. Either throw leaves the bid request
                // unsent.
                if (null == floatResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (floatResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(floatResponse.ReturnCode, floatResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(floatResponse.OrderDetail.ToList()));
            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidLimitResponse = serviceProxy.QueryBidOrderDetail(new QueryBidOrderDetailRequest()
                    {
                        AccountCode = tradeAccount.TradeCode,
                        PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                    });
                if (null == bidLimitResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidLimitResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidLimitResponse.ReturnCode, bidLimitResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidLimitResponse.Rsps));
            }

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // UpdateGoodsInfo changes each order in place, filling goods name, quote code
                    // and the cached QuoteGoods. Orders whose goods code is not in the cache are
                    // left as the adapter converted them.
                    this.UpdateGoodsInfo(item);
                }
            }

            return new ObservableCollection<LimitOrder>(res);
        }

        /// <summary>
        /// 查询账户的持仓明细
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<OpenOrder> GetHoldingDetialByTradeAccount(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            List<OpenOrder> res = new List<OpenOrder>();
            // Market positions are fetched first and bid positions are appended after them, each
            // behind its own option check.
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                var detailRequest = new HolderDetailRequest { TradeCode = tradeAccount.TradeCode, RequestPage = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 } };
                var detailResponse = serviceProxy.GetHolderDetails(detailRequest);

                if (null == detailResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (detailResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(detailResponse.ReturnCode, detailResponse.ReturnDesc, typeof(OrderService));
                }
                // HolderDetails must be non-null here, because ToList is called on it directly.
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(detailResponse.HolderDetails.ToList()));
            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidLimitResponse = serviceProxy.QueryBidHolderDetail(new QueryBidHolderDetailRequest()
                    {
                        AccountCode = tradeAccount.TradeCode,
                        PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                    });

                if (null == bidLimitResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidLimitResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidLimitResponse.ReturnCode, bidLimitResponse.ReturnDesc, typeof(OrderService));
                }
                // Bid positions are added only when the array is present and non-empty, so a null
                // Rsps with a zero return code still yields the market positions alone.
                if (bidLimitResponse.Rsps != null && bidLimitResponse.Rsps.Length > 0)
                {
                    res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidLimitResponse.Rsps));
                }
            }

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // Each position takes the OpenOrder branch of UpdateGoodsInfo unless it is
                    // also a HoldingSummary, which is tested first. That branch sets close prices,
                    // floating profit and held amount from the cached quote at the moment of this
                    // call.
                    this.UpdateGoodsInfo(item);
                }
            }

            return new ObservableCollection<OpenOrder>(res);
        }

        /// <summary>
        /// 查询账户的订单日志
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<CompleteOrder> GetHolderLogsByTradeAccount(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            var res = new List<CompleteOrder>();
            // The log request uses AccountCode and PageInfo rather than TradeCode and RequestPage,
            // but asks for the same first 1000 records.
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                var logResponse = serviceProxy.GetOrderDetailLog(new OrderDetailLogRequest() { AccountCode = tradeAccount.TradeCode, PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 } });
                if (null == logResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (logResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(logResponse.ReturnCode, logResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(logResponse.OrderDetailLogs.ToList()));

            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidLimitResponse = serviceProxy.QueryBidOrderDetailLog(new QueryBidOrderDetailLogRequest()
                {
                    AccountCode = tradeAccount.TradeCode,
                    PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });
                if (null == bidLimitResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidLimitResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidLimitResponse.ReturnCode, bidLimitResponse.ReturnDesc, typeof(OrderService));
                }
                // Bid log rows follow any market log rows in the result.
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidLimitResponse.Rsps));
            }

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // Completed orders get the common goods fields. The type-specific branches in
                    // UpdateGoodsInfo apply only if the item is also a HoldingSummary, OpenOrder
                    // or CloseOrder.
                    this.UpdateGoodsInfo(item);
                }
            }

            return new ObservableCollection<CompleteOrder>(res);
        }

        /// <summary>
        /// 查询商品的成交日志
        /// </summary>
        /// <param name="loginCode"></param>
        /// <param name="goodCode"></param>
        /// <param name="pageInfo"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        public ObservableCollection<CompleteOrder> GetGoodsOrderDetailLogs(string loginCode, string goodCode, ref PageInfo pageInfo, out bool isSuccess)
        {
            // isSuccess starts false, so a missing proxy returns null with isSuccess false. It
            // becomes true only after conversion succeeds; on a throw the caller gets no result at
            // all.
            isSuccess = false;
            var serviceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == serviceProxy) return null;
            // pageInfo is only read here. Its record count and page number are copied into the
            // service's own RequestPageInfo type, and nothing is written back through the ref
            // parameter.
            var response = serviceProxy.GetGoodsOrderDetailLog(new QueryGoodsOrderLogRequest() { GoodsCode = goodCode, PageInfo = new Dranovan.BusinessManager.DataContract.RequestPageInfo() { RecordPerPage = pageInfo.RecordPerPage, Number = pageInfo.Number } });
            if (null == response)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(OrderService));
            }
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            // These trade logs are returned without passing through UpdateGoodsInfo, so goods
            // names come only from what the adapter sets.
            var res = orderResponseAdapter.ToLocalObservableCollection(response.Rsps.ToList());
            isSuccess = true;
            return res;
        }

        /// <summary>
        /// 查询账户的持仓汇总
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<HoldingSummary> GetHoldingSummarysByTradeAccount(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            // Summaries come from one request that is not gated by the market or bid options.
            var summaryResponse = serviceProxy.GetTradePositions(new TradePositionRequest() { TradeCode = tradeAccount.TradeCode, RequestPage = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 } });
            if (null == summaryResponse)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (summaryResponse.ReturnCode != 0)
            {
                throw new ZalriliaException(summaryResponse.ReturnCode, summaryResponse.ReturnDesc, typeof(OrderService));
            }
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            var res = orderResponseAdapter.ToLocalObservableCollection(summaryResponse.TradePositions.ToList());

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // For summaries, UpdateGoodsInfo divides AVGPrice and HoldingAVGPrice by the
                    // goods' AgreeUnit. Running it twice on the same item would therefore divide
                    // twice.
                    this.UpdateGoodsInfo(item);
                }
            }

            return res;
        }

        /// <summary>
        /// 查询账户的平仓单据
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<CloseOrder> GetCloseOrdersByTradeAccount(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            List<CloseOrder> res = new List<CloseOrder>();
            // Close details follow the same pattern: market closes first, then bid closes, each
            // behind its own option check.
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                var detailResponse = serviceProxy.GetCloseDetails(new CloseDetailRequest() { TradeCode = tradeAccount.TradeCode, RequestPage = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 } });
                if (null == detailResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (detailResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(detailResponse.ReturnCode, detailResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(detailResponse.CloseDetails.ToList()));
            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidRes = serviceProxy.QueryBidCloseDetail(new QueryBidCloseDetailRequest()
                {
                    AccountCode = tradeAccount.TradeCode,
                    PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });
                if (null == bidRes)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidRes.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidRes.ReturnCode, bidRes.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidRes.Rsps));
            }

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // For close orders, UpdateGoodsInfo sets TotalProfit only when
                    // ApplicationParameter.ShowTotalProfit is on.
                    this.UpdateGoodsInfo(item);
                }
            }

            return new ObservableCollection<CloseOrder>(res);
        }

        /// <summary>
        /// 获取账户的浮动金额
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public ObservableCollection<MemberPosition> GetMemberAmountPosition(TradeAccount tradeAccount)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;

            //获取交易账户的浮动盈亏
            var floatPlResponse = serviceProxy.GetTaOraderFloatPL(new TaOraderFloatPLRequest() { AccountCode = tradeAccount.TradeCode, QuerySrc = 0 });

            // A null response or a nonzero return code throws before any assignment, so
            // tradeAccount is left untouched on failure.
            if (null == floatPlResponse)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (floatPlResponse.ReturnCode != 0)
            {
                throw new ZalriliaException(floatPlResponse.ReturnCode, floatPlResponse.ReturnDesc, typeof(OrderService));
            }
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();

            // Each converted position is enriched from the goods cache before it is stored on the
            // account.
            var res = orderResponseAdapter.ToLocalObservableCollection(floatPlResponse.TaOraderFloatPLs.ToList());

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    this.UpdateGoodsInfo(item);
                }
            }

            if (res != null)
            {
                // MemberPositions on the account and MemberPositions inside MemberAccountInfo each
                // receive a separate list built from res.
                tradeAccount.MemberPositions = res.ToList();
            }

            // MemberAccountInfo is replaced with a new object on every successful call. It
            // combines the response's margin, balance, floating profit and rate with the account's
            // own status, and uses an empty position list when res is null.
            tradeAccount.MemberAccountInfo = new MemberAccountInfo()
            {
                AvailMargin = floatPlResponse.AvailMargin,
                Balance = floatPlResponse.Balance,
                UsedMargin = floatPlResponse.UsedMargin,
                FloatPL = floatPlResponse.FloatPL,
                Rate = floatPlResponse.Rate,
                AccountStatus = tradeAccount.AccountStatus,
                MemberPositions = null == res ? new List<MemberPosition>() : res.ToList()
            };

            return res;
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="loginCode"></param>
        /// <param name="tradeCode"></param>
        /// <param name="orderId"></param>
        /// <param name="entrustId"></param>
        /// <param name="quantity"></param>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        public int CancelOrder(string loginCode, string tradeCode, long orderId, long entrustId, decimal quantity, string goodsCode)
        {
            // Failures are returned as ExceptionManager codes instead of thrown, and the server's
            // ReturnCode is passed back unchanged.
            var serviceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == serviceProxy)
                return ExceptionManager.UnknownClientErrorCode;

            //获取商品信息
            var goods = CacheManager.CacheGoodsBaseInfos.FirstOrDefault(z => z.GoodsCode == goodsCode);
            if (null == goods)
            {
                //没有找到商品则返回一个错误码
                return ExceptionManager.QueryGoodsError;
            }

            //获取市场的信息
            var market = CacheManager.CacheMarketDetails.FirstOrDefault(z => z.MarketId == goods.GoodsParameters.MarketId);
            // The goods must be in CacheManager and its MarketId must match a cached market,
            // because the cancel order type is derived from that market's MarketType.
            if (null == market)
            {
                return ExceptionManager.QueryMarketsError;
            }
            BasicEntityAdapter basicEntityAdapter = new BasicEntityAdapter();
            // The original order id is sent as RelationTicket. The member code comes from
            // UserManager.CurrentTradeAccount, so a current account must be set before this call.
            var request = new EntrustOrderRequest()
             {
                 TradeCode = tradeCode,
                 GoodsCode = goodsCode,
                 OrderType = basicEntityAdapter.ToServiceCancelOrderType(market.MarketType),  //撤单一律用平仓委托撤单
                 OperatorCode = tradeCode,
                 RelationTicket = orderId,
                 MemberCode = UserManager.CurrentTradeAccount.MemberCode,
             };

            EntrustOrderResponse response;
            // Any exception from the call, including the ZalriliaException thrown here for a null
            // response, is caught and reported as ServiceOutTimeErrorCode. A null response
            // therefore never surfaces as ReqeustTimeOutError.
            try
            {
                response = serviceProxy.EntrustOrder(request);
                if (null == response)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                return response.ReturnCode;
            }
            catch (Exception)
            {
                return ExceptionManager.ServiceOutTimeErrorCode;
            }
        }

        /// <summary>
        /// 委托下单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="loginCode"></param>
        /// <returns></returns>
        public int EntrustOrder(EntrustOrder order, string loginCode)
        {
            // A null order or a blank TradeCode is rejected before any proxy lookup.
            if (null == order || string.IsNullOrWhiteSpace(order.TradeCode))
            {
                return ExceptionManager.UnknownClientErrorCode;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == serviceProxy) return ExceptionManager.UnknownClientErrorCode;

            var basicEntityAdapter = new BasicEntityAdapter();
            
            var orderRequest = new EntrustOrderRequest();
            // This if-chain maps the local order type to the service's OrderTypeEnum. Only types
            // without an explicit branch reach the final else, which is the one path that needs
            // the goods and market caches.
            if (order.OrderType == Data.Enums.OrderType.浮动止损)
            {
                orderRequest.OrderType = OrderTypeEnum.浮动止损;
            }
            else if (order.OrderType == Data.Enums.OrderType.交易类型)
            {
                // 交易类型 is sent as 发行建仓 and carries SpoType and IssueSubType. Every other branch
                // except OrderTypeAddSale leaves those two fields at their defaults.
                orderRequest.OrderType = OrderTypeEnum.发行建仓;
                orderRequest.SpoType = order.SpoType;
                orderRequest.IssueSubType = order.IssueSubType;
            }
            else if (order.OrderType == Data.Enums.OrderType.浮动止盈)
            {
                orderRequest.OrderType = OrderTypeEnum.浮动止盈;
            }
            else if (order.OrderType == Data.Enums.OrderType.限价挂单)
            {
                orderRequest.OrderType = OrderTypeEnum.限价挂单;
            }
            else if (order.OrderType == Data.Enums.OrderType.止损挂单)
            {
                orderRequest.OrderType = OrderTypeEnum.止损挂单;
            }
            else if (order.OrderType == Data.Enums.OrderType.市价订单)
            {
                orderRequest.OrderType = OrderTypeEnum.市价订单;
            }
            // Financing orders name their project by GoodId / RelationTicket and carry no goods
            // code, so they map directly and skip the goods cache.
            else if (order.OrderType == Data.Enums.OrderType.OrderTypeFinancingSubscribe)
            {
                orderRequest.OrderType = OrderTypeEnum.Financing_Subscribe;
            }
            else if (order.OrderType == Data.Enums.OrderType.FinancingBuy)
            {
                orderRequest.OrderType = OrderTypeEnum.Financing_Buy;
            }
            else if (order.OrderType == Data.Enums.OrderType.FinancingTransfer)
            {
                orderRequest.OrderType = OrderTypeEnum.Financing_Transfer;
            }
            else if (order.OrderType == Data.Enums.OrderType.FinancingTransferCancel)
            {
                orderRequest.OrderType = OrderTypeEnum.OrderType_Financing_Transfer_Cancel;
            }
            // Sale subscriptions and placings name sale goods, which the goods cache does not hold.
            else if (order.OrderType == Data.Enums.OrderType.OrderTypeSale)
            {
                orderRequest.OrderType = OrderTypeEnum.OrderType_Sale_Apply;
            }
            else if (order.OrderType == Data.Enums.OrderType.OrderTypeAddSale)
            {
                orderRequest.OrderType = OrderTypeEnum.OrderType_AddSale_Apply;
                orderRequest.SpoType = order.SpoType;
                orderRequest.IssueSubType = order.IssueSubType;
            }
            else
            {
                //市价,限价，止损，行情报价
                //获取商品信息
                var goods = CacheManager.CacheGoodsBaseInfos.FirstOrDefault(z => z.GoodsCode == order.GoodsCode);
                if (null == goods)
                {
                    //没有找到商品则返回一个错误码
                    return ExceptionManager.QueryGoodsError;
                }

                //获取市场的信息
                var market = CacheManager.CacheMarketDetails.FirstOrDefault(z => z.MarketId == goods.GoodsParameters.MarketId);
                if (null == market)
                {
                    return ExceptionManager.QueryMarketsError;
                }
                // ToServiceOrderType takes the market's type, the local order type and the current
                // account's type, so the service type depends on the market as well as on the
                // local type.
                orderRequest.OrderType = basicEntityAdapter.ToServiceOrderType(market.MarketType, order.OrderType, UserManager.CurrentTradeAccount.AccountType);
            }

            // The fields below are copied for every order type, whether or not that type uses
            // them. Enum fields are cast by integer value, so the local and service enums must
            // keep matching numbers.
            orderRequest.ReOpenFlag = (int)order.ReverseOpenFlag;
            orderRequest.TradeCode = order.TradeCode;
            orderRequest.GoodsCode = order.GoodsCode;
            orderRequest.BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)order.BuyOrSell;
            orderRequest.BuyOrSellPtSub = order.PtSub;
            orderRequest.AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)order.AccountType;
            orderRequest.EntrustPrice = order.EntrustPrice;
            orderRequest.CurtQuotePrice = order.CurtQuotePrice;
            orderRequest.EntrustQuantity = order.EntrustQuantity;
            orderRequest.AllowTradeSub = order.AllowTradeSub;
            orderRequest.SlPrice = order.SLPrice;
            orderRequest.SpPrice = order.SPPrice;
            orderRequest.ValidType = (Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum)order.ValidType;
            orderRequest.ValidTime = order.ValidTime;
            orderRequest.RelationTicket = order.RelationTicket;
            // The trade account is sent as its own operator, as in CancelOrder.
            orderRequest.OperatorCode = order.TradeCode;
            orderRequest.MemberCode = UserManager.CurrentTradeAccount.MemberCode;

            orderRequest.SpecialAccount = order.SpecialAccount;
            orderRequest.MarketID = order.MarkId;
            orderRequest.GoodsID = order.GoodId;
            orderRequest.OrderMode = (Dranovan.BusinessManager.DataContract.Enum.OrderMode)order.OrderMode;
            orderRequest.CloseMode = (Dranovan.BusinessManager.DataContract.Enum.TradeCloseMode)order.TradeCloseMode;
            orderRequest.StartTime = order.TransferStartTime;
            orderRequest.EndTime = order.TransferEndTime;
            // Strategy is derived by BasicEntityAdapter from the local order, not from the request
            // fields set above.
            orderRequest.Strategy = basicEntityAdapter.ToStrategy(order);

            // Proxy exceptions are not caught here and reach the caller. A null response is
            // returned as OrderReqeustTimeOutError.
            EntrustOrderResponse response = serviceProxy.EntrustOrder(orderRequest);
            if (null == response)
            {
                return ExceptionManager.OrderReqeustTimeOutError;
            }
            return response.ReturnCode;
        }

        /// <summary>
        /// Enriches one converted order from the goods cache, matched by GoodsCode. A null order,
        /// or one whose code is not cached, is left as it is. The common fields are set first
        /// because Calculation later reads QuoteGoods from the order itself.
        /// </summary>
        private void UpdateGoodsInfo(OrderBase orderBase)
        {
            if (null == orderBase)
            {
                return;
            }
            var goods = CacheManager.CacheGoodsBaseInfos.FirstOrDefault(goods1 => goods1.GoodsCode == orderBase.GoodsCode);
            if (null != goods)
            {
                orderBase.GoodsCode = goods.GoodsCode;
                orderBase.GoodsName = goods.GoodsParameters.GoodsName;
                orderBase.HqCode = goods.GoodsParameters.HqCode;
                orderBase.QuoteGoods = goods;
                orderBase.BidPattern = goods.BidPattern;

                // The type tests run in the order HoldingSummary, OpenOrder, CloseOrder, so an
                // object that is more than one of these takes only the first matching branch.
                if (orderBase is HoldingSummary)
                {
                    var openOrder = orderBase as HoldingSummary;
                    //计算均价
                    if (null != goods.GoodsParameters && goods.GoodsParameters.TradeMode == TradeModeType.COLD)
                    {
                        openOrder.GoodsTradeMode = goods.GoodsParameters.TradeMode;
                    }
                    // Average prices are divided by AgreeUnit and rounded to HqExchFigures digits,
                    // with halves rounded away from zero. An AgreeUnit of 0 skips the step. For
                    // example, an AVGPrice of 1250 with AgreeUnit 100 and 0 digits gives 12.5,
                    // which rounds to 13.
                    if (goods.GoodsParameters.AgreeUnit != 0)
                    {
                        openOrder.AVGPrice = Math.Round(openOrder.AVGPrice / goods.GoodsParameters.AgreeUnit, goods.GoodsParameters.HqExchFigures, MidpointRounding.AwayFromZero);
                        openOrder.HoldingAVGPrice = Math.Round(openOrder.HoldingAVGPrice / goods.GoodsParameters.AgreeUnit, goods.GoodsParameters.HqExchFigures, MidpointRounding.AwayFromZero);

                    }
                }
                else if (orderBase is OpenOrder)
                {
                    var openOrder = orderBase as OpenOrder;
                    // For COLD goods, the holding price is rounded to the quote's digits and also
                    // used as the open price.
                    if (null != goods.GoodsParameters && goods.GoodsParameters.TradeMode == TradeModeType.COLD)
                    {
                        openOrder.GoodsTradeMode = goods.GoodsParameters.TradeMode;
                        openOrder.HoldingPrice = Math.Round(openOrder.HoldingPrice, goods.GoodsParameters.HqExchFigures, MidpointRounding.AwayFromZero);
                        openOrder.OpenPrice = openOrder.HoldingPrice;
                    }
                    // Calculation runs for every open order whose goods are cached, COLD or not.
                    Calculation(openOrder, goods);
                }
                else if (orderBase is CloseOrder)
                {
                    var closeOrder = orderBase as CloseOrder;
                    if (ApplicationParameter.ShowTotalProfit)
                    {
                        closeOrder.TotalProfit = FloatPLExpressions.CalcCloseOrderSumPL(closeOrder);
                    }
                }
            }
        }

        /// <summary>
        /// Derives an open order's close prices, floating profit and held amount from the cached
        /// quote. A buy position closes at the bid, with the ask as its contrary close; a sell
        /// position is the reverse. For COLD goods, ClosePrice is then replaced by the current
        /// price.
        /// </summary>
        private void Calculation(OpenOrder openOrder, QuoteGoods quoteParamgoods)
        {
            if (null == quoteParamgoods || null == quoteParamgoods.GoodsParameters)
            {
                return;
            }

            if (openOrder.OpenDirection == Direction.Buy)
            {
                openOrder.ClosePrice = quoteParamgoods.BidPrice;
                openOrder.ContrayClosePrice = quoteParamgoods.AskPrice;
            }
            else
            {
                openOrder.ClosePrice = quoteParamgoods.AskPrice;
                openOrder.ContrayClosePrice = quoteParamgoods.BidPrice;
            }

            // This reads QuoteGoods from the order, which UpdateGoodsInfo has just set to the same
            // quote that is passed in as quoteParamgoods.
            openOrder.ClosePrice = (openOrder.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.COLD) ? quoteParamgoods.CurrentPrice : openOrder.ClosePrice;

            // PLFloat is computed from the order only after ClosePrice has been set above.
            openOrder.PLFloat = FloatPLExpressions.OrderDetailFloatPL(openOrder);
            // Buy positions give a negative held amount and sell positions a positive one.
            int direction = openOrder.OpenDirection == Direction.Buy ? -1 : 1;

            // A close price of 0 falls back to the last settlement price.
            var closePrice = openOrder.ClosePrice == 0
                                 ? openOrder.QuoteGoods.LastSettlement
                                 : openOrder.ClosePrice;
            // A ReckonRate of 0 counts as 1. A buy of Lot 2 at bid 10, with AgreeUnit 100 and
            // ReckonRate 0, gives 10 × 2 × -1 × 100 × 1 = -2000. The same lot as a sell at ask 10
            // with ReckonRate 0.5 gives 1000.
            openOrder.HoldAmount = closePrice * openOrder.Lot * direction * openOrder.QuoteGoods.GoodsParameters.AgreeUnit * (openOrder.QuoteGoods.GoodsParameters.ReckonRate == 0 ? 1 : openOrder.QuoteGoods.GoodsParameters.ReckonRate);

            // Total profit is filled only when ApplicationParameter.ShowTotalProfit is on.
            if (ApplicationParameter.ShowTotalProfit)
            {
                openOrder.TotalProfit = FloatPLExpressions.CalcOrderDetailSumPL(openOrder);
            }

        }

        /// <summary>
        /// Returns the special members for a member code, or an empty list, and never null. A
        /// missing proxy, an empty result and any exception, including the ZalriliaException thrown
        /// inside, all end in the empty list.
        /// </summary>
        public List<SpecialMember> GetSpecMemCodes(string loginCode, string memberCode)
        {
            List<SpecialMember> resCollection = new List<SpecialMember>();
            var serviceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == serviceProxy)
            {
                return resCollection;
            }

            var request = new SpecMemRequest() { MemberCode = memberCode };

            try
            {
                var res = serviceProxy.GetSpecMemCollection(request);
                if (null == res)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (res.ReturnCode != 0)
                {
                    throw new ZalriliaException(res.ReturnCode, res.ReturnDesc, typeof(OrderService));
                }

                if (null == res.SpecMems || !res.SpecMems.Any())
                {
                    return resCollection;
                }
                OrderResponseAdapter responseAdapter = new OrderResponseAdapter();
                resCollection = responseAdapter.ToLocalObservableCollection(res.SpecMems.ToList());

                return resCollection;
            }
            catch (Exception)
            {
                return resCollection;
            }
        }

        /// <summary>
        /// Returns the members for a member code, or null when the proxy is missing or anything
        /// fails. The ZalriliaException built for a null response or an error code is caught at
        /// once and only turns into null. A null Rsps makes ToList throw, which also ends in null.
        /// </summary>
        public List<Member> GetMember(string loginCode, string memberCode)
        {
            List<Member> resCollection = new List<Member>();
            var serviceProxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (null == serviceProxy)
            {
                return null;
            }

            var request = new QueryMemberRequest() { MemberCode = memberCode };

            try
            {
                var res = serviceProxy.QueryMember(request);
                if (null == res)
                {
                    throw new ZalriliaException(ExceptionManager.SpecSecondRequetError);
                }
                if (res.ReturnCode != 0)
                {
                    throw new ZalriliaException(res.ReturnCode);
                }

                OrderResponseAdapter responseAdapter = new OrderResponseAdapter();
                resCollection = responseAdapter.ToLocalObservableCollection(res.Rsps.ToList());

                return resCollection;
            }
            catch (Exception)
            {
                return null;
            }
        }



        /// <summary>
        /// 查询交易账户的出入金记录
        /// </summary>
        /// <param name="curHistory"></param>
        /// <param name="tradeAccount"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <returns></returns>
        public ObservableCollection<AccountAmountLog> QueryTaAmountLog(bool curHistory, TradeAccount tradeAccount, DateTime startDateTime, DateTime endDateTime)
        {
            if (null == tradeAccount)
            {
                return null;
            }
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == bizServiceProxy) return null;
            var request = new QueryTaAmountLogRequest() { AccountCode = tradeAccount.TradeCode };
            // With curHistory true, no time range is sent. Otherwise both bounds are sent as
            // strings from DateTime.ToString(), which follows the current culture's format.
            if (!curHistory)
            {
                request.StratTime = startDateTime.ToString();
                request.EndTime = endDateTime.ToString();
            }
            var response = bizServiceProxy.QueryTaAmountLog(request);
            // Failures here return null instead of throwing.
            if (null == response || response.ReturnCode != 0)
            {
                return null;
            }
            var adapter = new OrderResponseAdapter();
            // Amount logs are returned without passing through UpdateGoodsInfo.
            var res = adapter.ToLocalObservableCollection(response.Rsps.ToList());
            return res;
        }
        #endregion

        public int CancelAllEntrustOrder(EntrustOrder request, string loginCode)
        {
            return 0;
        }

        public int CloseAllHoldOrder(EntrustOrder request, string loginCode)
        {
            return 0;
        }

        public ObservableCollection<LimitOrder> GetHistoryOrderDetails(Data.Model.Account.TradeAccount tradeAccount, DateTime startTime, DateTime endTime)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            List<LimitOrder> res = new List<LimitOrder>();
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            // The market request passes the DateTime bounds directly. The bid request sends them
            // as ToString() text, together with StartDateFlag 5 and EndDateFlag 7. Both ask for
            // the first 1000 records only.
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                var logResponse = serviceProxy.GetOrderDetails(new OrderDetailRequest() { TradeCode = tradeAccount.TradeCode, StratTime = startTime, EndTime = endTime, RequestPage = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 } });
                if (null == logResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (logResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(logResponse.ReturnCode, logResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(logResponse.OrderDetail.ToList()));
            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidLimitResponse = serviceProxy.QueryBidOrderDetail(new QueryBidOrderDetailRequest()
                {
                    AccountCode = tradeAccount.TradeCode,
                    StartDate = startTime.ToString(),
                    EndDate = endTime.ToString(),
                    StartDateFlag = 5,
                    EndDateFlag = 7,
                    PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });
                if (null == bidLimitResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidLimitResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidLimitResponse.ReturnCode, bidLimitResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidLimitResponse.Rsps));
            }

            if (null != res && res.Any())
            {
                foreach (var item in res)
                {
                    // History orders are enriched from the goods cache just like current limit
                    // orders.
                    this.UpdateGoodsInfo(item);
                }
            }

            return new ObservableCollection<LimitOrder>(res);
        }

        public ObservableCollection<CompleteOrder> GetHistoryHolderLogs(Data.Model.Account.TradeAccount tradeAccount, DateTime startTime, DateTime endTime)
        {
            if (null == tradeAccount)
            {
                return null;
            }

            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return null;
            OrderResponseAdapter orderResponseAdapter = new OrderResponseAdapter();
            var res = new List<CompleteOrder>();
            if (MakeMarketBid(OptionsInitMoudle.MarketGoods))
            {
                var logResponse = serviceProxy.GetOrderDetailLog(new OrderDetailLogRequest()
                {
                    AccountCode = tradeAccount.TradeCode,
                    StartDate = startTime,
                    EndDate = endTime,
                    PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });
                if (null == logResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (logResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(logResponse.ReturnCode, logResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(logResponse.OrderDetailLogs.ToList()));

            }
            if (MakeMarketBid(OptionsInitMoudle.BidGoods))
            {
                var bidLimitResponse = serviceProxy.QueryBidOrderDetailLog(new QueryBidOrderDetailLogRequest()
                {
                    AccountCode = tradeAccount.TradeCode,
                    StartDate = startTime.ToString(),
                    EndDate = endTime.ToString(),
                    StartDateFlag = 5,
                    EndDateFlag = 7,
                    PageInfo = new RequestPageInfo() { Number = 1, RecordPerPage = 1000 }
                });
                if (null == bidLimitResponse)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (bidLimitResponse.ReturnCode != 0)
                {
                    throw new ZalriliaException(bidLimitResponse.ReturnCode, bidLimitResponse.ReturnDesc, typeof(OrderService));
                }
                res.AddRange(orderResponseAdapter.ToLocalObservableCollection(bidLimitResponse.Rsps));
            }
            // These history logs are returned without UpdateGoodsInfo, so goods names and quotes
            // are not filled from the cache.
            return new ObservableCollection<CompleteOrder>(res);
        }

        /// <summary>
        /// Returns the summed floating profit for one goods code and side. It returns 0 for a null
        /// account, a missing proxy, a null response, a nonzero return code or an empty result, so
        /// a returned 0 does not separate failure from zero profit. The two server failures are
        /// logged before returning.
        /// </summary>
        public decimal GetBidPLFloateSum(TradeAccount tradeAccount, string goodCode, int buyOrSell)
        {
            decimal floatPL = 0;
            if (null == tradeAccount)
            {
                return 0;
            }
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (null == serviceProxy) return 0;

            var request = new QueryBidHolderDetailSumRequest()
            {
                GoodsCode = goodCode,
                BuyOrSell = buyOrSell,
                AccountCode = tradeAccount.TradeCode
            };

            var response = serviceProxy.QueryBidHolderDetailSum(request);
            if (null == response)
            {
                LogManager.WriteLog(typeof(OrderService), "QueryBidHolderDetailSum", "QueryBidHolderDetailSum方法返回null");
                return 0;
            }
            if (response.ReturnCode != 0)
            {
                LogManager.WriteLog(typeof(OrderService), "QueryBidHolderDetailSum", "QueryBidHolderDetailSum的返回码=" + response.ReturnCode);
                return 0;
            }

            if (response.ReturnCode == 0 && null != response.Rsps && response.Rsps.Count() > 0)
            {
                // Only the first row's FloatPl is used, converted with Convert.ToDecimal.
                floatPL = Convert.ToDecimal(response.Rsps[0].FloatPl);
            }
            return floatPL;
        }
    }
}
