// Stand-in for the member business service's business logic: accounts, funds, orders, holdings, deals,
// bank signing, financing, sale, delivery, warehouse receipts, storage, receivers, reports and announcements
// held in memory (starting from Seed).
// Each public method answers the IMemberBusiness operation of the same name; a Refusal answers with its
// non-zero ReturnCode.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Enum;
using Dranovan.BusinessManager.DataContract.Notice;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;

namespace MemberBusinessServer
{
    public class Account
    {
        public string Password;
        public decimal BankBalance;
        public string SignLevel = "1";
        public UserAccount Info;
        public UserAmount Funds;
        public List<OrderDetail> Orders = new List<OrderDetail>();
        public List<HolderDetail> Holdings = new List<HolderDetail>();
        public List<CloseDetail> Closes = new List<CloseDetail>();
        public List<OrderDetailLog> Deals = new List<OrderDetailLog>();
        public List<TaAmountLog> FundsLog = new List<TaAmountLog>();
        public List<BankCustomerSign> Signs = new List<BankCustomerSign>();
        public List<BankInOut> BankLog = new List<BankInOut>();
        public List<FinancingContract> Contracts = new List<FinancingContract>();
        public List<DeliveryOrder> Deliveries = new List<DeliveryOrder>();
        public List<DeliveryApply> DeliveryApplys = new List<DeliveryApply>();
        public List<DeliveryDetail> DeliveryDetails = new List<DeliveryDetail>();
        public List<TakeDelivery> PickUps = new List<TakeDelivery>();
        public List<DeclareStorage> Declarations = new List<DeclareStorage>();
        public List<DeliveryAddr> Addresses = new List<DeliveryAddr>();
        public List<SaleApply> SaleApplys = new List<SaleApply>();
        public List<ServerManageLog> ManageLog = new List<ServerManageLog>();
        public int RiskLevel;
    }

    public class Refusal : Exception
    {
        public readonly int ReturnCode;

        public Refusal(int returnCode, string message) : base(message)
        {
            ReturnCode = returnCode;
        }
    }

    public class MemberBusiness
    {
        public const int LoginError = 11001;
        public const int AccountError = 11002;
        public const int MoneyError = 11003;
        public const int NotFoundError = 11004;

        // FinancingTransferShowingContract.TransferStatus: on offer, all bought. FinancingGoods.GoodsStatus: subscription ended.
        private const int Transfering = 4, Transferred = 5, SellEnded = 9;

        /// <summary>
        /// Session of the request being answered (set by Program.Invoke).
        /// </summary>
        public string Session;

        private readonly Seed _data = new Seed();
        private readonly Dictionary<string, Account> _sessions = new Dictionary<string, Account>();
        private readonly List<FinancingTransferShowingContract> _transfers = new List<FinancingTransferShowingContract>();
        private readonly List<StorageAttorn> _attorns = new List<StorageAttorn>();
        private readonly List<StorageLog> _storageLog = new List<StorageLog>();
        // The holdings (and quantities) each waiting close holds, by order id.
        private readonly Dictionary<long, List<KeyValuePair<HolderDetail, decimal>>> _closing = new Dictionary<long, List<KeyValuePair<HolderDetail, decimal>>>();
        private long _ticket = 1000;

        public MemberBusiness()
        {
            _data.Accounts.ForEach(Recalc);
            _data.Accounts.ForEach(z => z.Contracts.AddRange(_data.Contracts.Where(c => c.INVESTORACCOUNTCODE == z.Info.TradeCode)));
            _data.GoodsBills.ForEach(z => StorageLogged(z, 1, z.Weight, z.GoodsBillID));
        }

