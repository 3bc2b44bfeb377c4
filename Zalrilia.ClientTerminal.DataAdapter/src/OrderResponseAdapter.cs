using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport;
using Zalrilia.ClientTerminal.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Enum;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 将转发返回数据转为本地订单对象
    /// </summary>
    public class OrderResponseAdapter
    {
        /// <summary>
        ///  转资金流水
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<AccountAmountLog> ToLocalObservableCollection(List<TaAmountLog> report)
        {
            // Fund-flow overload. A null list gives an empty collection. The result keeps the
            // server's order and is not sorted.
            ObservableCollection<AccountAmountLog> collection = new ObservableCollection<AccountAmountLog>();

            if (report == null)
            {
                return collection;
            }

            foreach (TaAmountLog log in report)
            {
                // Operator types 0, 28 and 29 are never listed in the fund flow.
                if (log.OperatorType == 0 || log.OperatorType == 28 || log.OperatorType == 29)
                    continue;
                collection.Add(new AccountAmountLog
                {
                    OperateTime = DateTime.Parse(log.CreateTime),
                    Amount = log.Amount,
                    CurrentBalance = log.CurrentBalance,
                    Remark = string.Format("{0} {1} {2}", MoneyOperatorTypeToString(log.OperatorType), log.Type == 0 ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Auto : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Adjustment, log.Remark),
                    AmountTicket = log.AmountTicket
                });
            }

            return collection;
        }

        /// <summary>
        /// 转持仓列表
        /// </summary>
        /// <param name="holderDetails">转发接收的数据</param>
        /// <returns></returns>
        public ObservableCollection<OpenOrder> ToLocalObservableCollection(List<HolderDetail> holderDetails)
        {
            // Open-position overload. Null or empty input gives an empty collection, but see
            // ToObservableCollection for what happens when rows exist.
            ObservableCollection<OpenOrder> collection = new ObservableCollection<OpenOrder>();

            if (holderDetails == null || !holderDetails.Any())
            {
                return collection;
            }

            foreach (HolderDetail holderdetail in holderDetails)
            {
                var t=new OpenOrder
                           {
                               Lot = holderdetail.Quantity,
                               OpenDirection = (Data.Enums.Direction)holderdetail.BuyOrSell,
                               Charge = holderdetail.Charge,
                               HoldingPrice = holderdetail.HolderPrice,
                               PLFloat = holderdetail.ReckonPL,
                               StopLoss = holderdetail.SlPrice,
                               StopProfit = holderdetail.SpPrice,
                               StorageCharge = holderdetail.StorageCharge,
                               TradeCode = holderdetail.TradeCode,
                               OrderNumber = holderdetail.EntrustId,
                               GoodsCode = holderdetail.GoodsCode,
                               GoodsName = holderdetail.GoodsName,
                               RelateOrderID = holderdetail.RelationTicket,
                               UsedMargin = holderdetail.UsedMargin,
                               OpenPrice = holderdetail.OpenPrice,
                               Interest = holderdetail.Interest,
                               OpenDate = holderdetail.OpenTime,
                               SettlePL = holderdetail.ReckonPL,
                               ClosePrice = holderdetail.ClosePrice,
                               FrozenQty = holderdetail.FrozenQty,
                               SettlementMember = holderdetail.SpecialAccount,
                               SettlementMemberName = holderdetail.SpecialName,
                               HoldStatus = (Data.Enums.HoldStatus)holderdetail.DeliveryStatus,
                               AvailQty = holderdetail.Quantity - holderdetail.FrozenQty,
                               OrderOperate = (Data.Enums.OrderOperateType)holderdetail.OperatorCodeType
                           };

                // TradeDate is set only when TradeTime parses. Otherwise it keeps the model's
                // default.
                DateTime tradeTime;
                if (!string.IsNullOrEmpty(holderdetail.TradeTime) && DateTime.TryParse(holderdetail.TradeTime, out tradeTime)) t.TradeDate = tradeTime;
                collection.Add(t);
            }

            // Positions are shown newest-opened first.
            return ToObservableCollection(collection.OrderByDescending(z => z.OpenDate));
        }

        /// <summary>
        /// 竞价持仓
        /// </summary>
        /// <param name="holderDetails"></param>
        /// <returns></returns>
        public ObservableCollection<OpenOrder> ToLocalObservableCollection(BidHolderDetail[] holderDetails)
        {
            // Bid-position overload. Numeric fields go through Convert, so a null value becomes
            // zero and an unparsable string throws.
            ObservableCollection<OpenOrder> collection = new ObservableCollection<OpenOrder>();

            if (holderDetails == null || !holderDetails.Any())
            {
                return collection;
            }

            foreach (BidHolderDetail holderdetail in holderDetails)
            {
                var t = new OpenOrder
                {
                    Lot = holderdetail.HoldQty,
                    OpenDirection =
                        (Data.Enums.Direction)holderdetail.BuyOrSell,
                    Charge = Convert.ToDecimal(holderdetail.Charge),
                    HoldingPrice = Convert.ToDecimal(holderdetail.HoldPrice),
                    PLFloat = Convert.ToDecimal(holderdetail.ReckonPl),
                    TradeCode = holderdetail.AccountCode,
                    OrderNumber = holderdetail.OrderID,
                    GoodsCode = holderdetail.GoodsCode,
                    GoodsName = holderdetail.GoodsName,
                    UsedMargin = Convert.ToDecimal(holderdetail.UsedMargin),
                    OpenPrice = Convert.ToDecimal(holderdetail.OpenPrice),
                    AvailQty = holderdetail.HoldQty - holderdetail.FrozenQty,
                    OpenDate = Convert.ToDateTime(holderdetail.OpenTime),
                    FrozenQty = holderdetail.FrozenQty,
                    OrderOperate = Data.Enums.OrderOperateType.Buy,
                    TotalInterest = Convert.ToDecimal(holderdetail.TotalInterest),
                    TotalWhExpense = Convert.ToDecimal(holderdetail.TotalWhExpense)
                };

                collection.Add(t);
            }

            return ToObservableCollection(collection.OrderByDescending(z => z.OpenDate));
        }
        
        /// <summary>
        /// 转平仓列表
        /// </summary>
        /// <param name="closeDetails">转发接收的数据</param>
        /// <returns></returns>
        public ObservableCollection<CloseOrder> ToLocalObservableCollection(List<CloseDetail> closeDetails)
        {
            // Close-detail overload. Rows whose BuyOrSell is anything other than Buy are shown as
            // Sell.
            ObservableCollection<CloseOrder> collection = new ObservableCollection<CloseOrder>();

            if (closeDetails == null || !closeDetails.Any())
            {
                return collection;
            }

            foreach (CloseDetail holderdetail in closeDetails)
            {
                var t = new CloseOrder
                {
                    Lot = holderdetail.Quantity,
                    GoodsCode = holderdetail.GoodsCode,
                    OpenDirection = holderdetail.BuyOrSell == BuyOrSellType.Buy
                        ? Data.Enums.Direction.Buy
                        : Data.Enums.Direction.Sell,
                    Charge = holderdetail.Charge,
                    StorageCharge = holderdetail.StorageCharge,
                    OrderNumber = holderdetail.EntrustId,
                    OpenPrice = holderdetail.OpenPrice,
                    ProfitLoss = holderdetail.ClosePL,
                    TradeCode = holderdetail.TradeCode,
                    CloseDate = holderdetail.TradeTime,
                    ClosePrice = holderdetail.ClosePrice,
                    HoldingPrice = holderdetail.HolderPrice,
                    OpenDate = holderdetail.OpenTime,
                    OpenOrder = holderdetail.RelationTicket,
                    OrderOperate = (Data.Enums.OrderOperateType)holderdetail.OperatorCodeType,
                    RelationID = holderdetail.RelationTicket
                };
                collection.Add(t);
            }

            // The second OrderByDescending decides the final order, which is by OrderNumber.
            // Because LINQ ordering is stable, rows with equal OrderNumber keep their
            // CloseDate-descending order.
            return ToObservableCollection(collection.OrderByDescending(z => z.CloseDate).OrderByDescending(z => z.OrderNumber));
        }

        /// <summary>
        /// 竞价平仓
        /// </summary>
        /// <param name="closeDetails"></param>
        /// <returns></returns>
        public ObservableCollection<CloseOrder> ToLocalObservableCollection(BidCloseDetail[] closeDetails)
        {
            // Bid close-detail overload. Convert.ToDateTime throws on an unparsable TradeTime.
            ObservableCollection<CloseOrder> collection = new ObservableCollection<CloseOrder>();

            if (closeDetails == null || !closeDetails.Any())
            {
                return collection;
            }

            foreach (BidCloseDetail holderdetail in closeDetails)
            {
                var t = new CloseOrder
                {
                    Lot = Convert.ToDecimal(holderdetail.Qty),
                    GoodsCode = holderdetail.GoodsCode,
                    OpenDirection = (Data.Enums.Direction)holderdetail.BuyOrSell,
                    Charge = Convert.ToDecimal(holderdetail.Charge),
                    OrderNumber = holderdetail.EntrustID,
                    OpenPrice = Convert.ToDecimal(holderdetail.OpenPrice),
                    ProfitLoss = Convert.ToDecimal(holderdetail.ClosePl),
                    TradeCode = holderdetail.AccountCode,
                    CloseDate = Convert.ToDateTime(holderdetail.TradeTime),
                    ClosePrice = Convert.ToDecimal(holderdetail.TradePrice),
                    HoldingPrice = Convert.ToDecimal(holderdetail.HoldPrice),
                    OperatorCode = holderdetail.OperatorCode,
                    RelationID = holderdetail.RelationId,
                    OrderOperate = holderdetail.OperatorCode == holderdetail.AccountCode
                        ? Data.Enums.OrderOperateType.Buy
                        : Data.Enums.OrderOperateType.SaleOut,
                    TotalInterest = Convert.ToDecimal(holderdetail.TotalInterest),
                    TotalWhExpense = Convert.ToDecimal(holderdetail.TotalWhExpense)
                };
                collection.Add(t);
            }

            // The final order is by OrderNumber descending, with ties kept newest-close first, as
            // in the list overload above.
            return ToObservableCollection(collection.OrderByDescending(z => z.CloseDate).OrderByDescending(z => z.OrderNumber));
        }
        /// <summary>
        /// 竞价委托转成成委托数据
        /// </summary>
        /// <param name="orderDetails"></param>
        /// <returns></returns>
        public ObservableCollection<LimitOrder> ToLocalObservableCollection(BidOrderDetail[] orderDetails)
        {
            // Bid-order overload. Orders with no entrusted quantity are dropped.
            ObservableCollection<LimitOrder> collection = new ObservableCollection<LimitOrder>();

            if (orderDetails == null || !orderDetails.Any())
            {
                return collection;
            }

            foreach (BidOrderDetail order in orderDetails)
            {
                if (order.EntrustQty <= 0)
                    continue;
                var t = new LimitOrder
                {
                    GoodsCode = order.GoodsCode, GoodsName = order.GoodsName, Lot = Convert.ToDecimal(order.EntrustQty),
                    OrderNumber = order.OrderID,
                    OpenDirection =
                        (Data.Enums.Direction)order.BuyOrSell, EntrustPrice = Convert.ToDecimal(order.EntrustPrice),
                    TradeCode = order.AccountCode,
                    Status = (OrderStatus)order.OrderStatus,
                    IsCanCancle =
                        (order.OrderStatus == 21 || order.OrderStatus == 25 || order.OrderStatus == 26 ||
                         order.OrderStatus == 23 || order.OrderStatus == 4)
                            ? false
                            : true,
                    UnTradeQty = Convert.ToDecimal(order.EntrustQty - order.TradeQty),
                    CanceledQty = Convert.ToDecimal(order.CancelQty),
                    CompleteQty = Convert.ToDecimal(order.TradeQty),
                    EntrustOrderType = (EntrustOrderType)order.OrderType,
                    StopLoss = Convert.ToDecimal(order.SlPrice),
                    StopProfit = Convert.ToDecimal(order.SpPrice),
                };
                DateTime openTime;
                if (!string.IsNullOrEmpty(order.EntrustTime) && DateTime.TryParse(order.EntrustTime, out openTime)) t.OpenTime = openTime;

                // Wait-cancel order types and rejected orders are built but never added, so they
                // never reach the display.
                if (t.EntrustOrderType != EntrustOrderType.MarketMarketCancel &&
                    t.EntrustOrderType != EntrustOrderType.MarketLimitCancel &&
                    t.Status != Data.Enums.OrderStatus.Failed)
                {
                    collection.Add(t);
                }
            }
            return ToObservableCollection(collection.OrderByDescending(z => z.OpenTime));
        }

        /// <summary>
        /// 转已成交委托报表
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<CompleteOrder> ToLocalObservableCollection(List<OrderDetailLog> orderLogsDetails)
        {
            // Filled-order overload. The side is Buy only for BuyOrSellType.Buy; every other value
            // is shown as Sell.
            ObservableCollection<CompleteOrder> collection = new ObservableCollection<CompleteOrder>();

            if (orderLogsDetails == null || !orderLogsDetails.Any())
            {
                return collection;
            }

            foreach (OrderDetailLog order in orderLogsDetails)
            {
                var t = new CompleteOrder();
                t.Lot = order.TradeQty;
                t.GoodsCode = order.GoodsCode;
                t.CompleteDirection = order.BuyOrSell == BuyOrSellType.Buy
                        ? Data.Enums.Direction.Buy
                        : Data.Enums.Direction.Sell;
                t.Charge = order.Charge;
                t.OrderNumber = order.TradeID;
                t.StorageCharge = order.StorageCharge;
                t.CompletePrice = order.TradePrice;
                t.RelateOrderID = order.OrderID;
                t.TradeCode = order.AccountCode;
                t.CompleteDate = order.TradeTime;
                t.GoodsName = order.GoodsName;
                // OrderEnum is Close only for the close order types listed in OrderTypeConvert,
                // and Open for everything else.
                t.OrderEnum = this.OrderTypeConvert(order.OrderType);
                t.EntrustOrderType = (Data.Enums.EntrustOrderType)order.OrderType;
                collection.Add(t);
            }
            return ToObservableCollection(collection.OrderByDescending(z => z.CompleteDate));
        }

        /// <summary>
        /// 转已成交委托报表
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<CompleteOrder> ToLocalObservableCollection(BidOrderDetailLog[] orderLogsDetails)
        {
            // Bid filled-order overload. The fill time comes from CDA, and DateTime.Parse throws
            // if CDA cannot be parsed.
            ObservableCollection<CompleteOrder> collection = new ObservableCollection<CompleteOrder>();

            if (orderLogsDetails == null || !orderLogsDetails.Any())
            {
                return collection;
            }

            foreach (BidOrderDetailLog order in orderLogsDetails)
            {
                var t = new CompleteOrder();
                t.Lot = order.TradeQty;
                t.GoodsCode = order.GoodsCode;
                t.CompleteDirection = (Data.Enums.Direction)order.BuyOrSell;
                t.Charge = Convert.ToDecimal(order.Charge);
                t.OrderNumber = order.TradeID;
                t.CompletePrice = Convert.ToDecimal(order.TradePrice);
                t.RelateOrderID = order.OrderID;
                t.TradeCode = order.AccountCode;
                t.CompleteDate = DateTime.Parse(order.CDA);
                t.GoodsName = order.GoodsName;
                // The bid order type is cast through OrderTypeEnum for the open/close flag and
                // through EntrustOrderType for display. Both casts assume the same integer means
                // the same thing in both enums.
                t.OrderEnum = OrderTypeConvert((OrderTypeEnum)order.OrderType);
                t.EntrustOrderType = (EntrustOrderType)order.OrderType;
                collection.Add(t);
            }
            return ToObservableCollection(collection.OrderByDescending(z => z.CompleteDate));
        }

        /// <summary>
        /// 转成已成交明细数据
        /// </summary>
        /// <param name="goodsOrderLogsDetails"></param>
        /// <returns></returns>
        public ObservableCollection<CompleteOrder> ToLocalObservableCollection(List<GoodsOrderLog> goodsOrderLogsDetails)
        {
            // Only quantity, price, goods name and time are filled in. All other CompleteOrder
            // fields stay at their defaults.
            ObservableCollection<CompleteOrder> collection = new ObservableCollection<CompleteOrder>();

            if (goodsOrderLogsDetails == null || !goodsOrderLogsDetails.Any())
            {
                return collection;
            }

            foreach (GoodsOrderLog order in goodsOrderLogsDetails)
            {
                var t = new CompleteOrder();
                t.Lot = order.TradeQty;
                t.CompletePrice = order.TradePrice;
                t.GoodsName = order.GoodsName;
                t.CompleteDate = order.TradeTime;
                collection.Add(t);
            }
            return ToObservableCollection(collection.OrderByDescending(z => z.CompleteDate));
        }
        /// <summary>
        ///  转成签约银行对象
        /// </summary>
        /// <param name="bankCustodianInfo"></param>
        /// <returns></returns>
        public ObservableCollection<SigningBank> ToLocalObservableCollection(List<BankCustomerSignBranches> bankCustodianInfo)
        {
            // Only banks with SignStatus 2 are kept, so every returned item carries that status.
            ObservableCollection<SigningBank> collection = new ObservableCollection<SigningBank>();

            if (bankCustodianInfo == null || !bankCustodianInfo.Any())
            {
                return collection;
            }

            foreach (BankCustomerSignBranches custodian in bankCustodianInfo)
            {
                if (custodian.SignStatus != 2)
                    continue;
                SigningBank temp = new SigningBank
                {
                    CustomerSignId = (long)custodian.CustomerSignId,
                    Currency = custodian.Currency,
                    CusBankID = custodian.CusBankID,
                    CusBankName = custodian.CusBankName,
                    BankAccount = custodian.BankAccountNo,
                    Id = custodian.BankID,
                    BranchId = custodian.BranchBankId,
                    BranchBankName = custodian.BranchBankName,
                    Name = custodian.BankName,
                    AccountName = custodian.AccountName,
                    CredentialNumber = custodian.AuditIDCard,
                    PaymentNumber = custodian.PaymentNo,
                    ProtocolNumber = custodian.ProtocolNo,
                    SignStatusType = (SignStatus)custodian.SignStatus,
                    AgentCID = custodian.AgentCertID,
                    AgentName = custodian.AgentName,
                    IsAllowinMoney = custodian.IsAllowinMoney,
                    IsAllowoutMoney = custodian.IsAllowoutMoney,
                    ShowCancelSign = custodian.ShowCancelSign
                };

                collection.Add(temp);
            }

            // This goes through ToObservableCollection, so it returns null rather than an empty
            // collection when no bank passes the status filter.
            return this.ToObservableCollection(collection);
        }

        /// <summary>
        /// Maps an order type to Open or Close. Types not listed here, including cancels, count as
        /// Open.
        /// </summary>
        private OrderEnum OrderTypeConvert(OrderTypeEnum orderType)
        {
            OrderEnum rs = OrderEnum.Open;

            switch (orderType)
            {
                case OrderTypeEnum.SL_UnitClose:
                case OrderTypeEnum.SL_MarketClose:
                case OrderTypeEnum.MarketMarketClose:
                case OrderTypeEnum.MarketLimitClose:
                case OrderTypeEnum.WorClose:
                case OrderTypeEnum.StopLossCloseClose:
                    rs = OrderEnum.Close;
                    break;
            }
            return rs;
        }

        /// <summary>
        /// 转成持仓汇总数据
        /// </summary>
        /// <param name="closeDetails"></param>
        /// <returns></returns>
        public ObservableCollection<HoldingSummary> ToLocalObservableCollection(List<TradePosition> closeDetails)
        {
            // Position-summary overload. Rows are sorted by goods name, descending.
            ObservableCollection<HoldingSummary> collection = new ObservableCollection<HoldingSummary>();

            if (closeDetails == null || !closeDetails.Any())
            {
                return collection;
            }

            foreach (TradePosition closedetail in closeDetails)
            {
                var t = new HoldingSummary
                {
                    GoodsCode = closedetail.GoodsCode,
                    Lot = closedetail.HolderQuantity,
                    OpenDirection = closedetail.BuyOrSell == BuyOrSellType.Buy
                        ? Data.Enums.Direction.Buy
                        : Data.Enums.Direction.Sell,
                    PLFloat = closedetail.ReckonPL,
                    GoodsName = closedetail.GoodsName,
                    TradeCode = closedetail.TradeCode,
                    AvailQty = closedetail.AvailQuantity,
                    AVGPrice = closedetail.OpenAvgPrice,
                    HoldingAVGPrice = closedetail.HolderAvgPrice,
                    ClosePrice = closedetail.ClosePrice,
                    SettlePL = closedetail.ReckonPL,
                    MarginAccount = closedetail.UsedMargin,
                    FreezeQuantity = closedetail.FreezeQuantity
                };


                collection.Add(t);
            }
            return ToObservableCollection(collection.OrderByDescending(z => z.GoodsName));
        }
        /// <summary>
        /// 转成委托汇总数据
        /// </summary>
        /// <param name="orderDetails"></param>
        /// <returns></returns>
        public ObservableCollection<LimitOrder> ToLocalObservableCollection(List<OrderDetail> orderDetails)
        {
            // Order-summary overload. Zero or negative entrusted quantities are skipped.
            ObservableCollection<LimitOrder> collection = new ObservableCollection<LimitOrder>();

            if (orderDetails == null || !orderDetails.Any())
            {
                return collection;
            }

            foreach (OrderDetail order in orderDetails)
            {

                if (order.EntrustQuantity <= 0) continue;
                var t = new LimitOrder
                {
                    GoodsCode = order.GoodsCode,
                    GoodsName = order.GoodsName,
                    Lot = order.EntrustQuantity,
                    OrderNumber = order.OrderId,
                    OpenDirection =
                        (order.BuyOrSell == BuyOrSellType.Buy
                            ? Data.Enums.Direction.Buy
                            : Data.Enums.Direction.Sell),
                    EntrustPrice = order.EntrustPrice,
                    TradeCode = order.TradeCode,
                    Status = (OrderStatus)order.OrderStatus,
                    IsCanCancle =
                        (order.OrderStatus == OrderStatusType.Cancelling || order.OrderStatus == OrderStatusType.WTCancelling ||
                         order.OrderStatus == OrderStatusType.WTAllCancel || order.OrderStatus == OrderStatusType.OverWeekendCanceled ||
                         (int)order.OrderStatus == (int)OrderStatus.Failed)
                            ? false
                            : true,
                    EntrustId = order.SecEntrustId,
                    RelationTicket = order.RelationTicket,
                    ExpirationDate = order.ValidTime,
                    StorageCharge = order.StorageCharge,
                    VailType = (Data.Enums.ExpirationType)(int)order.ValidType,
                    OrderEnum = (OrderEnum)order.OpenClose,
                    UnTradeQty = order.EntrustQuantity - order.TradeQuantity,
                    CanceledQty = order.CancelQuantity,
                    CompleteQty = order.TradeQuantity,
                    EntrustOrderType = (Data.Enums.EntrustOrderType)order.OrderType,
                    StopLoss = order.SlPrice,
                    StopProfit = order.SpPrice,
                    TradeCloseMode = (Data.Enums.TradeCloseMode)order.CloseMode,
                    OrderMode = (Data.Enums.OrderMode)order.OrderMode
                };
                // A Strategy object is created whenever the server sends one, even when no known
                // StrategyID matches. In that case the Strategy stays empty.
                if (order.Strategy != null)
                {
                    t.Strategy = new Data.Model.Account.Strategy();
                    switch (order.Strategy.StrategyID)
                    {
                        case (int)Data.Enums.StrategyType.MovingStopLoss:
                            if (order.Strategy.Mso != null)
                            {
                                t.Strategy.Mso = new Data.Model.Account.MovingStopLoss
                                {
                                    SlOrderPrice = order.Strategy.Mso.SlOrderPrice,
                                    SlTriggerPrice = order.Strategy.Mso.SlTriggerPrice,
                                    Tick = order.Strategy.Mso.Tick
                                };
                            }
                            break;
                        case (int)Data.Enums.StrategyType.ReverseOpen:
                            if (order.Strategy.Ro != null)
                            {
                                t.Strategy.Ro = new Data.Model.Account.ReverseOpen
                                {
                                    OpenPrice = order.Strategy.Ro.OpenPrice,
                                    AllowTradeSub = order.Strategy.Ro.AllowTradeSub
                                };
                            }
                            break;
                        case (int)Data.Enums.StrategyType.EntrustStopPL:
                            if (order.Strategy.So != null)
                            {
                                t.Strategy.So = new Data.Model.Account.StopLossProfit
                                {
                                    SlTriggerPrice = order.Strategy.So.SlTriggerPrice,
                                    SlOrderPrice = order.Strategy.So.SlOrderPrice,
                                    SpOrderPrice = order.Strategy.So.SpOrderPrice,
                                    SpTriggerPrice = order.Strategy.So.SpTriggerPrice,
                                    AllowTradeSub = order.Strategy.So.AllowTradeSub
                                };
                            }
                            break;
                    }
                }

                // OpenTime is set only from a parseable EntrustTime. Otherwise it keeps the model
                // default and sorts as the oldest entry.
                DateTime entrustTime; 
                if (!string.IsNullOrEmpty(order.EntrustTime) && DateTime.TryParse(order.EntrustTime, out entrustTime)) t.OpenTime = entrustTime;

                // As in the bid overload, wait-cancel types and rejected orders are left out of
                // the result.
                if (t.EntrustOrderType != EntrustOrderType.MarketMarketCancel &&
                    t.EntrustOrderType != EntrustOrderType.MarketLimitCancel &&
                    t.Status != Data.Enums.OrderStatus.Failed)
                {
                    collection.Add(t);
                }
            }

            //委托顺序由最晚时间到最早时间
            return ToObservableCollection(collection.OrderByDescending(z => z.OpenTime));
        }

        /// <summary>
        /// Builds one MemberPosition per goods code. Server rows for the same code are merged into
        /// that single entry.
        /// </summary>
        public ObservableCollection<MemberPosition> ToLocalObservableCollection(List<TaOrderFloatPL> taOrderFloatPLs)
        {
            ObservableCollection<MemberPosition> collection = new ObservableCollection<MemberPosition>();

            if (taOrderFloatPLs == null || !taOrderFloatPLs.Any())
            {
                return collection;
            }
            Dictionary<string, MemberPosition> temps = new Dictionary<string, MemberPosition>();
            foreach (TaOrderFloatPL info in taOrderFloatPLs)
            {
                MemberPosition temp = null;
                // FPLType is taken from the first row seen for a code. Later rows for the same
                // code do not change it.
                if (temps.ContainsKey(info.GoodsCode))
                {
                    temp = temps[info.GoodsCode];
                }
                else
                {
                    temp = new MemberPosition { GoodsCode = info.GoodsCode, FPLType = (Data.Model.Account.FPLType)info.FPLType };
                    temps.Add(temp.GoodsCode, temp);
                }
                //服务端返回会员Holder数量
                if (info.FPLType == FPLTypeEnum.MemberAndSubMemberStockFloatPL || info.FPLType == FPLTypeEnum.SelfStockFloatPL)
                {
                    temp.MemberFloatPL = info.MemberFloatPL;
                    temp.MemberNetQty = info.MemberNetQty;
                    temp.MemberBuyHolderQty = info.BuyHolderQty;
                    temp.MemberSellHolderQty = info.SellHolderQty;
                }
                //服务端返回客户的Holder数量
                else if (info.FPLType == FPLTypeEnum.CustomerStockFloatPL)
                {
                    temp.CustomerFloatPL = info.CustomerFloatPL;
                    // Customer quantities are stored mirrored to the member side: the customer's
                    // sell count goes into BuyHolderQty, the buy count into SellHolderQty, and the
                    // net quantity is negated. For example, a customer net of 5 is stored as -5.
                    temp.BuyHolderQty = info.SellHolderQty;
                    temp.SellHolderQty = info.BuyHolderQty;
                    temp.CustomerNetQty = info.CustomerNetQty * -1;
                }
            }
            // The result follows dictionary enumeration order and is not sorted. Any other FPLType
            // only creates the empty entry for its code.
            return temps.Count > 0 ? new ObservableCollection<MemberPosition>(temps.Values) : collection;
        }
        /// <summary>
        /// 获取特殊会员信息
        /// </summary>
        /// <param name="specMems"></param>
        /// <returns></returns>
        public List<SpecialMember> ToLocalObservableCollection(List<SpecMem> specMems)
        {
            // Special-member overload. It returns a plain list and keeps the server's order.
            List<SpecialMember> lst = new List<SpecialMember>();

            if (specMems == null || !specMems.Any())
            {
                return lst;
            }



            foreach (SpecMem specMem in specMems)
            {

                var t = new SpecialMember
                {
                    Name = specMem.MemberName,
                    Code = specMem.SpecMemCode,
                    TradeCode = specMem.TradeCode
                };
                lst.Add(t);
            }
            return lst;
        }
        /// <summary>
        /// 转成签约银行对象
        /// </summary>
        /// <param name="bankCustodianInfo"></param>
        /// <returns></returns>
        public ObservableCollection<SigningBank> ToLocalObservableCollection(List<BankCustomerSign> bankCustodianInfo)
        {
            // Only banks whose status is SignSucceed are returned.
            ObservableCollection<SigningBank> collection = new ObservableCollection<SigningBank>();

            if (bankCustodianInfo == null || !bankCustodianInfo.Any())
            {
                return collection;
            }


            foreach (BankCustomerSign custodian in bankCustodianInfo)
            {
                if (custodian.SignStatus != SignStatusType.SignSucceed)
                    continue;
                SigningBank temp = new SigningBank
                    {
                        CustomerSignId = custodian.CustomerSignId,
                        Currency = custodian.Currency,
                        CusBankID = custodian.CusBankId,
                        CusBankName = custodian.CusBankName,
                        BankAccount = custodian.BankAccountNo,
                        Id = custodian.BankId,
                        BranchId = custodian.BranchBankId,
                        BranchBankName = custodian.BranchBankName,
                        Name = custodian.BankName,
                        AccountName = custodian.AccountName,
                        CredentialNumber = custodian.AuditIDCard,
                        PaymentNumber = custodian.PaymentNo,
                        ProtocolNumber = custodian.ProtocolNo,
                        SignStatusType = (Data.Enums.SignStatus)custodian.SignStatus,
                        AgentCID = custodian.AgentCertID,
                        AgentName = custodian.AgentName,
                        IsAllowinMoney = custodian.IsAllowinMoney,
                        IsAllowoutMoney = custodian.IsAllowoutMoney,
                        ShowCancelSign = custodian.ShowCancelSign
                    };

                collection.Add(temp);
            }
            
            // This returns null instead of an empty collection when no bank has SignSucceed.
            return this.ToObservableCollection(collection);
        }
        /// <summary>
        /// 转成签约银行对象
        /// </summary>
        /// <param name="bankCustodianInfo"></param>
        /// <returns></returns>
        public List<SigningBank> ToLocalObservableCollection(List<CusBankInfo> bankCustodianInfo)
        {
            // Bank-list overload. Entries whose CusBankID is "0" are skipped.
            List<SigningBank> temps = new List<SigningBank>();

            if (bankCustodianInfo == null || !bankCustodianInfo.Any())
            {
                return temps;
            }

            foreach (CusBankInfo custodian in bankCustodianInfo)
            {
                if (custodian.CusBankID == "0")
                    continue;
                // Any ShowSign below -1 is reset to 0 before the cast to ShowBankSign. This writes
                // back into the input object.
                if (custodian.ShowSign < -1)
                {
                    custodian.ShowSign = 0;
                }
                SigningBank temp = new SigningBank
                    {
                        CusBankID = custodian.CusBankID,
                        CusBankName = custodian.CusBankName,
                        ShowBankSign = (ShowBankSign)custodian.ShowSign
                    };

                temps.Add(temp);
            }

            return temps;
        }
        /// <summary>
        /// 转成银行对象
        /// </summary>
        /// <param name="bankInfo"></param>
        /// <returns></returns>
        public List<Banks> ToLocalObservableCollection(List<BankInfo> bankInfo)
        {
            // Unlike most overloads, an empty input list here returns an empty list without any
            // special handling.
            List<Banks> temps = new List<Banks>();

            if (bankInfo == null)
            {
                return temps;
            }

            foreach (BankInfo custodian in bankInfo)
            {
                Banks temp = new Banks
                {
                    BankId = custodian.BankId,
                    BankName = custodian.BankName
                };

                temps.Add(temp);
            }

            return temps;
        }
        /// <summary>
        /// 转成银行对象
        /// </summary>
        /// <param name="bankInfo"></param>
        /// <returns></returns>
        public List<Banks> ToLocalObservableCollection(List<Bank> bankInfo)
        {
            List<Banks> temps = new List<Banks>();

            if (bankInfo == null)
            {
                return temps;
            }

            foreach (Bank custodian in bankInfo)
            {
                Banks temp = new Banks
                {
                    BankId = custodian.BankId,
                    BankName = custodian.BankName
                };

                temps.Add(temp);
            }

            return temps;
        }
        /// <summary>
        /// 转成分支行对象
        /// </summary>
        /// <param name="bankInfo"></param>
        /// <returns></returns>
        public List<Branchs> ToLocalObservableCollection(List<BranchBank> branchBankInfo)
        {
            List<Branchs> temps = new List<Branchs>();

            if (branchBankInfo == null)
            {
                return temps;
            }

            foreach (BranchBank custodian in branchBankInfo)
            {
                Branchs temp = new Branchs
                {
                    BankId = custodian.BankId,
                    BankName = custodian.BankName,
                    CityId = custodian.CityId,
                    FullBankId = custodian.FullBankId
                };

                temps.Add(temp);
            }

            return temps;
        }
        /// <summary>
        /// 转成报表对象
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public Data.Model.Report.ReportResponse ToLocalObservableCollection(List<InvestorReport> report)
        {
            // All lists are created up front, so callers never see null lists, even for empty
            // input. The account list starts with one blank Taaccount.
            Data.Model.Report.ReportResponse result = new Data.Model.Report.ReportResponse();

            result.AmountLogList = new List<Data.Model.Report.AmountLog>();
            result.CloseDetailList = new List<Data.Model.Report.CloseDetail>();
            result.OrderDetailLogList = new List<Data.Model.Report.OrderDetailLog>();
            result.TaaccountList = new List<Data.Model.Report.Taaccount>();
            result.TaaccountList.Add(new Data.Model.Report.Taaccount());
            result.OrderDetailList = new List<Data.Model.Report.OrderDetail>();
            result.HolderDetailList = new List<Data.Model.Report.HolderDetail>();
            result.DeliveryDetailList = new List<Data.Model.Report.DeliveryDetailReport>();

            if (report == null || report.Count == 0)
            {
                return result;
            }
            // From here on the code relies only on report[0]. Every sub-report and its Rsps must
            // be non-null, or this throws.
            result.StartTime = DateTime.Parse(report[0].StartDate);
            result.EndTime = DateTime.Parse(report[0].EndDate);
            if (report[0].TaaccountRpt.Rsps.Count() > 0)
            {
                // The blank placeholder account is replaced only when the server sends at least
                // one account row.
                result.TaaccountList.Clear();
                foreach (TaaccountRpt taaccountRpt in report[0].TaaccountRpt.Rsps)
                {
                    // Delivery margin is always negative, whatever sign the server sends. For
                    // example, 200 or -200 both become -200.
                    decimal deliveryMargin = -Math.Abs(taaccountRpt.DeliveryMargin);
                    // The current balance is the opening balance plus inflow, settled PL, close
                    // PL, fees, interest and outflow. Fees and outflow therefore arrive signed.
                    // For example, 1000 + 500 + 20 + 30 - 5 - 2 + 1 - 100 = 1444.
                    decimal currentBalance = taaccountRpt.Balance + taaccountRpt.InAmount + taaccountRpt.ReckonPL + taaccountRpt.ClosePL
                   + taaccountRpt.TradeCharge + taaccountRpt.StorageCharge + taaccountRpt.Interest + taaccountRpt.OutAmount;

                    // Delivery charge and the negated delivery margin are added after that. For
                    // example, 1444 - 4 - 200 = 1240.
                    currentBalance = currentBalance + taaccountRpt.DeliveryCharge + deliveryMargin;
                    // Net worth adds the floating PL to the current balance. Available margin then
                    // subtracts frozen and used margin. For example, 1240 + 60 = 1300, and 1300 -
                    // 100 - 300 = 900.
                    decimal currentNetWorth = currentBalance + taaccountRpt.FloatPL ;
                    decimal availMargin = currentNetWorth - taaccountRpt.FreezeMargin - taaccountRpt.UsedMargin;

                    Data.Model.Report.Taaccount tempTaaccount = new Data.Model.Report.Taaccount
                        {
                            Balance = taaccountRpt.Balance,
                            AvailMarginLimit = taaccountRpt.AvailMarginLimit,
                            TradeCharge = taaccountRpt.TradeCharge,
                            CurrentBalance = currentBalance,
                            AvailMargin = availMargin,
                            Interest = taaccountRpt.Interest,
                            CurrentNetWorth = currentNetWorth,
                            UsedMargin = taaccountRpt.UsedMargin,
                            DeliveryCharge = taaccountRpt.DeliveryCharge,
                            ClosePL = taaccountRpt.ClosePL,
                            FreezeMargin = taaccountRpt.FreezeMargin,
                            DeliveryMargin = deliveryMargin,
                            FloatPL = taaccountRpt.FloatPL,
                            OutAmount = taaccountRpt.OutAmount,
                            Adjust = taaccountRpt.Adjust,
                            ReckonPL = taaccountRpt.ReckonPL,
                            InAmount = taaccountRpt.InAmount,
                            StorageCharge = taaccountRpt.StorageCharge
                        };
                    result.TaaccountList.Add(tempTaaccount);
                }
            }

            foreach (CloseDetailRpt closeDetailRpt in report[0].CloseRpt.Rsps)
            {

                Data.Model.Report.CloseDetail tempCloseDetail = new Data.Model.Report.CloseDetail
                {
                    OrderID = closeDetailRpt.OrderID.ToString(),
                    GoodsName = closeDetailRpt.GoodsName,
                    BuyOrSell = closeDetailRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut,
                    TradeQty = closeDetailRpt.TradeQty,
                    ClosePrice = closeDetailRpt.ClosePrice,
                    ClosePL = closeDetailRpt.ClosePL,
                    Charge = closeDetailRpt.Charge,
                    RelationID = closeDetailRpt.RelationID,
                    StorageCharge = closeDetailRpt.StorageCharge,
                    CloseTime = closeDetailRpt.CloseTime,
                    TradePrice = closeDetailRpt.TradePrice,
                    HolderPrice = closeDetailRpt.HolderPrice
                };

                // The PL is recomputed from prices rather than copied. For example, a buy with
                // ClosePrice 105, TradePrice 100, unit 10 and quantity 2 gives -(105-100)*10*2 =
                // -100. The same numbers for a sell give +100.
                var agreeUnit = closeDetailRpt.AgreeUnit;
                decimal closePL;
                if (closeDetailRpt.BuyOrSell == BuyOrSellType.Buy)
                {
                    closePL = -(tempCloseDetail.ClosePrice - tempCloseDetail.TradePrice) * agreeUnit * tempCloseDetail.TradeQty;
                }
                else
                {
                    closePL = (tempCloseDetail.ClosePrice - tempCloseDetail.TradePrice) * agreeUnit * tempCloseDetail.TradeQty;
                }
                // Rounded to 2 decimals using the default banker's rounding of Math.Round.
                tempCloseDetail.AbsPL = Math.Round(closePL, 2);
                result.CloseDetailList.Add(tempCloseDetail);
            }

            // Normal holdings and bid holdings are merged into one list, normal ones first.
            var holds = new List<HolderDetailRpt>();
            holds.AddRange(report[0].HolderRpt.Rsps);
            holds.AddRange(report[0].BidHolderRpt.Rsps);
            foreach (HolderDetailRpt holderDetailRpt in holds)
            {
                Data.Model.Report.HolderDetail tempHolderDetail = new Data.Model.Report.HolderDetail
                {
                    OrderID = holderDetailRpt.OrderID.ToString(),
                    GoodsName = holderDetailRpt.GoodsName,
                    BuyOrSell = holderDetailRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                    TradeQty = holderDetailRpt.TradeQty,
                    OrderDetailPrice = holderDetailRpt.TradePrice,
                    HolderDetailPrice = holderDetailRpt.HolderPrice,
                    SpSl = string.Format("{0}/{1}", holderDetailRpt.SpPrice, holderDetailRpt.SlPrice),
                    FloatPL = holderDetailRpt.ReckonPL,
                    Interest = holderDetailRpt.Interest,
                    OpenTime = holderDetailRpt.OpenTime
                };

                // For a buy, the floating PL is (HolderPrice - TradePrice) * unit * quantity. For
                // example, (105-100)*10*2 = 100. The sign is reversed for a sell.
                var agreeUnit = holderDetailRpt.AgreeUnit;
                decimal floatPL = new decimal(0);
                if (holderDetailRpt.BuyOrSell == BuyOrSellType.Buy)
                {
                    floatPL = (tempHolderDetail.HolderDetailPrice - tempHolderDetail.OrderDetailPrice) * agreeUnit * tempHolderDetail.TradeQty;
                }
                else
                {
                    floatPL = -(tempHolderDetail.HolderDetailPrice - tempHolderDetail.OrderDetailPrice) * agreeUnit
                                                        * tempHolderDetail.TradeQty;
                }
                tempHolderDetail.AbsPL = Math.Round(floatPL, 2);
                result.HolderDetailList.Add(tempHolderDetail);
            }
            // Sorted by TradeTime, which is never set in the mapping above. The result therefore
            // depends on the model's default for that field.
            result.HolderDetailList = result.HolderDetailList.OrderByDescending(holder => holder.TradeTime).ToList();

            foreach (OrderDetailRpt orderDetailRpt in report[0].OrderRpt.Rsps)
            {
                // Wait-cancel order types are left out of the order list.
                if (orderDetailRpt.OrderType == OrderTypeEnum.MarketMarketWatiCancel ||
                    orderDetailRpt.OrderType == OrderTypeEnum.MarketLimitWatiCancel)
                    continue;
                int openClose;
                Data.Model.Report.OrderDetail tempOrderDetail = new Data.Model.Report.OrderDetail
                {
                    OrderID = orderDetailRpt.OrderID.ToString(),
                    EntrustTime = orderDetailRpt.EntrustTime,
                    OrderStatus = holderDetailOrderStatus(orderDetailRpt.OrderStatus),
                    GoodsName = orderDetailRpt.GoodsName,
                    OpenClose = OrderTypeEnumToString(orderDetailRpt.OrderType, out openClose) == string.Empty ? "/" : OrderTypeEnumToString(orderDetailRpt.OrderType, out openClose),
                    EntrustQty = orderDetailRpt.EntrustQty,
                    EntrustPrice = orderDetailRpt.EntrustPrice.ToString("f2"),
                    SpSl = string.Format("{0}/{1}", orderDetailRpt.SpPrice, orderDetailRpt.SlPrice),
                    TradeQty = orderDetailRpt.TradeQty,
                    NotQty = orderDetailRpt.EntrustQty - orderDetailRpt.TradeQty,
                    ValidTime = orderDetailRpt.ValidTime,
                    Remark = RemarkToString(orderDetailRpt.OrderType)
                };

                // openClose is 0 for open types, 1 for close types and -1 for unmapped types.
                // Unmapped types show "/" as the side.
                if (openClose == 0)
                {
                    tempOrderDetail.BuyOrSell = orderDetailRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell;
                }
                else if (openClose == -1)
                {
                    tempOrderDetail.BuyOrSell = "/";
                }
                else
                {
                    tempOrderDetail.BuyOrSell = orderDetailRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut;
                }

                result.OrderDetailList.Add(tempOrderDetail);
            }

            foreach (OrderDetailLogRpt orderDetailLogRpt in report[0].OrderLogRpt.Rsps)
            {
                int openClose;
                Data.Model.Report.OrderDetailLog tempOrderDetailLog = new Data.Model.Report.OrderDetailLog
                {
                    TradeID = orderDetailLogRpt.TradeID.ToString(),
                    GoodsName = orderDetailLogRpt.GoodsName,
                    OpenClose = OrderTypeEnumToString(orderDetailLogRpt.OrderType, out openClose),
                    TradeQty = orderDetailLogRpt.TradeQty,
                    TradePrice = orderDetailLogRpt.TradePrice,
                    TradeTime = orderDetailLogRpt.TradeTime,
                    OrderID = orderDetailLogRpt.OrderID.ToString(),
                    Charge = orderDetailLogRpt.Charge,
                    StorageCharge = orderDetailLogRpt.StorageCharge
                };

                // Here an unmapped type (-1) falls into the close-side labels, unlike in the order
                // list above.
                if (openClose == 0)
                {
                    tempOrderDetailLog.BuyOrSell = orderDetailLogRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell;
                }
                else
                {
                    tempOrderDetailLog.BuyOrSell = orderDetailLogRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut;
                }

                result.OrderDetailLogList.Add(tempOrderDetailLog);
            }

            foreach (AmountLogRpt amountLogRpt in report[0].AmountRpt.Rsps)
            {
                Data.Model.Report.AmountLog tempAmountLog = new Data.Model.Report.AmountLog
                {
                    CreateTime = DateTime.Parse(amountLogRpt.CreateTime),
                    OperatorType = MoneyOperatorTypeToString(Int32.Parse(amountLogRpt.OperatorType)),
                    AmountTicket = amountLogRpt.AmountTicket,
                    Amount = amountLogRpt.Amount,
                    CurrentBalance = amountLogRpt.CurrentBalance,
                    Remark = amountLogRpt.Remark
                };
                int tempOperatorType = 0;
                if (int.TryParse(amountLogRpt.OperatorType, out tempOperatorType) && tempOperatorType != 34)//34是担保品红冲
                    result.AmountLogList.Add(tempAmountLog);
            }

            foreach (DeliveryDetailRpt deliveryDetailRpt in report[0].DeliveryRpt.DeliveryDetailRpts)
            {
                Data.Model.Report.DeliveryDetailReport tempDeliveryDetail = new Data.Model.Report.DeliveryDetailReport
                {
                    DeliveryID = deliveryDetailRpt.DeliveryID.ToString(),
                    GoodsName = deliveryDetailRpt.GoodsName,
                    BuyOrSell = deliveryDetailRpt.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                    DeliveryQty = deliveryDetailRpt.DeliveryQty,
                    DeliveryPrice = deliveryDetailRpt.DeliveryPrice,
                    DeliveryAmount = deliveryDetailRpt.DeliveryAmount,
                    DeliveryCharge = deliveryDetailRpt.DeliveryCharge,
                    DeliveryTime = deliveryDetailRpt.DeliveryTime,
                    RelatedIDs = deliveryDetailRpt.RelatedIDs
                };

                result.DeliveryDetailList.Add(tempDeliveryDetail);
            }

            return result;
        }

        #region 新对账单处理

        /// <summary>
        /// 转对账单报表
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public NewReportResponse ToLocalObservableCollection(List<InvestorRptInfo> report)
        {
            // New statement format. report must be non-null with at least one element, because
            // report[0] and its InvestorBaseInfo are read without checks.
            NewReportResponse result = new NewReportResponse();

            result.InvestorBaseInfoList = new List<Data.Model.Report.InvestorBaseInfo>();
            result.TaAccountList = new List<TaAccount>();
            result.HolderDetailInfoList = new List<HolderDetailInfo>();
            result.CloseDetailInfoList = new List<CloseDetailInfo>();
            result.TaAmountLogList = new List<TaAmountLogInfo>();
            Data.Model.Report.InvestorBaseInfo tempinvestorBaseInfo = new Data.Model.Report.InvestorBaseInfo
            {
                CustomerName = report[0].InvestorBaseInfo.CustomerName,
                AccountCode = report[0].InvestorBaseInfo.AccountCode,
                LoginCode = report[0].InvestorBaseInfo.LoginCode,
                MemberName = report[0].InvestorBaseInfo.MemberName,
                AreaName = report[0].InvestorBaseInfo.AreaName,
                StartDate = Convert.ToDateTime(report[0].InvestorBaseInfo.StartDate).ToString("yyyy-MM-dd"),
                EndDate = Convert.ToDateTime(report[0].InvestorBaseInfo.EndDate).ToString("yyyy-MM-dd"),
            };

            result.InvestorBaseInfoList.Add(tempinvestorBaseInfo);

            foreach (ArrayTaAccount taAccount in report[0].TaAccounts)
            {
                var tempTaAccount = new TaAccount
                {
                    NetWorth = Convert.ToDecimal(Math.Round(taAccount.NetWorth, 2)),
                    InAmount = Convert.ToDecimal(Math.Round(taAccount.InAmount, 2)),
                    OutAmount = Convert.ToDecimal(Math.Round(taAccount.OutAmount, 2)),
                    ClosePL = Convert.ToDecimal(Math.Round(taAccount.ClosePL, 2)),
                    ReckonPL = Convert.ToDecimal(Math.Round(taAccount.ReckonPL, 2)),
                    OpenCharge = Convert.ToDecimal(Math.Round(taAccount.OpenCharge, 2)),
                    CloseCharge = Convert.ToDecimal(Math.Round(taAccount.CloseCharge, 2)),
                    Interest = Convert.ToDecimal(Math.Round(taAccount.Interest,2)),
                    DeliveryCharge = Convert.ToDecimal(Math.Round(taAccount.DeliveryCharge, 2)),
                    CurrentNetWorth = Convert.ToDecimal(Math.Round(taAccount.CurrentNetWorth, 2)),
                    FreezeMargin = Convert.ToDecimal(Math.Round(taAccount.FreezeMargin, 2)),
                    UsedMargin = Convert.ToDecimal(Math.Round(taAccount.UsedMargin, 2)),
                    AvailMargin = Convert.ToDecimal(Math.Round(taAccount.AvailMargin, 2)),
                    RiskRate = Convert.ToDecimal(Math.Round(taAccount.RiskRate * 100, 2)) + "%" 
                };
                result.TaAccountList.Add(tempTaAccount);
            }

            foreach (ArrayHolderDetailInfo holderDetailInfo in report[0].HolderDetailInfo)
            {
                var tempHolderDetialInfo = new HolderDetailInfo
                {
                    OpenTime = Convert.ToDateTime(holderDetailInfo.OpenTime).ToString("yyyy-MM-dd HH:mm:ss"),
                    GoodsName = holderDetailInfo.GoodsName,
                    BuyOrSell = holderDetailInfo.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                    : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                    OpenPrice = holderDetailInfo.OpenPrice,
                    HolderPrice = holderDetailInfo.HoldPrice,
                    HolderQty = holderDetailInfo.HolderQuantity,
                    ReckonPL = Convert.ToDecimal(holderDetailInfo.ReckonPL),
                    Interest = Convert.ToDecimal(holderDetailInfo.Interest),
                    UsedMargin = Convert.ToDecimal(holderDetailInfo.UsedMargin),
                    TradeAmount = holderDetailInfo.TradeAmount,
                    OrderID = holderDetailInfo.OrderID
                };
                result.HolderDetailInfoList.Add(tempHolderDetialInfo);
            }

            foreach (ArrayCloseDetailInfo closeDetialnfo in report[0].CloseDetailInfo)
            {
                var tempCloseDetial = new CloseDetailInfo
                {
                    CloseTime = Convert.ToDateTime(closeDetialnfo.CloseTime).ToString("yyyy-MM-dd HH:mm:ss"),
                    GoodsName = closeDetialnfo.GoodsName,
                    BuyOrSell = closeDetialnfo.BuyOrSell == BuyOrSellType.Buy ?  Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                    :  Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut,
                    OpenPrice = closeDetialnfo.OpenPrice,
                    HolderPrice = closeDetialnfo.HoldPrice,
                    ClosePrice = Convert.ToDecimal(closeDetialnfo.ClosePrice),
                    CloseQty = closeDetialnfo.CloseQty,
                    ClosePL = closeDetialnfo.ClosePL,
                    ActualPL = closeDetialnfo.ActualPL,
                    CloseCharge = closeDetialnfo.CloseCharge,
                    TradeAmount = closeDetialnfo.TradeAmount,
                    OrderID = closeDetialnfo.OrderID,
                    RelationID = closeDetialnfo.RelationID
                };
                result.CloseDetailInfoList.Add(tempCloseDetial);
            }

            foreach (ArrayTaAmountLog taAmountLog in report[0].TaAmountLog)
            {
                var tempTaAmountLog = new TaAmountLogInfo
                {
                    ReckonDate = Convert.ToDateTime(taAmountLog.CreateTime).ToString("yyyy-MM-dd"),
                    CreateTime = Convert.ToDateTime(taAmountLog.CreateTime).ToString("HH:mm:ss"),
                    OperatorType = MoneyOperatorTypeToString(taAmountLog.OperatorType),
                    RelationTicket = taAmountLog.RelationTicket,
                    Amount = Convert.ToDecimal(taAmountLog.Amount),
                    CurrentBalance = Convert.ToDecimal(taAmountLog.CurrentBalance),
                    Remark = taAmountLog.Remark
                };
                result.TaAmountLogList.Add(tempTaAmountLog);
            }
            return result;
        }

        /// <summary>
        /// 转账户概要信息
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public Data.Model.Report.AccountInfo.AccountInfoResponse ToLocalObservableCollections(List<InvestorRptInfo> report)
        {
            // Account summary. report must have at least one element. Each section is filled only
            // when its array is non-null, and the result lists are always non-null.
            Data.Model.Report.AccountInfo.AccountInfoResponse result = new Data.Model.Report.AccountInfo.AccountInfoResponse();
            result.InvestorBaseInfoList = new List<Data.Model.Report.InvestorBaseInfo>();
            result.TaAccountSummaryList = new List<Data.Model.Report.AccountInfo.TaAccountSummary>();
            result.HolderDetailInfoList = new List<HolderDetailInfo>();
            result.CloseDetailInfoList = new List<CloseDetailInfo>();
            result.BidHolderDetailList = new List<Data.Model.Report.AccountInfo.BidHolderDetailInfo>();
            result.BidCloseDetailList = new List<Data.Model.Report.AccountInfo.BidCloseDetailInfo>();
            result.SaleApplyDetailList = new List<Data.Model.Report.AccountInfo.SaleSubscriptDetailInfo>();
            result.TaAccountLogList = new List<Data.Model.Report.AccountInfo.TaAccountLog>();
            if (report[0].InvestorBaseInfo != null)
            {
                Data.Model.Report.InvestorBaseInfo tempinvestorBaseInfo = new Data.Model.Report.InvestorBaseInfo
                {
                    CustomerName = report[0].InvestorBaseInfo.CustomerName,
                    AccountCode = report[0].InvestorBaseInfo.AccountCode,
                    LoginCode = report[0].InvestorBaseInfo.LoginCode,
                    MemberName = report[0].InvestorBaseInfo.MemberName,
                    AreaName = report[0].InvestorBaseInfo.AreaName,
                    StartDate = Convert.ToDateTime(report[0].InvestorBaseInfo.StartDate).ToString("yyyy-MM-dd"),
                    EndDate = Convert.ToDateTime(report[0].InvestorBaseInfo.EndDate).ToString("yyyy-MM-dd"),
                };

                result.InvestorBaseInfoList.Add(tempinvestorBaseInfo);
            }

            if (report[0].TaAccountNew != null)
            {
                var taAccount = new Data.Model.Report.AccountInfo.TaAccountSummary();
                foreach (ArrayTaAccountNew taAccountNew in report[0].TaAccountNew)
                {
                    // Each row's OperateType is matched by its TaAttachOpType name to a
                    // TaAccountSummary property of the same name. Unknown types and names with no
                    // matching property are ignored.
                    string attachTypeName = Enum.GetName(typeof (TaAttachOpType), taAccountNew.OperateType);
                    if (attachTypeName != null)
                    {
                        var info = taAccount.GetType().GetProperty(attachTypeName);
                        if (info != null)
                        {
                            // When several rows map to the same property, the last one wins.
                            info.SetValue(taAccount, Convert.ToDecimal(taAccountNew.Amount), null);
                        }
                    }
                }

                result.TaAccountSummaryList.Add(taAccount);
            }

            if (report[0].HolderDetailInfo != null)
            {
                foreach (ArrayHolderDetailInfo holderDetailInfo in report[0].HolderDetailInfo)
                {
                    var temp = new HolderDetailInfo
                    {
                        OpenTime = holderDetailInfo.OpenTime,
                        GoodsName = holderDetailInfo.GoodsName,
                        BuyOrSell = holderDetailInfo.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                        : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                        OpenPrice = holderDetailInfo.OpenPrice,
                        HolderPrice = holderDetailInfo.HoldPrice,
                        HolderQty = holderDetailInfo.HolderQuantity,
                        ReckonPL = Convert.ToDecimal(holderDetailInfo.ReckonPL),
                        Interest = Convert.ToDecimal(holderDetailInfo.Interest),
                        UsedMargin = Convert.ToDecimal(holderDetailInfo.UsedMargin),
                        TradeAmount = holderDetailInfo.TradeAmount,
                        OrderID = holderDetailInfo.OrderID,
                        ReckonPrice=Convert.ToDecimal(holderDetailInfo.ReckonPrice)
                    };
                    result.HolderDetailInfoList.Add(temp);
                }
                result.HolderDetailInfoList = result.HolderDetailInfoList.OrderByDescending(k => k.OpenTime).ToList();
            }

            if (report[0].CloseDetailInfo != null)
            {
                foreach (ArrayCloseDetailInfo arrayCloseDetailInfo in report[0].CloseDetailInfo)
                {
                    var temp = new CloseDetailInfo
                    {
                        CloseTime = arrayCloseDetailInfo.CloseTime,
                        GoodsName = arrayCloseDetailInfo.GoodsName,
                        BuyOrSell = arrayCloseDetailInfo.BuyOrSell == BuyOrSellType.Buy ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                        : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut,
                        OpenPrice = arrayCloseDetailInfo.OpenPrice,
                        HolderPrice = arrayCloseDetailInfo.HoldPrice,
                        ClosePrice = Convert.ToDecimal(arrayCloseDetailInfo.ClosePrice),
                        CloseQty = arrayCloseDetailInfo.CloseQty,
                        ClosePL = arrayCloseDetailInfo.ClosePL,
                        ActualPL = arrayCloseDetailInfo.ActualPL,
                        CloseCharge = arrayCloseDetailInfo.CloseCharge,
                        TradeAmount = arrayCloseDetailInfo.TradeAmount,
                        OrderID = arrayCloseDetailInfo.OrderID,
                        RelationID = arrayCloseDetailInfo.RelationID
                    };
                    result.CloseDetailInfoList.Add(temp);
                }
                result.CloseDetailInfoList = result.CloseDetailInfoList.OrderByDescending(k => k.CloseTime).ToList();
            }

            if (report[0].BidHolderDetailInfo != null)
            {
                foreach (ArrayBidHolderDetailInfo arrayHolderDetailInfo in report[0].BidHolderDetailInfo)
                {
                    var temp = new Data.Model.Report.AccountInfo.BidHolderDetailInfo()
                                   {
                                       OpenTime = arrayHolderDetailInfo.OpenTime,
                                       GoodsName = arrayHolderDetailInfo.GoodsName,
                                       BuyOrSell = arrayHolderDetailInfo.BuyOrSell == 0 ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                                                       : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                                       OpenPrice = Convert.ToDecimal(arrayHolderDetailInfo.OpenPrice),
                                       HolderPrice = Convert.ToDecimal(arrayHolderDetailInfo.HoldPrice),
                                       HolderQty = Convert.ToDecimal(arrayHolderDetailInfo.HolderQuantity),
                                       SpPrice = Convert.ToDecimal(arrayHolderDetailInfo.SpPrice),
                                       SlPrice = Convert.ToDecimal(arrayHolderDetailInfo.SlPrice),
                                       FloatPL = Convert.ToDecimal(arrayHolderDetailInfo.FloatPL),
                                       ReckonPL = Convert.ToDecimal(arrayHolderDetailInfo.ReckonPL),
                                       TradeCharge = Convert.ToDecimal(arrayHolderDetailInfo.TradeCharge),
                                       PositinMarketValue = Convert.ToDecimal(arrayHolderDetailInfo.PositinMarketValue),
                                       UsedMargin = Convert.ToDecimal(arrayHolderDetailInfo.UsedMargin),
                                       HoldType =
                                           arrayHolderDetailInfo.HoldType == (int)BidHoldType.Day
                                               ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_DateWareHouse
                                               : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_NightWareHouse,
                                       OrderID = arrayHolderDetailInfo.OrderID,
                                       TotalInterest = Convert.ToDecimal(arrayHolderDetailInfo.TotalInterest),
                                       TotalWhExpense = Convert.ToDecimal(arrayHolderDetailInfo.TotalWhExpense)
                                   };
                    result.BidHolderDetailList.Add(temp);
                }
                result.BidHolderDetailList = result.BidHolderDetailList.OrderByDescending(k => k.OpenTime).ToList();
            }

            if (report[0].BidCloseDetailInfo != null)
            {
                foreach (ArrayBidCloseDetailInfo arrayBidCloseDetailInfo in report[0].BidCloseDetailInfo)
                {
                    var temp = new Data.Model.Report.AccountInfo.BidCloseDetailInfo
                    {
                        OpenTime = arrayBidCloseDetailInfo.OpenTime,
                        CloseTime = arrayBidCloseDetailInfo.CloseTime,
                        GoodsName = arrayBidCloseDetailInfo.GoodsName,
                        BuyOrSell = arrayBidCloseDetailInfo.BuyOrSell == 0 ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Buy
                                        : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_SellOut,
                        OpenPrice = Convert.ToDecimal(arrayBidCloseDetailInfo.OpenPrice),
                        HolderPrice = arrayBidCloseDetailInfo.BidPattern == 1 ? "--" : Convert.ToDecimal(arrayBidCloseDetailInfo.HoldPrice).ToString(),
                        ClosePrice = Convert.ToDecimal(arrayBidCloseDetailInfo.ClosePrice),
                        CloseQty = Convert.ToDecimal(arrayBidCloseDetailInfo.CloseQuantity),
                        ClosePL = arrayBidCloseDetailInfo.BidPattern == 1 ? "--" : Convert.ToDecimal(arrayBidCloseDetailInfo.ClosePL).ToString(),
                        ActualPL = Convert.ToDecimal(arrayBidCloseDetailInfo.ActualPL),
                        TradeCharge = Convert.ToDecimal(arrayBidCloseDetailInfo.TradeCharge),
                        TradeAmount = Convert.ToDecimal(arrayBidCloseDetailInfo.TradeAmount),
                        OrderType = EntrustOrderTypeToString(arrayBidCloseDetailInfo.OrderType),
                        OrderID = arrayBidCloseDetailInfo.OrderID,
                        OperatorCode = arrayBidCloseDetailInfo.OperatorCode,
                        TotalInterest = Convert.ToDecimal(arrayBidCloseDetailInfo.TotalInterest),
                        TotalWhExpense = Convert.ToDecimal(arrayBidCloseDetailInfo.TotalWhExpense)
                    };
                    result.BidCloseDetailList.Add(temp);
                }
                // Sorted newest close first, with ties ordered by newest open.
                result.BidCloseDetailList = result.BidCloseDetailList.OrderByDescending(k => k.CloseTime).ThenByDescending(k=>k.OpenTime).ToList();
            }

            if (report[0].SaleSubscriptDetailInfo != null)
            {
                foreach (ArraySaleSubscriptDetailInfo saleSubscriptDetailInfo in report[0].SaleSubscriptDetailInfo)
                {
                    var temp = new Data.Model.Report.AccountInfo.SaleSubscriptDetailInfo
                    {
                        SubscriptDate = saleSubscriptDetailInfo.SubscriptDate,
                        GoodsName = saleSubscriptDetailInfo.GoodsName,
                        AgreeUnit = saleSubscriptDetailInfo.AgreeUnit + AgreeUnitTypeToString(int.Parse(saleSubscriptDetailInfo.AgreeName)),
                        Qty = Convert.ToDecimal(saleSubscriptDetailInfo.Qty),
                        SubscriptPrice = Convert.ToDecimal(saleSubscriptDetailInfo.SubscriptPrice),
                        SubscriptMoney = Convert.ToDecimal(saleSubscriptDetailInfo.SubscriptMoney),
                        SubscriptCharge = Convert.ToDecimal(saleSubscriptDetailInfo.SubscriptCharge),
                        OrderId = saleSubscriptDetailInfo.OrderID,
                        DistributionNums = saleSubscriptDetailInfo.DistributionNums,
                        WinNums = saleSubscriptDetailInfo.WinNums,
                        WinCharge = Convert.ToDecimal(saleSubscriptDetailInfo.WinCharge),
                        DistributionsNo = saleSubscriptDetailInfo.DistributionsNo,
                        WintailNo = saleSubscriptDetailInfo.WinTailNo,
                        FreezedSubscriptMoney = Convert.ToDecimal(saleSubscriptDetailInfo.FreezedSubscriptMoney),
                        FreezedSubscriptcharge = Convert.ToDecimal(saleSubscriptDetailInfo.FreezedSubscriptcharge),
                        WinMoney = Convert.ToDecimal(saleSubscriptDetailInfo.WinMoney),
                    };
                    result.SaleApplyDetailList.Add(temp);
                }
                result.SaleApplyDetailList = result.SaleApplyDetailList.OrderByDescending(k => k.SubscriptDate).ToList();
            }

            if (report[0].TaAmountLog != null)
            {
                 foreach (ArrayTaAmountLog info in report[0].TaAmountLog)
                {
                    DateTime creatDate = DateTime.MinValue;
                    var taAccountLog = new Data.Model.Report.AccountInfo.TaAccountLog();
                    // Convert.ToDateTime throws on an unparsable CreateTime, so the TryParse below
                    // only runs for values that already parsed.
                    taAccountLog.CreateDate = Convert.ToDateTime(info.CreateTime).ToString("yyyy-MM-dd");
                    taAccountLog.CreateTime = Convert.ToDateTime(info.CreateTime).ToString("HH:mm:ss");
                    if (DateTime.TryParse(info.CreateTime, out creatDate))
                    {
                        taAccountLog.CreateDateTime = creatDate;
                    }
                    else
                    {
                        taAccountLog.CreateDateTime = creatDate;
                    }

                    taAccountLog.OperatorType = MoneyOperatorTypeToString(info.OperatorType);
                    taAccountLog.RelationTicket = info.RelationTicket;
                    taAccountLog.Amount = Convert.ToDecimal(info.Amount);
                    taAccountLog.CurrentBalance = Convert.ToDecimal(info.CurrentBalance);
                    taAccountLog.Remark = info.Remark;
                    taAccountLog.AmountTicket = info.AmountTicket;
                    result.TaAccountLogList.Add(taAccountLog);
                }
                // Sorted by the parsed creation time, newest first.
                result.TaAccountLogList = result.TaAccountLogList.OrderByDescending(k => k.CreateDateTime).ToList();
            }

            return result;
        }

        #endregion

        /// <summary>
        /// 转成金交易对账单
        /// </summary>
        /// <param name="report"></param>
        /// <param name="reportType">报表类型 1：理财产品 2：理财合约</param>
        /// <returns></returns>
        public object ToLocalObservableCollection(List<FinancingRpt> report, string reportType)
        {
            // Only "1" selects the product report. Any other value, including null, yields the
            // contract report, so callers must cast the returned object accordingly.
            if (reportType == "1")
            {
                List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingProjectSummary> collection = new List<Data.Model.Report.FinanctingAndInvestmentReport.FinanctingProjectSummary>();
                if (report == null)
                {
                    return collection;
                }
                foreach (FinancingRpt financingRpt in report)
                {
                    var projectSummary = new Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingProjectSummary
                                             {
                                                 GoodsName = financingRpt.GoodsName,
                                                 Duration = financingRpt.Duration,
                                                 GoodsId = financingRpt.GoodsID,
                                                 AnnualRate = (financingRpt.AnnualRate*100).ToString("f4") + "%",
                                                 Price = Convert.ToDecimal(financingRpt.Price.ToString("f2")),
                                                 TotalQTY = financingRpt.TotalQTY,
                                                 SellStartDate = financingRpt.SellStartDate,
                                                 SellEndDate = financingRpt.SellEndDate,
                                                 InterestStartDate =
                                                     financingRpt.InterestStartDate == ""
                                                         ? ""
                                                         : Convert.ToDateTime(financingRpt.InterestStartDate).ToString("yyyy-MM-dd"),
                                                 InterestEndDate =
                                                     financingRpt.InterestEndDate == ""
                                                         ? ""
                                                         : Convert.ToDateTime(financingRpt.InterestEndDate).ToString("yyyy-MM-dd"),
                                                 FinancingTotalPrice = Convert.ToDecimal(financingRpt.FinancingTotalPrice.ToString("f2")),
                                                 FinancingRealPrice = Convert.ToDecimal(financingRpt.FinancingRealPrice.ToString("f2")),
                                                 PayTotalPL = Convert.ToDecimal(financingRpt.PayTotalPL.ToString("f2")),
                                                 SellCharge = Convert.ToDecimal(financingRpt.SellCharge.ToString("f2")),
                                                 GoodsStatus = FinancingProjectStatusTypeToString(financingRpt.GoodsStatus),
                                                 BoughtQRY = financingRpt.BoughtQTY,
                                                 TotalPL = (financingRpt.TotalPL*100).ToString("f4") + "%"
                                             };
                    collection.Add(projectSummary);
                }
                return collection;
            }
            else
            {
                List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingContractSummary> collection = new List<Data.Model.Report.FinanctingAndInvestmentReport.FinanctingContractSummary>();
                if (report == null)
                {
                    return collection;
                }
                foreach (FinancingRpt financingRpt in report)
                {
                    var contractSummary = new Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingContractSummary()
                                              {
                                                  FinancingFContractID = financingRpt.FinancingFContractID,
                                                  StartDate = financingRpt.StartDate,
                                                  InterestStartDate = financingRpt.InterestStartDate== ""
                                                         ? ""
                                                         : Convert.ToDateTime(financingRpt.InterestStartDate).ToString("yyyy-MM-dd"),
                                                  InterestEndDate =
                                                      financingRpt.InterestEndDate == ""
                                                          ? ""
                                                          : Convert.ToDateTime(financingRpt.InterestEndDate).ToString("yyyy-MM-dd"),
                                                  Qty = financingRpt.Qty,
                                                  BuyTotalPrice =
                                                      Convert.ToDecimal(financingRpt.BuyTotalPrice.ToString("f2")),
                                                  TotalPL =
                                                      Convert.ToDecimal(financingRpt.TotalPL.ToString("f2")),
                                                  ContractBuyCharge =
                                                      Convert.ToDecimal(
                                                          financingRpt.ContractBuyCharge.ToString("f2")),
                                                  ContStatus =
                                                      FinanctingContractStatusTypeToString(financingRpt.ContStatus),
                                                  TransferFinishQty = financingRpt.TransferFinishQty,
                                                  HoldQty = financingRpt.HoldQty,
                                                  ContractTotalCharge =
                                                      Convert.ToDecimal(financingRpt.ContractTotalCharge.ToString("f2")),
                                                  ContSource = financingRpt.ContSource
                                              };
                    collection.Add(contractSummary);
                }
                return collection;
            }
        }

        #region 金交易资金流水

        /// <summary>
        /// 转金交易资金流水
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog> ToLocalObservableCollection(List<FinancingMoneyFlowRpt> report)
        {
            List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog> collection = new List<Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog>();

            if (report == null)
            {
                return collection;
            }

            foreach (FinancingMoneyFlowRpt log in report)
            {
                var t = new Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog()
                {
                    BusinessNO = log.BusinessNO,
                    BusinessType = FinanctingBusinessTypeToString(log.BusinessType),
                    GoodNameContractID = log.GoodNameContractID,
                    PayDirection = log.PayMoney > 0 ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_Received : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_Paid,
                    PayType = PaymentTypeToString(log.PayType),
                    PayMoney = Convert.ToDecimal(log.PayMoney.ToString("f2")),
                    PayDate = log.PayDate,
                    PayTypeInt = log.PayType,
                    Remark = log.Remark
                };
                collection.Add(t);
            }
            // Same-day product buy and withdraw rows for one product are merged before the list is
            // returned.
            collection = DeleteDataForList(collection);
            return collection;
        }

        /// <summary>
        /// 删除同类支付类型表中同天数据
        /// </summary>
        /// <param name="list"></param>
        private List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog> DeleteDataForList(List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog> list)
        {
            var deleteDic = new HashSet<int>();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                // A row already merged into an earlier one is not used as a merge base.
                if (deleteDic.Contains(i))
                {
                    continue;
                }
                //产品购买/合同卖出
                if (item.PayTypeInt == (int)PaymentType.ProductBuy || item.PayTypeInt == (int)PaymentType.ProductWd)
                {
                    var mny = list[i].PayMoney;
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        var item2 = list[j];
                        if (item2.PayTypeInt == (int)PaymentType.ProductBuy || item2.PayTypeInt == (int)PaymentType.ProductWd)
                        {
                            if (item.GoodNameContractID == item2.GoodNameContractID)
                            {
                                // PayDate must convert to a date, or Convert.ToDateTime throws.
                                DateTime date = Convert.ToDateTime(item.PayDate);
                                if (date.Date == Convert.ToDateTime(item2.PayDate).Date)
                                {
                                    deleteDic.Add(j);
                                    mny += item2.PayMoney;
                                }
                            }
                        }
                    }
                    // The summed amount is written into the kept row, which is the same object as
                    // in the input list. The PayDirection label keeps the value from the first
                    // row.
                    item.PayMoney = mny;
                }
                else
                {
                    continue;
                }
            }

            // ProductWd rows are relabelled as ProductBuy only when at least one merge happened.
            // Without any merge the list is returned unchanged.
            if (deleteDic.Count > 0)
            {
                //有重复支付类型数据 先合并 再删除
                List<Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog> list2 = new List<Data.Model.Report.FinanctingAndInvestmentReport.FinanctingAmountLog>();
                for (int i = 0; i < list.Count; i++)
                {
                    if (!deleteDic.Contains(i))
                    {
                        if (list[i].PayTypeInt == (int)PaymentType.ProductWd)
                        {
                            list[i].PayTypeInt = (int)PaymentType.ProductBuy;
                            list[i].PayType = PaymentTypeToString((int)PaymentType.ProductBuy);
                        }
                        list2.Add(list[i]);
                    }
                }
                return list2;
            }
            else
            {
                return list;
            }
        }

        /// <summary>
        /// 金交易业务类型转换
        /// </summary>
        /// <param name="businessType"></param>
        /// <returns></returns>
        private string FinanctingBusinessTypeToString(int businessType)
        {
            // Unknown business types give an empty string.
            string result = string.Empty;

            switch ((FinanctingBusinessType)businessType)
            {
                case FinanctingBusinessType.FinanceBusinessTypeGoods:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_GoodsTreasureProduct;
                    break;
                case FinanctingBusinessType.FinanceBusinessTypeContract:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_GoodsTreasureContract;
                    break;
                case FinanctingBusinessType.FinanceBusinessTypeTransferContract:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_TransferContract;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 金交易支付类型转换
        /// </summary>
        /// <param name="paymentType"></param>
        /// <returns></returns>
        private string PaymentTypeToString(int paymentType)
        {
            string result = string.Empty;

            PaymentType type = (PaymentType)paymentType;
            result = type.Discription();
            return result;
        }

        /// <summary>
        /// 金交易理财产品状态转换
        /// </summary>
        /// <param name="projectStatus"></param>
        /// <returns></returns>
        private string FinancingProjectStatusTypeToString(int projectStatus)
        {
            // Unknown product statuses give an empty string.
            string result = string.Empty;

            switch ((FinancingProjectStatus)projectStatus)
            {
                case FinancingProjectStatus.FinanceGoodsSellStatusAuditOk:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusAuditOk;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusSubscribing:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribing;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusSubscribed:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusSubscribed;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusRepaying:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepaying;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusPause:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusPause;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusEnd:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusEnd;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusRepayingExch:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusRepayingExch;
                    break;
                case FinancingProjectStatus.FinanceGoodsSellStatusEndBroken:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceGoodsSellStatusEndBroken;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 金交易理财合约状态类型转换
        /// </summary>
        /// <param name="contractStatus"></param>
        /// <returns></returns>
        private string FinanctingContractStatusTypeToString(int contractStatus)
        {
            // Unknown contract statuses give an empty string.
            string result = string.Empty;

            switch ((FinanctingContractStatus)contractStatus)
            {
                case FinanctingContractStatus.FinanceContractStatusNormal:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusNormal;
                    break;
                case FinanctingContractStatus.FinanceContractStatusPause:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusPause;
                    break;
                case FinanctingContractStatus.FinanceContractStatusBroken:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusBroken;
                    break;
                case FinanctingContractStatus.FinanceContractStatusEnd:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusEnd;
                    break;
                case FinanctingContractStatus.FinanceContractStatusGetBack:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusGetBack;
                    break;
                case FinanctingContractStatus.FinanceContractStatusTransfered:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusTransfered;
                    break;
                case FinanctingContractStatus.FinanceContractStatusNormalExch:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.OrderResponseAdapter_Cs_FinanceContractStatusNormalExch;
                    break;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 转换单位类型
        /// </summary>
        /// <param name="agreeUnitType"></param>
        /// <returns></returns>
        private string AgreeUnitTypeToString(int agreeUnitType)
        {
            AgreeUnitType type = (AgreeUnitType)agreeUnitType;

            return type.Discription();
        }

        private string holderDetailOrderStatus(int orderStatus)
        {
            string result = string.Empty;
            OrderStatus status = (OrderStatus)orderStatus;

            result = status.Discription();

            return result;
        }

        private string MoneyOperatorTypeToString(int operatorType)
        {
            string result = string.Empty;

            MoneyOperatorType type = (MoneyOperatorType)operatorType;

            result = type.Discription();

            return result;
        }

        private string EntrustOrderTypeToString(int entrustOrderType)
        {
            EntrustOrderType type = (EntrustOrderType)entrustOrderType;
            return type.Discription();
        }

        /// <summary>
        /// Returns the open/close label and sets OpenClose to 0 for open, 1 for close, and -1 with
        /// an empty string for any other type.
        /// </summary>
        private string OrderTypeEnumToString(OrderTypeEnum orderTypeEnum, out int OpenClose)
        {
            OpenClose = -1;
            string result = string.Empty;
            switch (orderTypeEnum)
            {
                case OrderTypeEnum.SL_UnitOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;

                case OrderTypeEnum.SL_UnitClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;

                case OrderTypeEnum.SL_MarketOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;

                case OrderTypeEnum.SL_MarketClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;

                case OrderTypeEnum.MarketMarketOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;

                case OrderTypeEnum.MarketMarketClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.MarketLimitOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.MarketLimitClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.WorOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.WorClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.StopLossOpenClose:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.StopLossCloseClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.MarketLimitMixOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.MarketLimitMixClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.BasisUnitOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.BasisUnitClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                case OrderTypeEnum.BasisMarketOpen:
                    OpenClose = 0;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Open;
                    break;
                case OrderTypeEnum.BasisMarketClose:
                    OpenClose = 1;
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.DataAdapter_Close;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Only the listed cancel types get a remark. All others give an empty string.
        /// </summary>
        private string RemarkToString(OrderTypeEnum orderTypeEnum)
        {
            string result = string.Empty;

            switch (orderTypeEnum)
            {
                case OrderTypeEnum.MarketMarketCancel:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BidCancel;
                    break;
                case OrderTypeEnum.MarketLimitMixCancel:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_MarketLimitMixCancel;
                    break;
                case OrderTypeEnum.MarketMarketMixCancel:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_MarketMarketCancel;
                    break;
                case OrderTypeEnum.MarketLimitCancel:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_MarketLimitCancel;
                    break;
                case OrderTypeEnum.DeliveryMMCancel:
                    result = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_DeliveryMM;
                    break;
            }
            return result;
        }


        #region 预警页面处理

        /// <summary>
        ///  转预警对象
        /// </summary>
        /// <param name="warning"></param>
        /// <returns></returns>
        public ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Warning> ToLocalObservableCollection(List<Warning> warning)
        {
            // Unlike the other overloads, a null list makes the foreach throw.
            ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Warning> collection = new ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Warning>();

            foreach (Warning warn in warning)
            {
                Zalrilia.ClientTerminal.Data.Model.Warning temp = new Zalrilia.ClientTerminal.Data.Model.Warning
                                                                      {
                                                                          Direction = (Data.Enums.Direction)warn.BuyOrSell,
                                                                          EndTime = warn.EndTime,
                                                                          GoodsCode = warn.GoodsCode,
                                                                          Id = warn.Id,
                                                                          IsHoldingGoods = warn.IsHoldingGoods,
                                                                          IsValid = warn.IsValid,
                                                                          SpaceTimes = warn.SpaceTimes,
                                                                          StartTime = warn.StartTime,
                                                                          TouchNumber = warn.TouchNumber,
                                                                          TouchTime = warn.TouchTime,
                                                                          TouchValue = warn.TouchValue,
                                                                          TradeAccount = warn.TradeCode,
                                                                          WarningItem = warn.WarningItem,
                                                                          WarningMode = (Data.Enums.WarningModeType)warn.WarningMode,
                                                                          WarningSign = (Data.Enums.WarningSign)warn.WarningSign,
                                                                          WarningType = (Data.Enums.WarningType)warn.WarningType,
                                                                          WarningValue = warn.WarningValue,
                                                                          RepeatNumber = warn.RepeatNumber,
                                                                          Sound = warn.VoicePath
                                                                      };
                collection.Add(temp);
            }

            return collection;
        }

        #endregion

        #region 公告服务 转对象

        /// <summary>
        /// 转成公告对象
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Announcement> ToLocalObservableCollection(List<ClientBM> report)
        {
            ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Announcement> collection = new ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Announcement>();

            if (report == null)
            {
                return collection;
            }

            foreach (ClientBM clientBm in report)
            {
                var t = new Zalrilia.ClientTerminal.Data.Model.Announcement
                {
                    MsgID = clientBm.MsgID,
                    MsgType = (Data.Enums.MsgTypeEnum)clientBm.MsgType,
                    PublishDate = clientBm.PublishDate,
                    Title = clientBm.Title,
                    Content = clientBm.Content,
                    PubAccountCode = clientBm.PubAccountCode,
                    ValidDate = clientBm.ValidDate,
                    RecvAccountType = (ClientAccountType)clientBm.RecvAccountType,
                    PubExchName = clientBm.PubExchName,
                    PubAccountType = (ClientAccountType)clientBm.PubAccountType,
                    ReadStatus = clientBm.ReadStatus,
                    RiskLevel = clientBm.RiskLevel
                };
                collection.Add(t);
            }

            return collection;
        }

        #endregion

        #region  出入金查询

        /// <summary>
        /// 转实体
        /// </summary>
        /// <param name="bankInOuts"></param>
        /// <returns></returns>
        public List<Zalrilia.ClientTerminal.Data.Model.Bank.AmountQuery> ToLocalObservableCollection(List<BankInOut> bankInOuts)
        {
            // Withdrawal/deposit overload. The label test is against OutMoney. ApplicationDate
            // must parse or DateTime.Parse throws.
            List<Zalrilia.ClientTerminal.Data.Model.Bank.AmountQuery> lst = new List<Data.Model.Bank.AmountQuery>();

            if (bankInOuts == null)
                return lst;
            foreach (BankInOut temp in bankInOuts)
            {
                Zalrilia.ClientTerminal.Data.Model.Bank.AmountQuery item = new Data.Model.Bank.AmountQuery
                {
                    ApplicationDate = DateTime.Parse(temp.ApplicationDate),
                    Amount = temp.Amount,
                    ExchTicket = temp.ExchTicket,
                    OutInType = temp.OutInType == ((int)Dranovan.BusinessManager.DataContract.Enum.OutInMoneyTypeEnum.Withdraw) ? Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Diposit : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_Withdraw,
                    Remark = temp.Remark,
                    Status = temp.Status,
                    CusBankName = temp.CusBankName
                };
                lst.Add(item);
            }
            return lst;
        }


        #endregion

        #region 搬运操作

        /// <summary>
        /// 转成已搬运数据
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<Data.Model.Delivery.DeliveryDetail> ToLocalObservableCollection(List<Dranovan.BusinessManager.DataContract.Entity.DeliveryDetail> deliveryDetails)
        {
            ObservableCollection<Data.Model.Delivery.DeliveryDetail> collection = new ObservableCollection<Data.Model.Delivery.DeliveryDetail>();

            if (deliveryDetails == null || !deliveryDetails.Any())
            {
                return collection;
            }

            foreach (Dranovan.BusinessManager.DataContract.Entity.DeliveryDetail deliveryDetail in deliveryDetails)
            {
                var t = new Data.Model.Delivery.DeliveryDetail
                {
                    DeliveryID = deliveryDetail.DeliveryID,
                    GoodsCode = deliveryDetail.GoodsCode,
                    BuyOrSell = deliveryDetail.BuyOrSell == BuyOrSellType.Buy ?
                             Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                              : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                    DeliveryQty = deliveryDetail.DeliveryQty,
                    DeliveryPrice = deliveryDetail.DeliveryPrice,
                    DeliveryAmount = deliveryDetail.DeliveryAmount,
                    DeliveryCharge = deliveryDetail.DeliveryCharge,
                    DeliveryTime = deliveryDetail.DeliveryTime,
                    HoldIDs = deliveryDetail.HoldIDs,
                    AuditStatus = (Data.Enums.QY_DeliveryStatus)deliveryDetail.AuditStatus,
                    DeliveryFreezon=deliveryDetail.DeliveryFreezeAmount
                };
                collection.Add(t);
            }

            // Delivered records are shown newest first.
            return ToObservableCollection(collection.OrderByDescending(z => z.DeliveryTime));
        }
        /// <summary>
        /// 转成已申请数据
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<Data.Model.Delivery.DeliveryDetail> ToLocalObservableCollection(List<DeliveryApply> deliveryDetails)
        {
            ObservableCollection<Data.Model.Delivery.DeliveryDetail> collection = new ObservableCollection<Data.Model.Delivery.DeliveryDetail>();

            if (deliveryDetails == null)
            {
                return collection;
            }

            foreach (DeliveryApply deliveryDetail in deliveryDetails)
            {
                var t = new Data.Model.Delivery.DeliveryDetail
                {
                    DeliveryID = deliveryDetail.DeliveryID,
                    GoodsCode = deliveryDetail.GoodsCode,
                    BuyOrSell = deliveryDetail.BuyOrSell == BuyOrSellType.Buy ?
                             Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BuyIn
                              : Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.Domain_BorrowSell,
                    DeliveryQty = deliveryDetail.DeliveryQty,
                    DeliveryPrice = deliveryDetail.DeliveryPrice,
                    DeliveryAmount = deliveryDetail.DeliveryAmount,
                    DeliveryCharge = deliveryDetail.DeliveryCharge,
                    ApplyTime = deliveryDetail.ApplyTime,
                    AuditTime = deliveryDetail.AuditTime,
                    AuditStatus = (Data.Enums.QY_DeliveryStatus)deliveryDetail.AuditStatus,
                    SendDate = deliveryDetail.SendDate,
                    TransferID = deliveryDetail.TransferID,
                    Name = deliveryDetail.Name,
                    Contact = deliveryDetail.MobileTel,
                    Address = deliveryDetail.Address
                    
                };
                collection.Add(t);
            }

            // Applied deliveries keep the server's order.
            return collection;
        }

        /// <summary>
        /// 转成地址数据
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ObservableCollection<DeliveryAddress> ToLocalObservableCollection(List<DeliveryAddr> deliveryAddrs)
        {
            ObservableCollection<DeliveryAddress> collection = new ObservableCollection<DeliveryAddress>();

            if (deliveryAddrs == null)
            {
                return collection;
            }

            foreach (DeliveryAddr deliveryAddr in deliveryAddrs)
            {
                var t = new DeliveryAddress
                    {
                        AddrType = (int)deliveryAddr.AddrType,
                        ReceiptAddress = deliveryAddr.Address,
                        ReceiptPerson = deliveryAddr.Name,
                        MobileNumber = deliveryAddr.MobileTel,
                        ZipCode = deliveryAddr.PostCode,
                        FixedPhone = deliveryAddr.TelePhone
                    };

                collection.Add(t);
            }

            return collection;
        }

        #endregion
        /// <summary>
        /// 取转实体对象
        /// </summary>
        /// <param name="arrays"></param>
        /// <returns></returns>
        public Data.Model.Account.ArrayOutMoneyThreshold[] ToConvertArrayOutMoneyThreshold(Dranovan.BusinessManager.DataContract.Entity.ArrayOutMoneyThreshold[] arrays)
        {
            // arrays must be non-null, or Count() throws. The result has the same length and order
            // as the input.
            var result = new Data.Model.Account.ArrayOutMoneyThreshold[arrays.Count()];
            for (int i = 0; i < arrays.Count(); i++)
            {
                Data.Model.Account.ArrayOutMoneyThreshold temp = new Data.Model.Account.ArrayOutMoneyThreshold();
                temp.EndNetWorth = arrays[i].EndNetWorth;
                temp.StartNetWorth = arrays[i].StartNetWorth;
                temp.ThresholdRatio = arrays[i].ThresholdRatio;
                result[i] = temp;
            }
            return result;
        }
        /// <summary>
        /// 转实体对象
        /// </summary>
        /// <param name="arrays"></param>
        /// <returns></returns>
        public Data.Model.Account.ArrayRiskThreshold[] ToConvertArrayRiskThreshold(Dranovan.BusinessManager.DataContract.Entity.ArrayRiskThreshold[] arrays)
        {
            // arrays must be non-null, or Count() throws. The result has the same length and order
            // as the input.
            var result = new Data.Model.Account.ArrayRiskThreshold[arrays.Count()];
            for (int i = 0; i < arrays.Count(); i++)
            {
                Data.Model.Account.ArrayRiskThreshold temp = new Data.Model.Account.ArrayRiskThreshold();
                temp.RiskThresholdRatio = arrays[i].RiskThresholdRatio;
                temp.RiskThresholdType = arrays[i].RiskThresholdType;
                result[i] = temp;
            }
            return result;
        }
        /// <summary>
        /// 转会员数据
        /// </summary>
        /// <param name="members"></param>
        /// <returns></returns>
        public List<Data.Model.Account.Member> ToLocalObservableCollection(List<Dranovan.BusinessManager.DataContract.Entity.Member> members)
        {
            List<Data.Model.Account.Member> result = new List<Data.Model.Account.Member>();
            if (members == null || !members.Any())
            {
                return result;
            }
            foreach (Dranovan.BusinessManager.DataContract.Entity.Member member in members)
            {
                var temp = new Data.Model.Account.Member
                {
                    Address = member.Address,
                    BusinessLicense = member.BusinessLicense,
                    BusinessNature = member.BusinessNature,
                    BusinessRange = member.BusinessRange,
                    ChargeDividId = member.ChargeDividId,
                    ChargeDividName = member.ChargeDividName,
                    ComMemOrderRight = member.ComMemOrderRight,
                    ContactName = member.ContactName,
                    Email = member.Email,
                    ExchId = member.ExchId,
                    Fax = member.Fax,
                    HighestAreaCode = member.HighestAreaCode,
                    LegalName = member.LegalName,
                    LegalPhone = member.LegalPhone,
                    MarketRight = member.MarketRight,
                    MaxSubLevels = member.MaxSubLevels,
                    MemberAreaCode = member.MemberAreaCode,
                    MemberCode = member.MemberCode,
                    MemberID = member.MemberID,
                    MemberName = member.MemberName,
                    MemberPWD = member.MemberPWD,
                    MemberType = member.MemberType,
                    MinMargin = member.MinMargin,
                    OrganizationCode = member.OrganizationCode,
                    OutMoneyThreshold = ToConvertArrayOutMoneyThreshold(member.OutMoneyThreshold),
                    Phone = member.Phone,
                    RelateSpecMem = member.RelateSpecMem,
                    RelateSpecMemFlag = member.RelateSpecMemFlag,
                    RiskThreshold = member.RiskThreshold,
                    SignedComMem = member.SignedComMem,
                    TaxRegisterNO = member.TaxRegisterNO,
                    RiskThresholdInfo = ToConvertArrayRiskThreshold(member.RiskThresholdInfo)
                };
                result.Add(temp);
            }
            return result;

        }

        /// <summary>
        /// Copies the sequence into a new collection. It returns null, not an empty collection,
        /// when the source is null or has no items, so callers that filter every row away receive
        /// null.
        /// </summary>
        private ObservableCollection<T> ToObservableCollection<T>(IEnumerable<T> source)
        {
            List<T> entities = source == null ? null : source.ToList();
            if (entities == null || !entities.Any())
            {
                return null;
            }

            ObservableCollection<T> collection = new ObservableCollection<T>();

            foreach (T t in entities)
            {
                collection.Add(t);
            }

            return collection;
        }
    }
}
