// Stand-in for the member business service's business logic: accounts, funds, orders, holdings, deals,
// bank signing, financing, delivery, storage and announcements held in memory (starting from Seed).
// Each public method answers the IMemberBusiness operation of the same name; a Refusal answers with its
// non-zero ReturnCode.
using System;
using System.Collections.Generic;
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
        public List<TakeDelivery> PickUps = new List<TakeDelivery>();
        public List<DeclareStorage> Declarations = new List<DeclareStorage>();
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

        /// <summary>
        /// Session of the request being answered (set by Program.Invoke).
        /// </summary>
        public string Session;

        private readonly Seed _data = new Seed();
        private readonly Dictionary<string, Account> _sessions = new Dictionary<string, Account>();
        private readonly List<FinancingTransferShowingContract> _transfers = new List<FinancingTransferShowingContract>();
        private readonly List<StorageAttorn> _attorns = new List<StorageAttorn>();
        private long _ticket = 1000;

        public MemberBusiness()
        {
            _data.Accounts.ForEach(Recalc);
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

        public QueryTaAmountLogResponse QueryTaAmountLog(QueryTaAmountLogRequest r)
        {
            return new QueryTaAmountLogResponse { Rsps = Acc(r.AccountCode).FundsLog.ToArray() };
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

        private GoodsResponse Goods(TrademodeType mode, int marketId)
        {
            return new GoodsResponse { Goods = _data.Goods.Where(z => z.TradeMode == mode && (marketId == 0 || z.MarketId == marketId)).ToArray() };
        }

        #endregion

        #region orders, holdings, deals

        /// <summary>
        /// Market orders deal at once at the entrusted (or current quote) price; limit and pending orders
        /// wait with their margin frozen until cancelled; close orders close the holding named by
        /// RelationTicket (or the first opposite holding of the goods); cancel orders cancel the waiting
        /// order named by RelationTicket. Delivery and financing orders go to their own books.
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
            if (kind.Contains("Cancel") || r.OrderType == OrderTypeEnum.DeleteExitEntrust)
            {
                return Answer(Cancel(acc, r.RelationTicket).OrderId);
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
            HolderDetail hold = null;
            decimal margin = 0, charge;
            if (kind.Contains("Clos"))
            {
                hold = acc.Holdings.FirstOrDefault(z => z.EntrustId == r.RelationTicket)
                       ?? acc.Holdings.FirstOrDefault(z => z.GoodsCode == r.GoodsCode && z.BuyOrSell != r.BuyOrSell);
                if (hold == null || hold.Quantity < r.EntrustQuantity)
                {
                    throw new Refusal(NotFoundError, "No holding to close");
                }
                charge = Rate(goods.CloseChargeType, goods.CloseCharge, amount, r.EntrustQuantity);
            }
            else
            {
                margin = Rate(goods.MarketMarginType, goods.MarketMargin, amount, r.EntrustQuantity);
                charge = Rate(goods.OpenChargeType, goods.OpenCharge, amount, r.EntrustQuantity);
                if (acc.Funds.AvailMargin < margin + charge)
                {
                    throw new Refusal(MoneyError, "Not enough money");
                }
            }
            acc.Orders.Add(order);
            if (hold == null && (kind.Contains("Limit") || kind.Contains("Pend") || kind.Contains("挂单")))
            {
                order.FreezeMargin = margin;
                acc.Funds.FreezeMargin += margin;
                Recalc(acc);
            }
            else
            {
                Deal(acc, order, goods, hold, margin, charge);
            }
            return Answer(order.OrderId);
        }

        public RevokeOrderResponse RevokeOrder(RevokeOrderRequest r)
        {
            return new RevokeOrderResponse { OrderId = Cancel(Acc(null), r.OrderId).OrderId, SecEntrustId = r.SecEntrustId };
        }

        public OrderDetailResponse QueryOrderDetail(OrderDetailRequest r)
        {
            return new OrderDetailResponse { OrderDetail = Acc(r.TradeCode).Orders.Where(z => r.EndTime <= r.StratTime || (z.EntrustTradeDate >= r.StratTime.Date && z.EntrustTradeDate <= r.EndTime)).ToArray() };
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
            return new OrderDetailLogResponse { OrderDetailLogs = Acc(r.AccountCode).Deals.ToArray() };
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

        private void Deal(Account acc, OrderDetail order, Goods goods, HolderDetail hold, decimal margin, decimal charge)
        {
            decimal qty = order.EntrustQuantity, price = order.EntrustPrice, amount = price * qty * goods.AgreeUnit;
            order.OrderStatus = OrderStatusType.Dealed;
            order.TradeQuantity = qty;
            order.TradeAmount = amount;
            order.UnTradeQty = 0;
            acc.Funds.TradeCharge += charge;
            Log(acc, 1, -charge, order.OrderId);
            if (hold == null)
            {
                acc.Holdings.Add(new HolderDetail
                {
                    EntrustId = order.OrderId, TradeCode = order.TradeCode, GoodsCode = goods.GoodsCode, GoodsName = goods.GoodsName, BuyOrSell = order.BuyOrSell,
                    Quantity = qty, AvailQuantity = qty, OpenPrice = price, HolderPrice = price, HolderAmount = amount, TradeAmount = amount, UsedMargin = margin,
                    Charge = charge, OpenTime = DateTime.Now, TradeTime = Now, SlPrice = order.SlPrice, SpPrice = order.SpPrice, SpecialAccount = order.SpecialAccount
                });
                acc.Funds.UsedMargin += margin;
            }
            else
            {
                decimal pl = (price - hold.OpenPrice) * qty * goods.AgreeUnit * (hold.BuyOrSell == BuyOrSellType.Buy ? 1 : -1);
                decimal release = hold.UsedMargin * qty / hold.Quantity;
                acc.Closes.Add(new CloseDetail
                {
                    EntrustId = order.OrderId, RelationTicket = hold.EntrustId, TradeCode = order.TradeCode, GoodsCode = goods.GoodsCode, BuyOrSell = order.BuyOrSell,
                    Quantity = qty, OpenPrice = hold.OpenPrice, HolderPrice = hold.HolderPrice, ClosePrice = price, TradePrice = price, ClosePL = pl, Charge = charge,
                    OpenTime = hold.OpenTime, TradeTime = DateTime.Now, OpenAmount = hold.OpenPrice * qty * goods.AgreeUnit, TradeAmount = amount, OpenClose = 1
                });
                hold.Quantity -= qty;
                hold.AvailQuantity = hold.Quantity;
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
            var notice = new OrderCanceledNotice { OrderId = order.OrderId, GoodsCode = order.GoodsCode, CancelQty = (double)order.CancelQuantity, OrderStatus = order.OrderStatus };
            Program.Notify(cb => cb.NotifyOrderCanceled(notice));
            return order;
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

        /// <summary>
        /// A delivery order applies for delivery (DeliveryOrderEntrust: the new delivery, T1 is the
        /// intermediate bin declaration; DeliveryDetail: the older declaration) or cancels the
        /// application named by DeliveryID.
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
                return Answer(applied.DeliveryID);
            }
            long id = ++_ticket;
            if (r.DeliveryDetail != null)
            {
                var apply = Copy(r.DeliveryDetail, Copy(r, new DeliveryApply()));
                apply.DeliveryID = id;
                apply.DeliveryQty = r.EntrustQuantity;
                apply.ApplyTime = Now;
                apply.AuditStatus = DeliveryStatus.Noaudit;
                acc.DeliveryApplys.Add(apply);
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
            acc.Deliveries.Add(delivery);
            return Answer(id);
        }

        public QueryDeliveryOrderResponse QueryDeliveryOrder(QueryDeliveryOrderRequest r)
        {
            return new QueryDeliveryOrderResponse { Rsps = Acc(r.AccountCode).Deliveries.ToArray() };
        }

        public QueryDeliveryApplyResponse QueryDeliveryApply(QueryDeliveryApplyRequest r)
        {
            return new QueryDeliveryApplyResponse { DeliveryApplys = Acc(r.TradeCode).DeliveryApplys.ToArray() };
        }

        public StorageTakeOrderResponse StorageTakeOrder(StorageTakeOrderRequest r)
        {
            var acc = Acc(null);
            var pickUp = Copy(r, new TakeDelivery());
            pickUp.TakeBusinessNo = ++_ticket;
            pickUp.AccountCode = acc.Info.TradeCode;
            pickUp.LoginCode = acc.Info.LoginCode;
            acc.PickUps.Add(pickUp);
            return new StorageTakeOrderResponse();
        }

        public QueryTakeDeliveryResponse QueryTakeDelivery(QueryTakeDeliveryRequest r)
        {
            return new QueryTakeDeliveryResponse { Rsps = Acc(r.AccountCode).PickUps.ToArray() };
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
            return new QueryDeclareStorageResponse { Rsps = Acc(r.AccountCode).Declarations.ToArray() };
        }

        public StorageAttornResponse StorageAttorn(StorageAttornRequest r)
        {
            Acc(r.AccountCode);
            var attorn = Copy(r, new StorageAttorn());
            attorn.BusinessNo = ++_ticket;
            attorn.DeclareDate = r.ApplyDate;
            _attorns.Add(attorn);
            return new StorageAttornResponse { Businessno = attorn.BusinessNo };
        }

        public QueryStorageAttornResponse QueryStorageAttorn(QueryStorageAttornRequest r)
        {
            return new QueryStorageAttornResponse { Rsps = _attorns.Where(z => string.IsNullOrEmpty(r.AccountCode) || z.InAccountCode == r.AccountCode || z.OutAccountCode == r.AccountCode).ToArray() };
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
                bought = Copy(project, new FinancingContract());
                bought.BUYPRICE = project.Price;
                bought.SellerTAAccountCode = project.SellerLoginAccount;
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

        private void Pay(Account acc, double cost, long ticket)
        {
            if (acc.Funds.AvailMargin < (decimal)cost)
            {
                throw new Refusal(MoneyError, "Not enough money");
            }
            Log(acc, 0x21, -(decimal)cost, ticket);
        }

        public QueryFinancingGoodsResponse QueryFinancingGoods(QueryFinancingGoodsRequest r)
        {
            return new QueryFinancingGoodsResponse { Rsps = _data.FinancingGoods.Where(z => r.GoodsIDFlag == 0 || z.GoodsID == r.GoodsID).ToArray() };
        }

        public QueryFinancingContractResponse QueryFinancingContract(QueryFinancingContractRequest r)
        {
            return new QueryFinancingContractResponse { Rsps = Acc(r.AccountCode).Contracts.ToArray() };
        }

        public QueryFinancingTransferShowingContractResponse QueryFinancingTransferShowingContract(QueryFinancingTransferShowingContractRequest r)
        {
            return new QueryFinancingTransferShowingContractResponse { Rsps = _transfers.Where(z => z.RemainQTY > 0 && (string.IsNullOrEmpty(r.InvestorLoginAccount) || z.InvestorLoginAccount == r.InvestorLoginAccount)).ToArray() };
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
            sign.LoginCode = acc.Info.LoginCode;
            sign.AccountName = acc.Funds.CustomerName;
            sign.SignStatus = SignStatusType.SignSucceed;
            sign.SignDate = Now;
            sign.IsAllowinMoney = sign.IsAllowoutMoney = sign.ShowCancelSign = 1;
            acc.Signs.Add(sign);
            return new BankSignResponse { ExtOperatorID = r.ExtOperatorID, ExchTicket = sign.CustomerSignId.ToString() };
        }

        public BankCancelSignResponse BankCancelSign(BankCancelSignRequest r)
        {
            var sign = Signed(Acc(r.TradeCode), r.CustomerSignId, r.CusBankID);
            sign.SignStatus = SignStatusType.CancelSigned;
            sign.CancelSignDate = Now;
            return new BankCancelSignResponse { ExtOperatorID = r.ExtOperatorID, ExchTicket = sign.CustomerSignId.ToString() };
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
            if (!deposit && acc.Funds.AvailMargin < r.Amount)
            {
                throw new Refusal(MoneyError, "Not enough money");
            }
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
            return new BankOutInMoneyResponse { OutInMoneyType = r.OutInMoneyType, DealDateTime = DateTime.Now, OperationFlowId = id, ExchangeTicket = id.ToString() };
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
            return new ClientBMResponse { Rsps = _data.Announcements.Where(z => r.MsgType == MsgTypeEnum.None || r.MsgType == MsgTypeEnum.ALL || z.MsgType == r.MsgType).ToArray() };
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