        private static string Now
        {
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        #region accounts and funds

        public LoginResponse Login(LoginRequest r)
        {
            var acc = _data.Accounts.FirstOrDefault(z => z.Info.LoginCode == r.LoginCode || z.Info.TradeCode == r.LoginCode);
            if (acc == null || !Matches(acc.Password, r.Password))
            {
                throw new Refusal(LoginError, "Wrong login code or password");
            }
            _sessions[Session] = acc;
            return Copy(acc.Info, new LoginResponse());
        }

        public LogoutResponse Logout(LogoutRequest r)
        {
            _sessions.Remove(Session);
            return new LogoutResponse();
        }

        public ModifyAccountLoginPwdResponse ModifyAccountLoginPwd(ModifyAccountLoginPwdRequest r)
        {
            var acc = Acc(r.TradeCode);
            if (!Matches(acc.Password, r.OldLoginPWD))
            {
                throw new Refusal(LoginError, "Wrong password");
            }
            acc.Password = r.NewLoginPWD;
            return new ModifyAccountLoginPwdResponse();
        }

        public AccountResponse QueryAccount(AccountRequest r)
        {
            return new AccountResponse { Account = Acc(r.TradeCode).Info };
        }

        public UserAmountResponse QueryTaAccount(UserAmountRequest r)
        {
            return new UserAmountResponse { TaAccount = new[] { Acc(r.TradeCode).Funds } };
        }

        /// <summary>
        /// The account's details after login: its account, customer and funds codes, and the exchange (the one there is).
        /// </summary>
        public QueryAccountInfoResponse QueryAccountInfo(QueryAccountInfoRequest r)
        {
            var acc = Acc(r.AccountCode);
            var exchange = _data.Exchanges[0];
            return new QueryAccountInfoResponse
            {
                Rsps = new[] { Copy(acc.Info, new AccountInfo { AccountCode = acc.Info.TradeCode, CustomerName = acc.Funds.CustomerName, TaAccountCode = acc.Funds.TaAccountCode, Currency = acc.Funds.Currency, ExchID = exchange.ExchangeId, ExchName = exchange.ExchangeName }) }
            };
        }

        /// <summary>
        /// The pips a trader adds to the goods' spread, per market goods: the demo accounts add none of their own.
        /// </summary>
        public PtSubIncResponse QueryPtSubInc(PtSubIncRequest r)
        {
            Acc(r.TradeCode);
            return new PtSubIncResponse { Rsps = _data.Goods.Where(z => z.TradeMode == TrademodeType.MarketGoods).Select(z => new PtSubInc { GoodsCode = z.GoodsCode }).ToArray() };
        }

        /// <summary>
        /// The risk-rate parameters of the account's RiskRateId.
        /// </summary>
        public QueryAccountRiskRateResponse QueryAccountRiskRate(QueryAccountRiskRateRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryAccountRiskRateResponse { Rsps = _data.RiskRates.Where(z => z.RiskRateID == acc.Info.RiskRateId).ToArray() };
        }

        /// <summary>
        /// The content right asked for, as a customer right ("C") of the logged-in account's member.
        /// </summary>
        public QueryContentRightResponse QueryContentRight(QueryContentRightRequest r)
        {
            var acc = Acc(null);
            return new QueryContentRightResponse { Rsps = new[] { new ContentRight { ContRightCode = r.ContRightCode, ContRightName = "Customer rights " + r.ContRightCode, ContRightType = "C", AccountType = (int)acc.Info.AccountType, MemberCode = acc.Info.MemberCode } } };
        }

        /// <summary>
        /// Records an operation log (e.g. the agreements accepted) for the logged-in account.
        /// </summary>
        public AddServerManageLogResponse AddServerManageLog(AddServerManageLogRequest r)
        {
            var acc = Acc(r.AccountCode);
            acc.ManageLog.Add(Copy(r, new ServerManageLog { AccountCode = acc.Info.TradeCode, LoginCode = acc.Info.LoginCode }));
            return new AddServerManageLogResponse();
        }

        /// <summary>
        /// The funds log; with a history range (StratTime, EndTime), only the days within it.
        /// </summary>
        public QueryTaAmountLogResponse QueryTaAmountLog(QueryTaAmountLogRequest r)
        {
            return new QueryTaAmountLogResponse
            {
                Rsps = Acc(r.AccountCode).FundsLog.Where(z => string.IsNullOrEmpty(r.StratTime) || string.IsNullOrEmpty(r.EndTime)
                    || (DateTime.Parse(z.CreateTime).Date >= DateTime.Parse(r.StratTime).Date && DateTime.Parse(z.CreateTime).Date <= DateTime.Parse(r.EndTime).Date)).ToArray()
            };
        }

        /// <summary>
        /// The account report: one row with the investor, the funds, the holdings, the closes and the funds
        /// log of the period.
        /// </summary>
        public QueryInvestorRptInfoResponse QueryInvestorRptInfo(QueryInvestorRptInfoRequest r)
        {
            var acc = Acc(r.AccountCode);
            var funds = acc.Funds;
            return new QueryInvestorRptInfoResponse
            {
                Rsps = new[]
                {
                    new InvestorRptInfo
                    {
                        InvestorBaseInfo = Copy(acc.Info, new ArrayInvestorBaseInfo { AccountCode = acc.Info.TradeCode, CustomerName = funds.CustomerName, StartDate = r.StartDate, EndDate = r.EndDate }),
                        TaAccounts = new[] { Copy(funds, new ArrayTaAccount { AccountCode = acc.Info.TradeCode, OpenCharge = (double)funds.TradeCharge }) },
                        // The summary rows, by TaAttachOpType (017): BALANCE 1, CURRENTBALANCE 2, INAMOUNT 3, OUTAMOUNT 4, TRADECHARGE 151, CLOSEPL 153, USEDMARGIN 155.
                        TaAccountNew = new Dictionary<int, decimal> { { 1, funds.Balance }, { 2, funds.CurrentBalance }, { 3, funds.InAmount }, { 4, funds.OutAmount }, { 151, funds.TradeCharge }, { 153, funds.ClosePL }, { 155, funds.UsedMargin } }
                            .Select(z => new ArrayTaAccountNew { AccountCode = acc.Info.TradeCode, AccountType = (int)acc.Info.AccountType, AreaCode = acc.Info.AreaCode, OperateType = z.Key, Amount = (double)z.Value }).ToArray(),
                        HolderDetailInfo = acc.Holdings.Select(z => Copy(z, new ArrayHolderDetailInfo
                        {
                            AccountCode = z.TradeCode, OrderID = z.EntrustId, HoldPrice = z.HolderPrice, HolderQuantity = z.Quantity, OpenTime = z.OpenTime.ToString("yyyy-MM-dd HH:mm:ss"), TradeCharge = (double)z.Charge
                        })).ToArray(),
                        CloseDetailInfo = acc.Closes.Select(z => Copy(z, new ArrayCloseDetailInfo
                        {
                            AccountCode = z.TradeCode, OrderID = z.EntrustId, RelationID = z.RelationTicket, HoldPrice = z.HolderPrice, CloseQty = z.Quantity, CloseCharge = z.Charge,
                            ActualPL = z.ClosePL - z.Charge, OpenTime = z.OpenTime.ToString("yyyy-MM-dd HH:mm:ss"), CloseTime = z.TradeTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            GoodsName = _data.Goods.Where(g => g.GoodsCode == z.GoodsCode).Select(g => g.GoodsName).FirstOrDefault()
                        })).ToArray(),
                        BidHolderDetailInfo = new ArrayBidHolderDetailInfo[0],
                        BidCloseDetailInfo = new ArrayBidCloseDetailInfo[0],
                        SaleSubscriptDetailInfo = new ArraySaleSubscriptDetailInfo[0],
                        TaAmountLog = acc.FundsLog.Where(z => Within(z.CreateTime, r.StartDate, r.EndDate)).Select(z => Copy(z, new ArrayTaAmountLog { ReckonDate = z.CreateTime })).ToArray()
                    }
                }
            };
        }

        #endregion

        #region exchanges, markets, goods

        public ExchangeResponse QueryExchParameter(ExchangesRequest r)
        {
            return new ExchangeResponse { Exchchanges = _data.Exchanges.Where(z => r.ExchangeCodes == null || r.ExchangeCodes.Length == 0 || r.ExchangeCodes.Contains(z.ExchangeCode)).ToArray() };
        }

        public QueryTaAndReckonParameterResponse QueryTaAndReckonParameter(QueryTaAndReckonParameterRequest r)
        {
            return new QueryTaAndReckonParameterResponse { Rsps = _data.Parameters.Where(z => r.ExchID == 0 || z.ExchID == r.ExchID).ToArray() };
        }

        public QueryParameterConfigResponse QueryParameterConfig(QueryParameterConfigRequest r)
        {
            return new QueryParameterConfigResponse { Rsps = _data.ClientParameters.Where(z => r.ParamId == int.MinValue || z.ParamId == r.ParamId).ToArray() };
        }

        public MarketResponse QueryMarke(MarketRequest r)
        {
            return new MarketResponse
            {
                Markets = _data.Markets.Where(m => r.ExchangeMarkets == null || r.ExchangeMarkets.Length == 0
                    || r.ExchangeMarkets.Any(e => e.ExchangeId == m.ExchangeId && (e.MarketIds == null || e.MarketIds.Length == 0 || e.MarketIds.Contains(m.MarketId)))).ToArray()
            };
        }

        public QueryAccountMarketResponse QueryAccountMarket(QueryAccountMarketRequest r)
        {
            Acc(r.AccountCode);
            return new QueryAccountMarketResponse { Rsps = _data.Markets };
        }

        public GoodsResponse QueryAccountMarketGoods(QueryAccountMarketGoodsRequest r)
        {
            Acc(r.TradeCode);
            return Goods(TrademodeType.MarketGoods, 0);
        }

        public GoodsResponse QueryAccountBidGoods(QueryAccountBidGoodsRequest r)
        {
            Acc(r.TradeCode);
            return Goods(TrademodeType.BidGoods, 0);
        }

        public GoodsResponse QueryMarketGoodsArgues(QueryMarketGoodsArguesRequest r)
        {
            return Goods(TrademodeType.MarketGoods, r.MarketId);
        }

        public GoodsResponse QueryBidGoodsArgues(QueryBidGoodsArguesRequest r)
        {
            return Goods(TrademodeType.BidGoods, r.MarketId);
        }

        public QueryMarketParameterRuleResponse QueryMarketParameterRule(QueryMarketParameterRuleRequest r)
        {
            return new QueryMarketParameterRuleResponse { Rsps = _data.Goods.Where(z => string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode).Select(z => Copy(z, new MarketParameterRule())).ToArray() };
        }

        public QueryBidParameterRuleResponse QueryBidParameterRule(QueryBidParameterRuleRequest r)
        {
            return new QueryBidParameterRuleResponse { Rsps = _data.Goods.Where(z => z.TradeMode == TrademodeType.BidGoods).Select(z => Copy(z, new BidParameterRule())).ToArray() };
        }

        private GoodsResponse Goods(TrademodeType mode, int marketId)
        {
            return new GoodsResponse { Goods = _data.Goods.Where(z => z.TradeMode == mode && (marketId == 0 || z.MarketId == marketId)).ToArray() };
        }

        #endregion

        #region orders, holdings, deals

        /// <summary>
        /// An order of a close type, or of another type not an open naming a held position (RelationTicket =
        /// its ticket), closes that holding (or, naming none, the opposite holdings of the goods, oldest first); any other order opens.
        /// Order types not served are refused. Market orders deal at
        /// once at the entrusted (or current quote) price; limit and pending orders deal at once only when
        /// their price reaches the quote (a buy at the ask or above, a sell at the bid or below), else they
        /// wait, an open with its margin frozen, a close with its quantity held, until cancelled. Cancel
        /// orders cancel the waiting order named by RelationTicket. Delivery, financing and sale orders go
        /// to their own books.
        /// </summary>
        public EntrustOrderResponse EntrustOrder(EntrustOrderRequest r)
        {
            var acc = Acc(r.TradeCode);
            string kind = r.OrderType.ToString();
            if (r.OrderType == OrderTypeEnum.DeliveryOrder)
            {
                return Deliver(acc, r);
            }
            if (kind.Contains("Financing_"))
            {
                return Finance(acc, r);
            }
            if (kind.Contains("Sale_") || _data.SaleGoods.Any(z => z.GoodsCode == r.GoodsCode))
            {
                return Subscribe(acc, r);
            }
            if (kind.Contains("Cancel") || r.OrderType == OrderTypeEnum.DeleteExitEntrust)
            {
                return Answer(Cancel(acc, r.RelationTicket).OrderId);
            }
            if (r.OrderType == OrderTypeEnum.OrderUpdate)
            {
                // A modify of a waiting stop-loss/profit order (RelationTicket) sets its prices, and its holding's, anew.
                var stop = acc.Orders.FirstOrDefault(z => z.OrderId == r.RelationTicket && z.OrderStatus == OrderStatusType.Pending);
                if (stop == null)
                {
                    throw new Refusal(NotFoundError, "No waiting order " + r.RelationTicket);
                }
                stop.SlPrice = r.SlPrice;
                stop.SpPrice = r.SpPrice;
                StopPrices(acc, stop.OrderId, r.SlPrice, r.SpPrice);
                return Answer(stop.OrderId);
            }
            // The trading order types served: market and limit orders of the two markets, pending orders, the older named ones.
            if (!System.Text.RegularExpressions.Regex.IsMatch(kind, "^((Market|Bid)(Market|Limit|LimitMix|Order)(Open|Close)|Pend\\w*|市价订单|限价挂单|止损挂单)$"))
            {
                throw new Refusal(NotFoundError, "Order type " + kind + " not served");
            }
            var goods = _data.Goods.FirstOrDefault(z => z.GoodsCode == r.GoodsCode);
            if (goods == null)
            {
                throw new Refusal(NotFoundError, "No such goods " + r.GoodsCode);
            }
            var order = Copy(r, new OrderDetail());
            order.OrderId = ++_ticket;
            order.EntrustPrice = r.EntrustPrice != 0 ? r.EntrustPrice : r.CurtQuotePrice != 0 ? r.CurtQuotePrice : goods.HqPrice;
            order.EntrustTime = Now;
            order.EntrustTradeDate = DateTime.Today;
            order.GoodsName = goods.GoodsName;
            order.LoginCode = acc.Info.LoginCode;
            order.UnTradeQty = r.EntrustQuantity;
            order.OrderStatus = OrderStatusType.Pending;
            decimal amount = order.EntrustPrice * r.EntrustQuantity * goods.AgreeUnit;
            var hold = r.RelationTicket == 0 ? null : acc.Holdings.FirstOrDefault(z => z.EntrustId == r.RelationTicket);
            var closing = new List<KeyValuePair<HolderDetail, decimal>>();
            decimal margin = 0, charge;
            if (hold != null && kind.Contains("Clos") && (r.SlPrice != 0 || r.SpPrice != 0))
            {
                // A close with stop-loss/profit prices on a holding waits beside it, and the holding shows its prices.
                acc.Orders.Add(order);
                hold.RelationTicket = order.OrderId;
                StopPrices(acc, order.OrderId, r.SlPrice, r.SpPrice);
                return Answer(order.OrderId);
            }
            if (kind.Contains("Clos") || (hold != null && !kind.Contains("Open")))
            {
                // The holding named, or else (a summary close) the holdings of the goods on the other side, oldest first.
                decimal left = r.EntrustQuantity;
                foreach (var h in hold != null ? new List<HolderDetail> { hold } : acc.Holdings.Where(z => z.GoodsCode == r.GoodsCode && z.BuyOrSell != r.BuyOrSell && z.AvailQuantity > 0).OrderBy(z => z.OpenTime).ToList())
                {
                    if (left > 0)
                    {
                        closing.Add(new KeyValuePair<HolderDetail, decimal>(h, Math.Min(left, h.AvailQuantity)));
                        left -= closing.Last().Value;
                    }
                }
                if (closing.Count == 0 || left > 0)
                {
                    throw new Refusal(NotFoundError, "No holding to close");
                }
                order.OpenClose = 1;
                order.RelationTicket = closing[0].Key.EntrustId;
                charge = Rate(goods.CloseChargeType, goods.CloseCharge, amount, r.EntrustQuantity);
            }
            else
            {
                // As the open window works them out: the served rule's (QueryMarketParameterRule: the goods' own values), and for an
                // investor also the goods' margin outside bid goods and the goods' open charge on bid goods.
                bool investor = acc.Info.AccountType == AccountType.InvestorTradeAccount, bid = goods.TradeMode == TrademodeType.BidGoods;
                margin = Rate(goods.MarketMarginType, goods.MarketMargin, amount, r.EntrustQuantity) * (investor && !bid ? 2 : 1);
                charge = Rate(goods.OpenChargeType, goods.OpenCharge, amount, r.EntrustQuantity) * (investor && bid ? 2 : 1);
                if (acc.Funds.AvailMargin < margin + charge)
                {
                    throw new Refusal(MoneyError, "Not enough money");
                }
            }
            acc.Orders.Add(order);
            bool limit = kind.Contains("Limit") || kind.Contains("Pend") || kind.Contains("挂单") || r.OrderType == OrderTypeEnum.BidOrderOpen || r.OrderType == OrderTypeEnum.BidOrderClose;
            if (limit && (r.BuyOrSell == BuyOrSellType.Buy ? order.EntrustPrice < goods.HqSellPrice : order.EntrustPrice > goods.HqBuyPrice))
            {
                foreach (var part in closing)
                {
                    part.Key.AvailQuantity -= part.Value;
                    part.Key.FrozenQty += part.Value;
                }
                _closing[order.OrderId] = closing;
                order.FreezeMargin = margin;
                acc.Funds.FreezeMargin += margin;
                Recalc(acc);
            }
            else
            {
                Deal(acc, order, goods, closing, margin, charge);
            }
            return Answer(order.OrderId);
        }

        public RevokeOrderResponse RevokeOrder(RevokeOrderRequest r)
        {
            return new RevokeOrderResponse { OrderId = Cancel(Acc(null), r.OrderId).OrderId, SecEntrustId = r.SecEntrustId };
        }

        public OrderDetailResponse QueryOrderDetail(OrderDetailRequest r)
        {
            // Without a date range: the orders still waiting; with one: every order entrusted in it.
            return new OrderDetailResponse { OrderDetail = Acc(r.TradeCode).Orders.Where(z => r.EndTime <= r.StratTime ? z.OrderStatus == OrderStatusType.Pending : z.EntrustTradeDate >= r.StratTime.Date && z.EntrustTradeDate <= r.EndTime).ToArray() };
        }

        public HolderDetailResponse QueryHolderDetail(HolderDetailRequest r)
        {
            return new HolderDetailResponse { HolderDetails = Acc(r.TradeCode).Holdings.ToArray() };
        }

        public CloseDetailResponse QueryCloseDetail(CloseDetailRequest r)
        {
            return new CloseDetailResponse { CloseDetails = Acc(r.TradeCode).Closes.ToArray() };
        }

        public OrderDetailLogResponse QueryOrderDetailLog(OrderDetailLogRequest r)
        {
            // Without a date range (today's deals): every deal; with one (the history): the deals made in it.
            return new OrderDetailLogResponse { OrderDetailLogs = Acc(r.AccountCode).Deals.Where(z => r.EndDate <= r.StartDate || (z.TradeTime >= r.StartDate && z.TradeTime <= r.EndDate)).ToArray() };
        }

        public TradePositionResponse QueryTradePosition(TradePositionRequest r)
        {
            return new TradePositionResponse
            {
                TradePositions = Acc(r.TradeCode).Holdings.GroupBy(z => new { z.TradeCode, z.GoodsCode, z.GoodsName, z.BuyOrSell }).Select(g => new TradePosition
                {
                    TradeCode = g.Key.TradeCode, GoodsCode = g.Key.GoodsCode, GoodsName = g.Key.GoodsName, BuyOrSell = g.Key.BuyOrSell,
                    HolderQuantity = g.Sum(z => z.Quantity), AvailQuantity = g.Sum(z => z.AvailQuantity), HolderAmount = g.Sum(z => z.HolderAmount),
                    TradeAmount = g.Sum(z => z.TradeAmount), UsedMargin = g.Sum(z => z.UsedMargin),
                    OpenAvgPrice = g.Sum(z => z.OpenPrice * z.Quantity) / g.Sum(z => z.Quantity), HolderAvgPrice = g.Sum(z => z.HolderPrice * z.Quantity) / g.Sum(z => z.Quantity)
                }).ToArray()
            };
        }

        private void Deal(Account acc, OrderDetail order, Goods goods, List<KeyValuePair<HolderDetail, decimal>> closing, decimal margin, decimal charge)
        {
            decimal qty = order.EntrustQuantity, price = order.EntrustPrice, amount = price * qty * goods.AgreeUnit;
            order.OrderStatus = OrderStatusType.Dealed;
            order.TradeQuantity = qty;
            order.TradeAmount = amount;
            order.UnTradeQty = 0;
            acc.Funds.TradeCharge += charge;
            Log(acc, 1, -charge, order.OrderId);
            if (closing.Count == 0)
            {
                acc.Holdings.Add(new HolderDetail
                {
                    EntrustId = order.OrderId, TradeCode = order.TradeCode, GoodsCode = goods.GoodsCode, GoodsName = goods.GoodsName, BuyOrSell = order.BuyOrSell,
                    Quantity = qty, AvailQuantity = qty, OpenPrice = price, HolderPrice = price, HolderAmount = amount, TradeAmount = amount, UsedMargin = margin,
                    Charge = charge, OpenTime = DateTime.Now, TradeTime = Now, SlPrice = order.SlPrice, SpPrice = order.SpPrice, SpecialAccount = order.SpecialAccount
                });
                acc.Funds.UsedMargin += margin;
                Recalc(acc);
            }
            foreach (var part in closing)
            {
                var hold = part.Key;
                decimal q = part.Value;
                decimal pl = (price - hold.OpenPrice) * q * goods.AgreeUnit * (hold.BuyOrSell == BuyOrSellType.Buy ? 1 : -1);
                decimal release = hold.UsedMargin * q / hold.Quantity;
                acc.Closes.Add(new CloseDetail
                {
                    EntrustId = order.OrderId, RelationTicket = hold.EntrustId, TradeCode = order.TradeCode, GoodsCode = goods.GoodsCode, BuyOrSell = order.BuyOrSell,
                    Quantity = q, OpenPrice = hold.OpenPrice, HolderPrice = hold.HolderPrice, ClosePrice = price, TradePrice = price, ClosePL = pl, Charge = charge * q / qty,
                    OpenTime = hold.OpenTime, TradeTime = DateTime.Now, OpenAmount = hold.OpenPrice * q * goods.AgreeUnit, TradeAmount = price * q * goods.AgreeUnit, OpenClose = 1
                });
                hold.Quantity -= q;
                hold.AvailQuantity -= q;
                hold.UsedMargin -= release;
                hold.HolderAmount = hold.HolderPrice * hold.Quantity * goods.AgreeUnit;
                if (hold.Quantity == 0)
                {
                    acc.Holdings.Remove(hold);
                }
                acc.Funds.UsedMargin -= release;
                acc.Funds.ClosePL += pl;
                Log(acc, 3, pl, order.OrderId);
            }
            var deal = Copy(order, new OrderDetailLog());
            deal.AccountCode = order.TradeCode;
            deal.TradeID = ++_ticket;
            deal.TradePrice = price;
            deal.TradeQty = qty;
            deal.Charge = charge;
            deal.TradeTime = deal.ModifyTime = DateTime.Now;
            acc.Deals.Add(deal);
            var notice = Copy(deal, new OrderDealedNotice());
            notice.Amount = amount;
            notice.EntrustQty = (double)qty;
            notice.TradeQuantity = qty;
            notice.TradeTime = Now;
            notice.UsedMargin = (double)margin;
            notice.TradeCharge = (double)charge;
            Program.Notify(cb => cb.NotifyOrderDealed(notice));
            // A deal that carries the account's rate (used margin over net worth) across one of its risk levels (1 notice, 2 add
            // margin, 3 cut; 0 below them) sends the risk-control notice, with the level's rate.
            var risk = _data.RiskRates.First(z => z.RiskRateID == acc.Info.RiskRateId);
            decimal[] levels = { risk.NoteRiskRate, risk.AddRiskRate, risk.CutMarginRate };
            decimal rate = acc.Funds.UsedMargin / acc.Funds.NetWorth;
            int level = levels.Count(z => rate >= z);
            if (level != acc.RiskLevel)
            {
                acc.RiskLevel = level;
                var riskNotice = Copy(acc.Info, new RiskControlNotice { Date = Now, MsgRate = levels[Math.Max(level, 1) - 1], RealRate = rate, RiskLevel = level });
                Program.Notify(cb => cb.NotifyRiskControl(riskNotice));
            }
        }

        private OrderDetail Cancel(Account acc, long orderId)
        {
            var order = acc.Orders.FirstOrDefault(z => z.OrderId == orderId && z.OrderStatus == OrderStatusType.Pending);
            if (order == null)
            {
                throw new Refusal(NotFoundError, "No waiting order " + orderId);
            }
            order.OrderStatus = OrderStatusType.Canceled;
            order.CancelQuantity = order.UnTradeQty;
            order.UnTradeQty = 0;
            acc.Funds.FreezeMargin -= order.FreezeMargin;
            order.FreezeMargin = 0;
            Recalc(acc);
            StopPrices(acc, order.OrderId, 0, 0);
            List<KeyValuePair<HolderDetail, decimal>> closing;
            if (_closing.TryGetValue(order.OrderId, out closing))
            {
                foreach (var part in closing)
                {
                    part.Key.AvailQuantity += part.Value;
                    part.Key.FrozenQty -= part.Value;
                }
                _closing.Remove(order.OrderId);
            }
            var notice = new OrderCanceledNotice { OrderId = order.OrderId, GoodsCode = order.GoodsCode, CancelQty = (double)order.CancelQuantity, OrderStatus = order.OrderStatus };
            Program.Notify(cb => cb.NotifyOrderCanceled(notice));
            return order;
        }

        /// <summary>The holdings of a stop-loss/profit order show its prices; without prices (cancelled) they leave it.</summary>
        private static void StopPrices(Account acc, long orderId, decimal slPrice, decimal spPrice)
        {
            foreach (var hold in acc.Holdings.Where(z => z.RelationTicket == orderId))
            {
                hold.SlPrice = slPrice;
                hold.SpPrice = spPrice;
                hold.RelationTicket = slPrice != 0 || spPrice != 0 ? orderId : 0;
            }
        }

        private static EntrustOrderResponse Answer(long orderId)
        {
            return new EntrustOrderResponse { OrderId = orderId, EntrustDate = DateTime.Today, EntrustTime = DateTime.Now };
        }

        private static decimal Rate(ChargeReceiveType type, decimal rate, decimal amount, decimal quantity)
        {
            return type == ChargeReceiveType.Proportion ? amount * rate : quantity * rate;
        }

        #endregion

        #region delivery and storage

        // DeliveryOrder.Deliveryorderstatus: waiting for check, cancelled; MarketType: the internal market (a match's), the two-line market.
        private const int WaitForCheck = 1, ApplyCancel = 3, Internal = 3, TwoLine = 5;

        // A delivery query's Status and Result that ask for any: int.MinValue, or the terminal's BusinessStep.Unknown and BusinessResult.Unknown (ConvertDelivery).
        private const int AnyStep = 8, AnyResult = 4;

        /// <summary>
        /// A delivery order applies for delivery (DeliveryOrderEntrust: the new delivery, T1 is the
        /// intermediate bin declaration; DeliveryDetail: the older declaration of the lots of the held
        /// positions in HoldDetail, which then are delivering) or cancels the application named by DeliveryID.
        /// </summary>
        private EntrustOrderResponse Deliver(Account acc, EntrustOrderRequest r)
        {
            var entrust = r.DeliveryOrderEntrust;
            if (entrust != null && entrust.DeliveryOrderType == DeliveryOrderType.DeliveryOrderType_Cancel)
            {
                var applied = acc.Deliveries.FirstOrDefault(z => z.DeliveryID == entrust.DeliveryID && z.Status != (int)Delivery2_BusinessStep.Delivery2Step_Cancel);
                if (applied == null)
                {
                    throw new Refusal(NotFoundError, "No delivery application " + entrust.DeliveryID);
                }
                applied.Status = (int)Delivery2_BusinessStep.Delivery2Step_Cancel;
                applied.Deliveryorderstatus = ApplyCancel;
                return Answer(applied.DeliveryID);
            }
            long id = ++_ticket;
            if (r.DeliveryDetail != null)
            {
                var apply = Copy(r.DeliveryDetail, Copy(r, new DeliveryApply()));
                apply.DeliveryID = id;
                var held = r.DeliveryDetail.HoldDetail;
                apply.DeliveryQty = held.Sum(z => z.HoldQty);
                apply.ApplyTime = Now;
                apply.AuditStatus = DeliveryStatus.Noaudit;
                acc.DeliveryApplys.Add(apply);
                // The terminal's HoldStatus.DELIVERING is 1.
                acc.Holdings.Where(z => held.Any(h => h.HolderID == z.EntrustId)).ToList().ForEach(z => z.DeliveryStatus = DeliveryStatus.Audit_ok);
                acc.DeliveryDetails.Add(Copy(apply, new DeliveryDetail { HoldIDs = string.Join(",", held.Select(z => z.HolderID)), DeliveryTime = apply.ApplyTime }));
                return Answer(id);
            }
            var delivery = Copy(entrust ?? new DeliveryOrderEntrust(), Copy(r, new DeliveryOrder()));
            delivery.DeliveryID = id;
            delivery.AccountCode = acc.Info.TradeCode;
            delivery.LoginCode = acc.Info.LoginCode;
            delivery.ApplyDate = Now;
            delivery.DeliveryWeight = r.EntrustQuantity;
            delivery.DeliveryPrice = r.EntrustPrice != 0 ? r.EntrustPrice : delivery.DeliveryPrice;
            delivery.DeliveryWay = (int)r.BuyOrSell;
            delivery.Status = (int)Delivery2_BusinessStep.Delivery2Step_Apply;
            delivery.Result = (int)Delivery2_Result.OnDeal;
            delivery.Deliveryorderstatus = WaitForCheck;
            delivery.MarketType = TwoLine;
            delivery.GoodsClassName = _data.Varieties.Where(z => OfVariety(delivery.GoodsCode, z.GoodsClassCode)).Select(z => z.GoodsClassName).FirstOrDefault();
            acc.Deliveries.Add(delivery);
            return Answer(id);
        }

        public QueryDeliveryOrderResponse QueryDeliveryOrder(QueryDeliveryOrderRequest r)
        {
            return new QueryDeliveryOrderResponse
            {
                Rsps = Acc(r.AccountCode).Deliveries.Where(z => (r.DeliveryWay == int.MinValue || z.DeliveryWay == r.DeliveryWay) && (r.Status == int.MinValue || r.Status == AnyStep || z.Status == r.Status)
                    && (r.Result == int.MinValue || r.Result == AnyResult || z.Result == r.Result) && (r.MarketType == int.MinValue || z.MarketType == r.MarketType) && Within(z.ApplyDate, r.StartDate, r.EndDate)).ToArray()
            };
        }

        public QueryDeliveryApplyResponse QueryDeliveryApply(QueryDeliveryApplyRequest r)
        {
            // Without a date range (the window's "all dates"): every apply.
            return new QueryDeliveryApplyResponse
            {
                DeliveryApplys = Acc(r.TradeCode).DeliveryApplys.Where(z => (r.AuditStatus == DeliveryStatus.All || z.AuditStatus == r.AuditStatus)
                    && (r.EndDate <= r.StartDate || (DateTime.Parse(z.ApplyTime) >= r.StartDate && DateTime.Parse(z.ApplyTime) <= r.EndDate))).ToArray()
            };
        }

        public QueryDeliveryDetailResponse QueryDeliveryDetail(QueryDeliveryDetailRequest r)
        {
            return new QueryDeliveryDetailResponse { DeliveryDetails = Acc(r.AccountCode).DeliveryDetails.ToArray() };
        }

        /// <summary>
        /// The price of each deliverable goods asked for (by goods or variety, or all): its current quote.
        /// </summary>
        public QueryDeliveryPriceResponse QueryDeliveryPrice(QueryDeliveryPriceRequest r)
        {
            return new QueryDeliveryPriceResponse
            {
                Rsps = _data.Configs.Where(z => (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (string.IsNullOrEmpty(r.GoodsClassCode) || z.AfterChangeGoods == r.GoodsClassCode))
                    .Join(_data.Goods, z => z.GoodsCode, z => z.GoodsCode, (c, g) => new DeliveryPrice { GoodsCode = g.GoodsCode, GoodsClassCode = c.AfterChangeGoods, MarketId = g.MarketId, Price = g.HqPrice, AfterDeliveryPrice = (double)g.HqPrice }).ToArray()
            };
        }

        public QueryDeliveryMatchResponse QueryDeliveryMatch(QueryDeliveryMatchRequest r)
        {
            // Each delivery applied for and not cancelled is matched with the member's side.
            var acc = Acc(r.AccountCode);
            return new QueryDeliveryMatchResponse
            {
                Rsps = acc.Deliveries.Where(z => z.Status != (int)Delivery2_BusinessStep.Delivery2Step_Cancel).Select(z => new DeliveryMatch
                {
                    GoodsCode = z.GoodsCode, GoodsName = z.GoodsClassName, GoodsClassCode = z.GoodsCode, GoodsClassName = z.GoodsClassName, MarketType = Internal,
                    MatchQty = (int)z.DeliveryWeight, WarehouseCode = z.WarehouseCode, WarehouseName = _data.Warehouses.Where(w => w.WarehouseCode == z.WarehouseCode).Select(w => w.WarehouseName).FirstOrDefault(),
                    BuyAccountCode = z.DeliveryWay == (int)BuyOrSellType.Buy ? acc.Info.TradeCode : acc.Info.MemberCode,
                    SellAccountCode = z.DeliveryWay == (int)BuyOrSellType.Buy ? acc.Info.MemberCode : acc.Info.TradeCode
                }).ToArray()
            };
        }

        public QueryBidReceiptStatsResponse QueryBidReceiptStats(QueryBidReceiptStatsRequest r)
        {
            // Per delivery variety, under the goods code of the trade goods delivering as it: the weights
            // applied for delivery (Buy, Sell) and declared to the intermediate bin (BuyInter, SellInter), over all accounts.
            var applied = _data.Accounts.SelectMany(z => z.Deliveries).Where(z => z.Status != (int)Delivery2_BusinessStep.Delivery2Step_Cancel).ToList();
            Func<string, bool, int, decimal> sum = (code, inter, way) => applied.Where(z => OfVariety(z.GoodsCode, code) && (z.DeliveryType == (int)Delivery2_OrderType.T1) == inter && z.DeliveryWay == way).Sum(z => z.DeliveryWeight);
            return new QueryBidReceiptStatsResponse
            {
                Rsps = _data.Varieties.Where(z => string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode).Select(z => new BidReceiptStats
                {
                    GoodsCode = z.GoodsCode, LastDate = DateTime.Today.ToString("yyyy-MM-dd"),
                    Buy = sum(z.GoodsClassCode, false, 0), Sell = sum(z.GoodsClassCode, false, 1), BuyInter = sum(z.GoodsClassCode, true, 0), SellInter = sum(z.GoodsClassCode, true, 1)
                }).Select(z =>
                {
                    z.Difference = z.Buy - z.Sell;
                    z.BidDiff = z.BuyInter - z.SellInter;
                    z.InterTotal = z.BuyInter + z.SellInter;
                    return z;
                }).ToArray()
            };
        }

        public QueryWarehouseParameterResponse QueryWarehouseParameter(QueryWarehouseParameterRequest r)
        {
            return new QueryWarehouseParameterResponse { Rsps = _data.Warehouses.Where(z => string.IsNullOrEmpty(r.WarehouseCode) || z.WarehouseCode == r.WarehouseCode).ToArray() };
        }

        public QueryDeliveryVarietyResponse QueryDeliveryVariety(QueryDeliveryVarietyRequest r)
        {
            return new QueryDeliveryVarietyResponse
            {
                Rsps = _data.Varieties.Where(z => (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (string.IsNullOrEmpty(r.GoodsClassCode) || z.GoodsClassCode == r.GoodsClassCode)).ToArray()
            };
        }

        public QueryDeliveryConfigResponse QueryDeliveryConfig(QueryDeliveryConfigRequest r)
        {
            return new QueryDeliveryConfigResponse
            {
                Rsps = _data.Configs.Where(z => (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (string.IsNullOrEmpty(r.AfterChangeGoods) || z.AfterChangeGoods == r.AfterChangeGoods)).ToArray()
            };
        }

        /// <summary>
        /// The account's warehouse receipts (GoodsCode is the delivery variety), by variety (or the trade goods delivering as it) and receipt type.
        /// </summary>
        public QueryGoodsBillResponse QueryGoodsBill(QueryGoodsBillRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryGoodsBillResponse
            {
                Rsps = _data.GoodsBills.Where(z => z.AccountCode == acc.Info.TradeCode && (string.IsNullOrEmpty(r.GoodsCode) || OfVariety(r.GoodsCode, z.GoodsCode))
                    && (r.GoodsBillType <= 0 || z.GoodsBillType == r.GoodsBillType) && (r.GoodsBillID == 0 || z.GoodsBillID == r.GoodsBillID)).ToArray()
            };
        }

        public QueryGoodsBillCountResponse QueryGoodsBillCount(QueryGoodsBillCountRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryGoodsBillCountResponse
            {
                Rsps = _data.GoodsBills.Where(z => z.AccountCode == acc.Info.TradeCode && (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (string.IsNullOrEmpty(r.WarehouseCode) || z.WarehouseCode == r.WarehouseCode))
                    .GroupBy(z => new { z.GoodsCode, z.GoodsBillType }).Select(g => new GoodsBillCount
                    {
                        AccountCode = acc.Info.TradeCode, GoodsCode = g.Key.GoodsCode, GoodsBillType = g.Key.GoodsBillType,
                        Weight = (double)g.Sum(z => z.Weight), FreezeWeight = (double)g.Sum(z => z.FreezeWeight)
                    }).ToArray()
            };
        }

        /// <summary>
        /// A pick-up takes its weight off the account's receipt of the variety (Goodscode) in the warehouse.
        /// </summary>
        public StorageTakeOrderResponse StorageTakeOrder(StorageTakeOrderRequest r)
        {
            var acc = Acc(r.DeclareCode);
            var bill = Bill(acc.Info.TradeCode, r.Goodscode, r.WarehouseCode, r.TakeDeliveryWeight);
            var pickUp = Copy(r, new TakeDelivery());
            var receiptor = _data.Receiptors.FirstOrDefault(z => z.ReceiptorSeq == r.TakeDeliveryID);
            if (receiptor != null)
            {
                Copy(receiptor, pickUp);
            }
            pickUp.TakeBusinessNo = ++_ticket;
            pickUp.AccountCode = acc.Info.TradeCode;
            pickUp.LoginCode = acc.Info.LoginCode;
            pickUp.ApplyDate = string.IsNullOrEmpty(r.ApplyDate) ? Now : r.ApplyDate;
            pickUp.GoodsClassCode = bill.GoodsCode;
            pickUp.GoodsClassName = bill.GoodsClassName;
            pickUp.WarehouseName = bill.WarehouseName;
            pickUp.StorageCode = bill.StorageCode;
            bill.Weight -= r.TakeDeliveryWeight;
            StorageLogged(bill, 3, -r.TakeDeliveryWeight, pickUp.TakeBusinessNo);
            acc.PickUps.Add(pickUp);
            return new StorageTakeOrderResponse();
        }

        public QueryTakeDeliveryResponse QueryTakeDelivery(QueryTakeDeliveryRequest r)
        {
            return new QueryTakeDeliveryResponse
            {
                Rsps = Acc(r.AccountCode).PickUps.Where(z => (r.TakeDeliveryType == int.MinValue || z.TakeDeliveryType == r.TakeDeliveryType) && Within(z.ApplyDate, r.StartDate, r.EndDate)).ToArray()
            };
        }

        public StorageEntryOrderResponse StorageEntryOrder(StorageEntryOrderRequest r)
        {
            var declaration = Copy(r, new DeclareStorage());
            declaration.StorageNo = ++_ticket;
            declaration.ApplyDate = Now;
            declaration.GoodsName = _data.Goods.Where(z => z.GoodsCode == r.GoodsCode).Select(z => z.GoodsName).FirstOrDefault();
            Acc(r.AccountCode).Declarations.Add(declaration);
            return new StorageEntryOrderResponse { StorageNo = declaration.StorageNo };
        }

        public QueryDeclareStorageResponse QueryDeclareStorage(QueryDeclareStorageRequest r)
        {
            return new QueryDeclareStorageResponse
            {
                Rsps = Acc(r.AccountCode).Declarations.Where(z => (string.IsNullOrEmpty(r.WarehouseCode) || z.WarehouseCode == r.WarehouseCode) && (r.Status == int.MinValue || z.Status == r.Status)
                    && (r.Result == int.MinValue || z.Result == r.Result) && Within(z.ApplyDate, r.StartDate, r.EndDate)).ToArray()
            };
        }

        /// <summary>
        /// A receipt transfer to InAccountCode freezes its weight on the sender's receipt of the goods in
        /// the warehouse named in StorageCode ({"storagecode":"-1","warehousecode":"W01"}) until the
        /// receiver answers it (StorageAttornPermit).
        /// </summary>
        public StorageAttornResponse StorageAttorn(StorageAttornRequest r)
        {
            var acc = Acc(r.OutAccountCode ?? r.AccountCode);
            var warehouse = System.Text.RegularExpressions.Regex.Match(r.StorageCode ?? "", "\"warehousecode\":\"([^\"]*)\"").Groups[1].Value;
            var bill = Bill(acc.Info.TradeCode, r.GoodsCode, warehouse, r.AttornWeight);
            bill.FreezeWeight += r.AttornWeight;
            var attorn = Copy(r, new StorageAttorn());
            attorn.BusinessNo = ++_ticket;
            attorn.DeclareDate = r.ApplyDate ?? Now;
            attorn.DeclareCode = r.AccountCode;
            attorn.OutAccountCode = acc.Info.TradeCode;
            attorn.OutCustomerName = acc.Funds.CustomerName;
            attorn.InCustomerName = _data.Accounts.Where(z => z.Info.TradeCode == r.InAccountCode).Select(z => z.Funds.CustomerName).FirstOrDefault();
            attorn.AttornPayment = r.AttornPrice * r.AttornWeight;
            attorn.GoodsClassName = bill.GoodsClassName;
            attorn.WarehouseCode = bill.WarehouseCode;
            attorn.WarehouseName = bill.WarehouseName;
            _attorns.Add(attorn);
            return new StorageAttornResponse { Businessno = attorn.BusinessNo };
        }

        public QueryStorageAttornResponse QueryStorageAttorn(QueryStorageAttornRequest r)
        {
            return new QueryStorageAttornResponse { Rsps = _attorns.Where(z => string.IsNullOrEmpty(r.AccountCode) || z.InAccountCode == r.AccountCode || z.OutAccountCode == r.AccountCode).ToArray() };
        }

        /// <summary>
        /// The receiver answers transfers still unanswered: Result 1 takes them (the receiver pays the
        /// transfer payment and the weight moves to its receipt), 2 refuses them (the weight is freed).
        /// ConfirmStatus takes the result and AuditDate the time.
        /// </summary>
        public StorageAttornPermitResponse StorageAttornPermit(StorageAttornPermitRequest r)
        {
            var acc = Acc(r.AuditCode);
            foreach (var audit in r.AuditReqs ?? new ArrayStorageAttornPermitRequest[0])
            {
                var attorn = _attorns.FirstOrDefault(z => z.BusinessNo == audit.BusinessNo && z.ConfirmStatus == 0 && z.InAccountCode == acc.Info.TradeCode);
                if (attorn == null)
                {
                    throw new Refusal(NotFoundError, "No transfer " + audit.BusinessNo + " to answer");
                }
                var from = _data.GoodsBills.First(z => z.AccountCode == attorn.OutAccountCode && z.GoodsCode == attorn.GoodsCode && z.WarehouseCode == attorn.WarehouseCode && z.FreezeWeight >= attorn.AttornWeight);
                if (audit.Result == 1)
                {
                    Pay(acc, (double)attorn.AttornPayment, attorn.BusinessNo);
                    Log(_data.Accounts.First(z => z.Info.TradeCode == attorn.OutAccountCode), 0x21, attorn.AttornPayment, attorn.BusinessNo);
                    var to = _data.GoodsBills.FirstOrDefault(z => z.AccountCode == acc.Info.TradeCode && z.GoodsCode == from.GoodsCode && z.WarehouseCode == from.WarehouseCode);
                    if (to == null)
                    {
                        to = Copy(from, new GoodsBill { AccountCode = acc.Info.TradeCode, LoginCode = acc.Info.LoginCode, CustomerName = acc.Funds.CustomerName, GoodsBillID = ++_ticket, RegisterDate = Now });
                        to.Weight = to.FreezeWeight = 0;
                        _data.GoodsBills.Add(to);
                    }
                    from.Weight -= attorn.AttornWeight;
                    to.Weight += attorn.AttornWeight;
                    StorageLogged(from, 2, -attorn.AttornWeight, attorn.BusinessNo);
                    StorageLogged(to, 2, attorn.AttornWeight, attorn.BusinessNo);
                }
                from.FreezeWeight -= attorn.AttornWeight;
                attorn.ConfirmStatus = attorn.Result = audit.Result;
                attorn.AuditCode = r.AuditCode;
                attorn.ConfirmDate = r.ConfirmDate;
                attorn.AuditDate = Now;
            }
            return new StorageAttornPermitResponse();
        }

        /// <summary>
        /// The storage log: receipts registered (Remark 1), transferred (2, out negative, in positive) and
        /// picked up (3, negative); Remark int.MinValue asks for all.
        /// </summary>
        public QueryStorageLogResponse QueryStorageLog(QueryStorageLogRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryStorageLogResponse
            {
                Rsps = _storageLog.Where(z => z.AccountCode == acc.Info.TradeCode && (r.Remark == int.MinValue || z.Remark == r.Remark) && Within(z.HandleTime, r.StartDate, r.EndDate)).ToArray()
            };
        }

        /// <summary>
        /// Whether the code names the delivery variety: the variety's own code or that of the trade goods delivering as it.
        /// </summary>
        private bool OfVariety(string code, string goodsClassCode)
        {
            return code == goodsClassCode || _data.Varieties.Any(z => z.GoodsClassCode == goodsClassCode && z.GoodsCode == code);
        }

        private GoodsBill Bill(string account, string goodsCode, string warehouse, decimal weight)
        {
            var bill = _data.GoodsBills.FirstOrDefault(z => z.AccountCode == account && z.GoodsCode == goodsCode && (string.IsNullOrEmpty(warehouse) || z.WarehouseCode == warehouse) && z.Weight - z.FreezeWeight >= weight);
            if (bill == null)
            {
                throw new Refusal(NotFoundError, "No warehouse receipt for " + weight + " of " + goodsCode + " in " + warehouse);
            }
            return bill;
        }

        private void StorageLogged(GoodsBill bill, int remark, decimal change, long businessNo)
        {
            _storageLog.Add(new StorageLog
            {
                AccountCode = bill.AccountCode, BusinessNo = businessNo, ChangeQty = (double)change, GoodsCode = bill.GoodsCode, GoodsName = bill.GoodsClassName,
                HandleTime = Now, Remark = remark, StorageType = bill.GoodsBillType, WarehouseCode = bill.WarehouseCode, WarehouseName = bill.WarehouseName
            });
        }

        /// <summary>
        /// Whether the time lies in the range from start to end (no range: any time).
        /// </summary>
        private static bool Within(string time, string start, string end)
        {
            return string.IsNullOrEmpty(start) || string.IsNullOrEmpty(end) || (DateTime.Parse(time) >= DateTime.Parse(start) && DateTime.Parse(time) <= DateTime.Parse(end));
        }

        #endregion

        #region delivery addresses

        /// <summary>
        /// The pick-up and post receivers (receiptors) of an account, numbered by ReceiptorSeq.
        /// </summary>
        public AddReceiptorInfoResponse AddReceiptorInfo(AddReceiptorInfoRequest r)
        {
            var acc = Acc(r.AccountCode);
            var receiptor = Copy(r, new ReceiptorInfo { ReceiptorSeq = _data.Receiptors.Select(z => z.ReceiptorSeq).DefaultIfEmpty().Max() + 1, AccountCode = acc.Info.TradeCode, CustomerName = acc.Funds.CustomerName });
            _data.Receiptors.Add(receiptor);
            return new AddReceiptorInfoResponse { ReceiptorSeq = receiptor.ReceiptorSeq };
        }

        public ModifyReceiptorInfoResponse ModifyReceiptorInfo(ModifyReceiptorInfoRequest r)
        {
            var receiptor = Receiptor(r.ReceiptorSeq);
            var answer = new ModifyReceiptorInfoResponse
            {
                AccountCode = receiptor.AccountCode, ReceiptorSeq = receiptor.ReceiptorSeq, OldReceiptorAddr = receiptor.ReceiptorAddr, OldReceiptorCardType = receiptor.ReceiptorCardType,
                OldReceiptorIDCard = receiptor.ReceiptorIDCard, OldReceiptorName = receiptor.ReceiptorName, OldReceiptorPhone = receiptor.ReceiptorPhone, OldTakeDeliveryType = receiptor.TakeDeliveryType
            };
            Copy(r, receiptor).AccountCode = answer.AccountCode;
            answer.NewReceiptorAddr = receiptor.ReceiptorAddr;
            answer.NewReceiptorCardType = receiptor.ReceiptorCardType;
            answer.NewReceiptorIDCard = receiptor.ReceiptorIDCard;
            answer.NewReceiptorName = receiptor.ReceiptorName;
            answer.NewReceiptorPhone = receiptor.ReceiptorPhone;
            answer.NewTakeDeliveryType = receiptor.TakeDeliveryType;
            return answer;
        }

        public DeleteReceiptorInfoResponse DeleteReceiptorInfo(DeleteReceiptorInfoRequest r)
        {
            _data.Receiptors.Remove(Receiptor(r.ReceiptorSeq));
            return new DeleteReceiptorInfoResponse { ReceiptorSeq = r.ReceiptorSeq };
        }

        public QueryReceiptorInfoResponse QueryReceiptorInfo(QueryReceiptorInfoRequest r)
        {
            var acc = Acc(string.IsNullOrEmpty(r.AccountCode) ? r.LoginCode : r.AccountCode);
            return new QueryReceiptorInfoResponse
            {
                Rsps = _data.Receiptors.Where(z => z.AccountCode == acc.Info.TradeCode && (r.TakeDeliveryType == TakeDeliveryType.All || z.TakeDeliveryType == r.TakeDeliveryType)
                    && (r.ReceiptorSeq == 0 || z.ReceiptorSeq == r.ReceiptorSeq)).ToArray()
            };
        }

        private ReceiptorInfo Receiptor(int seq)
        {
            var receiptor = _data.Receiptors.FirstOrDefault(z => z.ReceiptorSeq == seq && z.AccountCode == Acc(null).Info.TradeCode);
            if (receiptor == null)
            {
                throw new Refusal(NotFoundError, "No receiver " + seq);
            }
            return receiptor;
        }

        /// <summary>
        /// The older delivery addresses: one per address type and account; adding a type again replaces it.
        /// </summary>
        public AddDeliveryAddrResponse AddDeliveryAddr(AddDeliveryAddrRequest r)
        {
            var acc = Acc(r.AccountCode);
            acc.Addresses.RemoveAll(z => z.AddrType == r.AddrType);
            acc.Addresses.Add(Copy(r, new DeliveryAddr { TradeCode = acc.Info.TradeCode }));
            return new AddDeliveryAddrResponse();
        }

        public ModifyDeliveryAddrResponse ModifyDeliveryAddr(ModifyDeliveryAddrRequest r)
        {
            Copy(r, Address(Acc(r.AccountCode), r.AddrType));
            return new ModifyDeliveryAddrResponse();
        }

        public DeleteDeliveryAddrResponse DeleteDeliveryAddr(DeleteDeliveryAddrRequest r)
        {
            var acc = Acc(r.TradeCode);
            acc.Addresses.Remove(Address(acc, r.AddrType));
            return new DeleteDeliveryAddrResponse();
        }

        public QueryDeliveryAddrResponse QueryDeliveryAddr(QueryDeliveryAddrRequest r)
        {
            return new QueryDeliveryAddrResponse { DeliveryAddrs = Acc(r.TradeCode).Addresses.ToArray() };
        }

        private static DeliveryAddr Address(Account acc, DeliveryAddrType type)
        {
            var address = acc.Addresses.FirstOrDefault(z => z.AddrType == type);
            if (address == null)
            {
                throw new Refusal(NotFoundError, "No " + type + " address");
            }
            return address;
        }

        #endregion

        #region financing

        /// <summary>
        /// Financing_Subscribe / Financing_Buy buy from the project GoodsID, or from the transfer named by
        /// RelationTicket; Financing_Transfer offers a part of one's contract RelationTicket for transfer;
        /// OrderType_Financing_Transfer_Cancel withdraws the transfer RelationTicket.
        /// </summary>
        private EntrustOrderResponse Finance(Account acc, EntrustOrderRequest r)
        {
            double qty = (double)r.EntrustQuantity;
            long id = ++_ticket;
            if (r.OrderType == OrderTypeEnum.Financing_Transfer)
            {
                var contract = acc.Contracts.FirstOrDefault(z => z.FINANCINGFCONTRACTID == r.RelationTicket && z.AbleTransferQty >= qty);
                if (contract == null)
                {
                    throw new Refusal(NotFoundError, "No contract to transfer");
                }
                contract.AbleTransferQty -= qty;
                contract.TRANSFERQTY += qty;
                contract.ContractTransferStatus = 1;
                var transfer = Copy(contract, new FinancingTransferShowingContract());
                transfer.TransferContractID = id;
                transfer.ContractID = contract.FINANCINGFCONTRACTID;
                transfer.TransferQTY = transfer.RemainQTY = qty;
                transfer.TransferPrice = (double)r.EntrustPrice;
                transfer.TransferTotalAmount = qty * (double)r.EntrustPrice;
                transfer.TransferStartDate = r.StartTime;
                transfer.TransferEndDate = r.EndTime;
                transfer.InvestorLoginAccount = acc.Info.LoginCode;
                transfer.SellerLoginAccount = contract.SellerTAAccountCode;
                transfer.TransferStatus = Transfering;
                _transfers.Add(transfer);
                return Answer(id);
            }
            if (r.OrderType == OrderTypeEnum.OrderType_Financing_Transfer_Cancel)
            {
                var transfer = _transfers.FirstOrDefault(z => z.TransferContractID == r.RelationTicket && z.InvestorLoginAccount == acc.Info.LoginCode);
                if (transfer == null)
                {
                    throw new Refusal(NotFoundError, "No transfer " + r.RelationTicket);
                }
                _transfers.Remove(transfer);
                var contract = acc.Contracts.First(z => z.FINANCINGFCONTRACTID == transfer.ContractID);
                contract.AbleTransferQty += transfer.RemainQTY;
                contract.TRANSFERQTY -= transfer.RemainQTY;
                contract.ContractTransferStatus = contract.TRANSFERQTY > 0 ? 1 : 0;
                return Answer(transfer.TransferContractID);
            }
            FinancingContract bought;
            if (r.RelationTicket != 0)
            {
                var transfer = _transfers.FirstOrDefault(z => z.TransferContractID == r.RelationTicket && z.RemainQTY >= qty);
                if (transfer == null)
                {
                    throw new Refusal(NotFoundError, "No transfer " + r.RelationTicket);
                }
                Pay(acc, qty * transfer.TransferPrice, id);
                transfer.RemainQTY -= qty;
                transfer.BoughtQTY += qty;
                transfer.TransferStatus = transfer.RemainQTY > 0 ? Transfering : Transferred;
                var seller = _data.Accounts.First(z => z.Info.LoginCode == transfer.InvestorLoginAccount);
                var sold = seller.Contracts.First(z => z.FINANCINGFCONTRACTID == transfer.ContractID);
                sold.TRANSFERQTY -= qty;
                sold.QTY -= qty;
                sold.RemainHoldQty -= qty;
                Log(seller, 0x24, (decimal)(qty * transfer.TransferPrice), id);
                bought = Copy(sold, new FinancingContract());
                bought.RelationTransferContractID = (int)transfer.TransferContractID;
                bought.BUYPRICE = transfer.TransferPrice;
            }
            else
            {
                var project = _data.FinancingGoods.FirstOrDefault(z => z.GoodsID == r.GoodsID && z.AvailableQTY >= qty);
                if (project == null)
                {
                    throw new Refusal(NotFoundError, "No financing project " + r.GoodsID);
                }
                Pay(acc, qty * project.Price, id);
                project.AvailableQTY -= qty;
                project.BoughtQTY += qty;
                if (project.AvailableQTY == 0)
                {
                    // Sold out: the subscription ends (9), and the project's contracts may be put up for transfer.
                    project.GoodsStatus = SellEnded;
                    _data.Accounts.SelectMany(z => z.Contracts).Where(z => z.GOODSID == project.GoodsID).ToList().ForEach(z => z.GoodsStatus = SellEnded);
                }
                bought = Copy(project, new FinancingContract());
                bought.BUYPRICE = project.Price;
                bought.SellerTAAccountCode = project.SellerLoginAccount;
                bought.ContEndDate = project.InterestEndDate;
            }
            bought.FINANCINGFCONTRACTID = (int)id;
            bought.ORDERID = id;
            bought.QTY = bought.TotalQty = bought.RemainHoldQty = bought.AbleTransferQty = qty;
            bought.TRANSFERQTY = 0;
            bought.ContractTransferStatus = 0;
            bought.TotalPrice = qty * bought.BUYPRICE;
            bought.STARTDATE = Now;
            bought.INVESTORACCOUNTCODE = acc.Info.TradeCode;
            bought.InvestorLoginCode = acc.Info.LoginCode;
            bought.InvestorName = acc.Funds.CustomerName;
            acc.Contracts.Add(bought);
            return Answer(id);
        }

        /// <summary>
        /// Sale subscriptions (OrderType_Sale_Apply) buy Qty of a sale goods at its sale price, placings
        /// (OrderType_AddSale_Apply) at the placing price out of the account's placing quota; money and
        /// charge are paid at once. OrderType_Sale_RepealApply withdraws the subscription RelationTicket.
        /// </summary>
        private EntrustOrderResponse Subscribe(Account acc, EntrustOrderRequest r)
        {
            long id = ++_ticket;
            if (r.OrderType == OrderTypeEnum.OrderType_Sale_RepealApply)
            {
                var applied = acc.SaleApplys.FirstOrDefault(z => z.OrderId == r.RelationTicket && z.Status == 0);
                if (applied == null)
                {
                    throw new Refusal(NotFoundError, "No subscription " + r.RelationTicket);
                }
                applied.Status = 1;
                Log(acc, 0x21, (decimal)(applied.SubscriptMoney + applied.SubscriptCharge), id);
                return Answer(applied.OrderId);
            }
            var goods = _data.SaleGoods.FirstOrDefault(z => z.GoodsCode == r.GoodsCode);
            int qty = (int)r.EntrustQuantity;
            var placing = r.OrderType != OrderTypeEnum.OrderType_AddSale_Apply ? null
                : _data.Placings.FirstOrDefault(z => z.AccountCode == acc.Info.TradeCode && z.GoodsCode == r.GoodsCode && z.PlacingQty >= qty);
            if (goods == null || qty < goods.ApplyMinQty || goods.Qty < qty || (placing == null && r.OrderType == OrderTypeEnum.OrderType_AddSale_Apply))
            {
                throw new Refusal(NotFoundError, "Nothing to subscribe of " + r.GoodsCode);
            }
            double price = placing != null ? placing.SalePrice : goods.SalePrice, money = qty * price * goods.AgreeUnit;
            double charge = goods.ChargeType == (int)ChargeReceiveType.Proportion ? money * goods.ChargeNum : qty * goods.ChargeNum;
            Pay(acc, money + charge, id);
            goods.Qty -= qty;
            if (placing != null)
            {
                placing.PlacingQty -= qty;
            }
            acc.SaleApplys.Add(new SaleApply
            {
                AccountCode = acc.Info.TradeCode, LoginCode = acc.Info.LoginCode, CustomerName = acc.Funds.CustomerName, OrderId = id, Qty = qty, SubscriptPrice = price,
                SubscriptMoney = money, SubscriptCharge = charge, SubscriptDate = Now, SubType = placing != null ? 1 : 0, GoodsCode = goods.GoodsCode, GoodsName = goods.GoodsName,
                GoodsStatus = goods.GoodsStatus, MarketName = goods.MarketName, AgreeName = goods.AgreeName, AgreeUnit = goods.AgreeUnit
            });
            return Answer(id);
        }

        public QuerySaleApplyResponse QuerySaleApply(QuerySaleApplyRequest r)
        {
            return new QuerySaleApplyResponse
            {
                Rsps = Acc(r.AccountCode).SaleApplys.Where(z => (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (r.OrderId == 0 || z.OrderId == r.OrderId)
                    && Within(z.SubscriptDate, r.StartDate, r.EndDate)).ToArray()
            };
        }

        public QueryAccountSaleGoodsResponse QueryAccountSaleGoods(QueryAccountSaleGoodsRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryAccountSaleGoodsResponse
            {
                Rsps = _data.SaleGoods.Where(z => (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode) && (r.MarketId <= 0 || z.MarketID == r.MarketId))
                    .Select(z => new AccountSaleGoods { SaleGoodsInfo = z, SumQty = acc.SaleApplys.Where(a => a.GoodsCode == z.GoodsCode && a.Status == 0).Sum(a => a.Qty) }).ToArray()
            };
        }

        public QueryStrategicInvestorInfoResponse QueryStrategicInvestorInfo(QueryStrategicInvestorInfoRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryStrategicInvestorInfoResponse { Rsps = _data.Placings.Where(z => z.AccountCode == acc.Info.TradeCode && (string.IsNullOrEmpty(r.GoodsCode) || z.GoodsCode == r.GoodsCode)).ToArray() };
        }

        /// <summary>
        /// The common query by statement: QuerySpoGoods, the placing goods offered to the account (logincode);
        /// QueryDirectOrder, its placings between startTime and endTime. The rows come as field names and values.
        /// </summary>
        public QueryCommonResponse QueryCommon(QueryCommonRequest r)
        {
            var args = (r.ParamValues ?? new ParamValue[0]).ToDictionary(z => z.Key, z => z.Value);
            string code, start, end;
            args.TryGetValue("logincode", out code);
            args.TryGetValue("startTime", out start);
            args.TryGetValue("endTime", out end);
            var acc = Acc(code);
            if (r.Statement == "QuerySpoGoods")
            {
                return new QueryCommonResponse
                {
                    Rsps = new[]
                    {
                        Table(_data.Placings.Where(z => z.AccountCode == acc.Info.TradeCode).Join(_data.SaleGoods, z => z.GoodsCode, z => z.GoodsCode, (p, g) =>
                        {
                            int placed = acc.SaleApplys.Where(a => a.GoodsCode == g.GoodsCode && a.SubType == 1 && a.Status == 0).Sum(a => a.Qty);
                            return new
                            {
                                // The placing's status: 2 open for applications while quota remains, 3 all applied for.
                                g.GoodsCode, g.GoodsName, g.AgreeUnit, g.AgreeName, SpoId = g.GoodsId, GoodsStatus = p.PlacingQty > 0 ? 2 : 3, Qty = (int)p.PlacingQty + placed, SubQty = placed,
                                price = p.SalePrice, SpoType = 1, SubStartDate = g.ApplyStartTime, SubEndDate = g.ApplyEndTime
                            };
                        }))
                    }
                };
            }
            if (r.Statement == "QueryDirectOrder")
            {
                return new QueryCommonResponse { Rsps = new[] { Table(acc.SaleApplys.Where(z => z.SubType == 1 && Within(z.SubscriptDate, start, end))) } };
            }
            throw new Refusal(NotFoundError, "No statement " + r.Statement);
        }

        private static QueryCommon Table<T>(IEnumerable<T> rows)
        {
            var fields = typeof(T).GetProperties().Where(z => z.Name != "ExtensionData").ToArray();
            return new QueryCommon
            {
                FieldInfos = fields.Select(z => new Dranovan.BusinessManager.DataContract.Entity.FieldInfo { FieldName = z.Name }).ToArray(),
                RowValues = rows.Select(row => new RowValue { RowValues = fields.Select(z => Convert.ToString(z.GetValue(row), CultureInfo.InvariantCulture)).ToArray() }).ToArray()
            };
        }

        private void Pay(Account acc, double cost, long ticket)
        {
            if (acc.Funds.AvailMargin < (decimal)cost)
            {
                throw new Refusal(MoneyError, "Not enough money");
            }
            Log(acc, 0x21, -(decimal)cost, ticket);
        }

        /// <summary>
        /// The account's financing module: its role (3001 investor, status 2 active), the profits of its contracts, and
        /// the rules of the financing markets with the order types it may send there.
        /// </summary>
        public QueryAccountModuleInfoResponse QueryAccountModuleInfo(QueryAccountModuleInfoRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryAccountModuleInfoResponse
            {
                Rsps = new[]
                {
                    Copy(acc.Info, new AccountModuleInfo
                    {
                        AccountCode = acc.Info.TradeCode, CustomerName = acc.Funds.CustomerName, FinancingRoleID = 3001, FinancingRoleStatus = 2, CreateDate = DateTime.Today.ToString("yyyy-MM-dd"),
                        TotalProfits = acc.Contracts.Sum(z => z.TOTALPL), LastProfits = acc.Contracts.Sum(z => z.LASTDAYPL), FinancingParameterRule = _data.FinancingRules
                    })
                }
            };
        }

        /// <summary>
        /// The projects by id, by seller, or by the projects window's search: status (below 0: any), a part of the name
        /// (case aside), term and annual rate (a bound of 0: none), sale and interest start dates.
        /// </summary>
        public QueryFinancingGoodsResponse QueryFinancingGoods(QueryFinancingGoodsRequest r)
        {
            return new QueryFinancingGoodsResponse
            {
                Rsps = _data.FinancingGoods.Where(z => (r.GoodsID <= 0 || z.GoodsID == r.GoodsID) && (string.IsNullOrEmpty(r.SellerLoginAccount) || z.SellerLoginAccount == r.SellerLoginAccount)
                    && (r.GoodsStatus <= 0 || z.GoodsStatus == r.GoodsStatus) && Named(z.GoodsName, r.GoodsName) && Between(z.Duration, r.Duration, r.DurationMax)
                    && Between(z.AnnualRate, r.AnnualRateMin, r.AnnualRateMax) && Within(z.SellStartDate, r.SellStartDate, r.SellEndDate)
                    && Within(z.InterestStartDate, r.InterestStartDate, r.InterestEndDate)).ToArray()
            };
        }

        /// <summary>
        /// By contract id, by project (its seller's view of every investor's contracts), by the transfer
        /// bought from, or else the account's own contracts.
        /// </summary>
        public QueryFinancingContractResponse QueryFinancingContract(QueryFinancingContractRequest r)
        {
            var all = _data.Accounts.SelectMany(z => z.Contracts);
            return new QueryFinancingContractResponse
            {
                Rsps = (r.FinancingContractID > 0 ? all.Where(z => z.FINANCINGFCONTRACTID == r.FinancingContractID)
                    : r.GOODSID > 0 ? all.Where(z => z.GOODSID == r.GOODSID && (string.IsNullOrEmpty(r.SELLERTAACCOUNTCODE) || z.SellerTAAccountCode == r.SELLERTAACCOUNTCODE))
                    : r.RelationTransferContractID > 0 ? all.Where(z => z.RelationTransferContractID == r.RelationTransferContractID)
                    : Acc(r.AccountCode).Contracts).ToArray()
            };
        }

        /// <summary>
        /// The transfers on offer: one by id, the investor's own (IsQueryTransferOut 1), or all of a status; kept to the
        /// search fields as the projects are (project status, name, term, rate), the transfer and interest start dates.
        /// </summary>
        public QueryFinancingTransferShowingContractResponse QueryFinancingTransferShowingContract(QueryFinancingTransferShowingContractRequest r)
        {
            return new QueryFinancingTransferShowingContractResponse
            {
                Rsps = _transfers.Where(z => (r.TransferContractID <= 0 || z.TransferContractID == r.TransferContractID) && (r.TransferStatus <= 0 || z.TransferStatus == r.TransferStatus)
                    && (r.IsQueryTransferOut != 1 || z.InvestorLoginAccount == r.InvestorLoginAccount) && (r.GoodsStatus <= 0 || z.GoodsStatus == r.GoodsStatus)
                    && Named(z.GoodsName, r.GoodsName) && Between(z.Duration, r.DurationMin, r.DurationMax) && Between(z.AnnualRate, r.AnnualRateMin, r.AnnualRateMax)
                    && Within(z.TransferStartDate, r.TransferStartDateMin, r.TransferStartDateMax) && Within(z.InterestStartDate, r.GoodsInterestStartDateMin, r.GoodsInterestStartDateMax)).ToArray()
            };
        }

        /// <summary>
        /// Whether the name holds the part asked for, case aside (none asked: any).
        /// </summary>
        private static bool Named(string name, string part)
        {
            return string.IsNullOrEmpty(part) || name.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Whether the value lies between the bounds asked for (a bound of 0: none).
        /// </summary>
        private static bool Between(double value, double min, double max)
        {
            return (min <= 0 || value >= min) && (max <= 0 || value <= max);
        }

        #endregion

        #region bank

        public BankInfoResponse QueryBankInfo(BankInfoRequest r)
        {
            return new BankInfoResponse { Rsps = _data.Banks };
        }

        public Bank[] GetBanks()
        {
            return _data.Banks.Select(z => Copy(z, new Bank())).ToArray();
        }

        public CusBankInfoResponse QueryCusBankInfo(CusBankInfoRequest r)
        {
            return new CusBankInfoResponse { Rsps = _data.CusBanks };
        }

        public QueryProvinceInfoResponse QueryProvinceInfo(QueryProvinceInfoRequest r)
        {
            return new QueryProvinceInfoResponse { Rsps = _data.Provinces };
        }

        public QueryCityInfoResponse QueryCityInfo(QueryCityInfoRequest r)
        {
            return new QueryCityInfoResponse { Rsps = _data.Cities.Where(z => string.IsNullOrEmpty(r.Provinceid) || z.Provinceid == r.Provinceid).ToArray() };
        }

        public BankParamConfigResponse QueryBankParamConfig(BankParamConfigRequest r)
        {
            return new BankParamConfigResponse { Rsps = _data.BankParams.Where(z => string.IsNullOrEmpty(r.cusBankID) || z.cusBankID == r.cusBankID).ToArray() };
        }

        /// <summary>
        /// The branches of a bank in a city (by the city's name).
        /// </summary>
        public BranchBank[] GetBranchBanks(BranchBankRequest r)
        {
            var cities = _data.Cities.Where(z => string.IsNullOrEmpty(r.CityName) || z.cityname == r.CityName).Select(z => z.cityid).ToList();
            return _data.Branches.Where(z => z.BankId == r.BankId && cities.Contains(z.CityId)).ToArray();
        }

        public BankSignResponse BankSign(BankSignRequest r)
        {
            var acc = Acc(r.TradeCode);
            var bank = _data.CusBanks.FirstOrDefault(z => z.CusBankID == r.CusBankID);
            if (bank == null)
            {
                throw new Refusal(NotFoundError, "No such bank " + r.CusBankID);
            }
            if (acc.Signs.Any(z => z.CusBankId == r.CusBankID && z.SignStatus == SignStatusType.SignSucceed))
            {
                throw new Refusal(AccountError, "Already signed with " + bank.CusBankName);
            }
            var sign = Copy(r, new BankCustomerSign());
            sign.CustomerSignId = ++_ticket;
            sign.CusBankName = sign.BankName = bank.CusBankName;
            sign.BankId = r.ExBankNo;
            sign.LoginCode = acc.Info.LoginCode;
            sign.AccountName = acc.Funds.CustomerName;
            sign.SignStatus = SignStatusType.SignSucceed;
            sign.SignDate = Now;
            sign.IsAllowinMoney = sign.IsAllowoutMoney = 1;
            sign.ShowCancelSign = 0; // 0: offered for termination
            acc.Signs.Add(sign);
            return new BankSignResponse { ExtOperatorID = r.ExtOperatorID, ExchTicket = sign.CustomerSignId.ToString(), NetAddr = "" };
        }

        public BankCancelSignResponse BankCancelSign(BankCancelSignRequest r)
        {
            var sign = Signed(Acc(r.TradeCode), r.CustomerSignId, r.CusBankID);
            sign.SignStatus = SignStatusType.CancelSigned;
            sign.CancelSignDate = Now;
            return new BankCancelSignResponse { ExtOperatorID = r.ExtOperatorID, ExchTicket = sign.CustomerSignId.ToString(), NetAddr = "" };
        }

        public SignUpdateResponse SignUpdate(SignUpdateRequest r)
        {
            var sign = Signed(Acc(r.TradeCode), r.CustomerSignId, r.CusBankID);
            var id = sign.CustomerSignId;
            Copy(r, sign).CustomerSignId = id;
            return new SignUpdateResponse { CustomerSignId = sign.CustomerSignId, TradeCode = sign.TradeCode, ExtOperatorID = r.ExtOperatorID };
        }

        public BankOutInMoneyResponse OutInMoney(BankOutInMoneyRequest r)
        {
            var acc = Acc(r.TradeCode);
            var sign = Signed(acc, r.CustomerSignId, r.CusBankID);
            bool deposit = r.OutInMoneyType == OutInMoneyTypeEnum.Deposit;
            if (r.OldTaPWD != null && !Matches(acc.Password, r.OldTaPWD))
            {
                throw new Refusal(LoginError, "Wrong funds password");
            }
            if (deposit ? acc.BankBalance < r.Amount : acc.Funds.AvailMargin < r.Amount)
            {
                throw new Refusal(MoneyError, "Not enough money");
            }
            acc.BankBalance += deposit ? -r.Amount : r.Amount;
            long id = ++_ticket;
            if (deposit)
            {
                acc.Funds.InAmount += r.Amount;
            }
            else
            {
                acc.Funds.OutAmount += r.Amount;
            }
            Log(acc, deposit ? 2 : 6, deposit ? r.Amount : -r.Amount, id);
            acc.BankLog.Add(new BankInOut
            {
                TradeCode = acc.Info.TradeCode, AccountName = acc.Funds.CustomerName, Amount = r.Amount, OutInType = (int)r.OutInMoneyType,
                ApplicationDate = Now, ConfirmDate = Now, CusBankName = sign.CusBankName, ExchTicket = id.ToString(), Remark = r.Desc
            });
            var notice = Copy(acc.Funds, new MoneyChangedNotice());
            Program.Notify(cb => cb.NotifyMoneyChanged(notice));
            return new BankOutInMoneyResponse { OutInMoneyType = r.OutInMoneyType, DealDateTime = DateTime.Now, OperationFlowId = id, ExchangeTicket = id.ToString(), NetAddr = "" };
        }

        /// <summary>
        /// The balance of the bank account signed with, per signed bank.
        /// </summary>
        public QueryBankAccountBalanceResponse QueryBankAccountBalance(QueryBankAccountBalanceRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryBankAccountBalanceResponse
            {
                Rsps = acc.Signs.Where(z => z.SignStatus == SignStatusType.SignSucceed && (string.IsNullOrEmpty(r.Currency) || z.Currency == r.Currency)).Select(z => new BankAccountBalance
                {
                    AccountCode = acc.Info.TradeCode, BankBalance = (double)acc.BankBalance, Currency = z.Currency, CusBankId = z.CusBankId, Exchticket = (++_ticket).ToString(),
                    InAmount = (double)acc.Funds.InAmount, OutAmount = (double)acc.Funds.OutAmount
                }).ToArray()
            };
        }

        public QueryBankSignLevelResponse QueryBankSignLevel(QueryBankSignLevelRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryBankSignLevelResponse { Rsps = new[] { new BankSignLevel { AccountCode = acc.Info.TradeCode, SignLevel = acc.SignLevel, Status = 1, Exchticket = (++_ticket).ToString() } } };
        }

        public ModifiyBankSignLevelResponse ModifiyBankSignLevel(ModifiyBankSignLevelRequest r)
        {
            var acc = Acc(r.AccountCode);
            if (!acc.Signs.Any(z => z.SignStatus == SignStatusType.SignSucceed))
            {
                throw new Refusal(NotFoundError, "No bank signed");
            }
            acc.SignLevel = r.SignLevel;
            return new ModifiyBankSignLevelResponse { AccountCode = acc.Info.TradeCode, Status = 1, Exchticket = (++_ticket).ToString() };
        }

        public BankInOutResponse QueryBankInOut(BankInOutRequest r)
        {
            return new BankInOutResponse { BankInOuts = Acc(r.TradeCode).BankLog.ToArray() };
        }

        public BankInOutResponse QueryBankInOutBank(BankInOutRequest r)
        {
            return QueryBankInOut(r);
        }

        public BankCustomerSignResponse QueryBankCustomerSign(BankCustomerSignRequest r)
        {
            return new BankCustomerSignResponse { Rsps = Acc(r.TradeCode).Signs.Where(z => r.SignStatus == SignStatusType.SignInit || z.SignStatus == r.SignStatus).ToArray() };
        }

        public QueryBankCustomerSignBranchesResponse QueryBankCustomerSignBranches(QueryBankCustomerSignBranchesRequest r)
        {
            var acc = Acc(r.AccountCode);
            return new QueryBankCustomerSignBranchesResponse
            {
                Rsps = acc.Signs.Where(z => r.SignStatus == 0 || (int)z.SignStatus == r.SignStatus)
                    .Select(z => Copy(acc.Funds, Copy(z, new BankCustomerSignBranches { AccountCode = acc.Info.TradeCode }))).ToArray()
            };
        }

        private static BankCustomerSign Signed(Account acc, long customerSignId, string cusBankId)
        {
            var sign = acc.Signs.FirstOrDefault(z => z.SignStatus == SignStatusType.SignSucceed && (z.CustomerSignId == customerSignId || (customerSignId == 0 && z.CusBankId == cusBankId)));
            if (sign == null)
            {
                throw new Refusal(NotFoundError, "No bank signed");
            }
            return sign;
        }

        #endregion

        #region announcements

        public ClientBMResponse QueryClientBM(ClientBMRequest r)
        {
            return new ClientBMResponse
            {
                Rsps = _data.Announcements.Where(z => (r.MsgType == MsgTypeEnum.None || r.MsgType == MsgTypeEnum.ALL || z.MsgType == r.MsgType)
                    && z.PublishDate >= r.StartDate && z.PublishDate <= r.EndDate && (string.IsNullOrEmpty(r.Title) || z.Title.Contains(r.Title))).ToArray()
            };
        }

        public ModifyBulletinNotifyStatusResponse ModifyBulletinNotifyStatus(ModifyBulletinNotifyStatusRequest r)
        {
            var message = _data.Announcements.FirstOrDefault(z => z.MsgID == r.MsgId);
            if (message == null)
            {
                throw new Refusal(NotFoundError, "No message " + r.MsgId);
            }
            message.ReadStatus = 1;
            return new ModifyBulletinNotifyStatusResponse { MsgID = r.MsgId };
        }

        #endregion

        #region helpers

        /// <summary>
        /// The account named by the trade or login code, or, with no code, the one logged in on this session.
        /// </summary>
        private Account Acc(string code)
        {
            Account acc = null;
            if (string.IsNullOrEmpty(code))
            {
                _sessions.TryGetValue(Session, out acc);
            }
            else
            {
                acc = _data.Accounts.FirstOrDefault(z => z.Info.TradeCode == code || z.Info.LoginCode == code);
            }
            if (acc == null)
            {
                throw new Refusal(AccountError, "No such account or not logged in");
            }
            return acc;
        }

        /// <summary>
        /// The terminal sends the password as upper-case MD5 hex of its text; the plain text is accepted too.
        /// </summary>
        private static bool Matches(string password, string given)
        {
            var md5 = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password ?? ""))).Replace("-", "");
            return given == password || string.Equals(given, md5, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Moves money into (positive) or out of (negative) the account's balance and writes the funds log.
        /// </summary>
        private void Log(Account acc, int operatorType, decimal amount, long relationTicket)
        {
            var funds = acc.Funds;
            var before = funds.CurrentBalance;
            funds.CurrentBalance += amount;
            Recalc(acc);
            acc.FundsLog.Add(new TaAmountLog
            {
                AccountCode = funds.TradeCode, TaAccountCode = funds.TaAccountCode, LoginCode = funds.LoginCode, CustomerName = funds.CustomerName, Currency = funds.Currency,
                Amount = amount, Balance = before, CurrentBalance = funds.CurrentBalance, AmountTicket = ++_ticket, RelationTicket = relationTicket,
                OperatorType = operatorType, CreateTime = Now
            });
        }

        private static void Recalc(Account acc)
        {
            var funds = acc.Funds;
            funds.AvailMargin = funds.CurrentBalance - funds.UsedMargin - funds.FreezeMargin;
            funds.NetWorth = funds.CurrentNetWorth = funds.CurrentBalance;
        }

        /// <summary>
        /// Copies the properties of the same name (case aside) from one entity to another, converting
        /// numbers and enums; returns the target.
        /// </summary>
        public static T Copy<T>(object from, T to)
        {
            foreach (var p in to.GetType().GetProperties().Where(z => z.CanWrite && z.Name != "ExtensionData"))
            {
                var source = from.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                var value = source == null ? null : source.GetValue(from);
                if (value == null)
                {
                    continue;
                }
                if (p.PropertyType.IsInstanceOfType(value))
                {
                    p.SetValue(to, value);
                }
                else if (IsNumber(value.GetType()) && IsNumber(p.PropertyType))
                {
                    p.SetValue(to, p.PropertyType.IsEnum ? Enum.ToObject(p.PropertyType, Convert.ToInt64(value)) : Convert.ChangeType(value, p.PropertyType));
                }
            }
            return to;
        }

        private static bool IsNumber(Type type)
        {
            return Type.GetTypeCode(type) >= TypeCode.SByte && Type.GetTypeCode(type) <= TypeCode.Decimal;
        }

        #endregion
    }
}
