using System;
using System.Linq;
using System.Runtime.Serialization;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Trade.ViewModels;
using Zalrilia.ClientTerminal.UI2014.ViewModels;

namespace Zalrilia.Tests {
    // The account panel's jobs (012), each through the business call its screen ends in, logged in to the member
    // business stand-in (MemberSession).
    public class AccountTests {
        [Fact]
        public void CancelledLimitOrderLeavesTheOrderList() {
            var t = Client<Screens>();
            Ok(t.Open("CU0001", Direction.Buy, OrderType.CommonLimit, 50000m));
            long order = t.LimitOrders("CU0001").Last();
            Ok(t.Cancel(order));
            Assert.DoesNotContain(order, t.LimitOrders("CU0001"));
        }

        [Fact]
        public void FundsLogShowsTheChargeOfADeal() {
            var t = Client<Screens>();
            int before = t.FundsLog().Count(z => z < 0);
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            Assert.Equal(before + 1, t.FundsLog().Count(z => z < 0));
        }

        [Fact]
        public void DealHistoryUpToYesterdayLeavesOutToday() {
            var t = Client<Screens>();
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            int[] deals = t.DealHistory();
            Assert.Equal(new[] { 0, deals[2] }, new[] { deals[0], deals[1] });
        }

        [Fact]
        public void AnnouncementQueryKeepsToItsDatesAndTitle() {
            Assert.Equal(new[] { 1, 0, 0 }, Client<Screens>().QueryBulletins("Trading", "No such title"));
        }

        [Fact]
        public void ReadAnnouncementComesBackRead() {
            Assert.Equal((int)Announcement.AnnouncementState.Read, Client<Screens>().ReadFirstBulletin());
        }

        [Fact]
        public void DeliveryQueryListsADeclaredApplyUnderItsStatusOnly() {
            var t = Client<Screens>();
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            t.Declare("AG0001", t.Holdings("AG0001", Direction.Buy).Max());
            Assert.Equal("All,Noaudit|All", t.QueryDeliveryByEveryStatus()); // today's statuses | the history's (last 7 days)
        }

        [Fact]
        public void DocumentFeeSettingIsSaved() {
            Assert.Equal("true", Client<Screens>().SaveDocumentFee());
        }
    }

    /// <summary>
    /// The business calls the account, order and delivery screens end in, made in the logged-in terminal's domain.
    /// </summary>
    public class Screens : MarshalByRefObject {
        static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }
        static IOrderService Orders { get { return SimpleIoc.Default.GetInstance<IOrderService>(); } }
        static IDeliveryService Delivery { get { return SimpleIoc.Default.GetInstance<IDeliveryService>(); } }

        /// <summary>
        /// CloseOrderViewModel.PostOrder, with a holding named or from the summary, and the stop-loss/profit prices of its stop
        /// order (and the order that opens a holding for it).
        /// </summary>
        public int Open(string goods, Direction side, OrderType type, decimal price, long relation = 0, decimal lots = 1, decimal stopLoss = 0, decimal stopProfit = 0) {
            return Orders.EntrustOrder(new EntrustOrder {
                TradeCode = Account.TradeCode, GoodsCode = goods, AccountType = Account.AccountType, OrderType = type, BuyOrSell = side, EntrustQuantity = lots,
                EntrustPrice = price, CurtQuotePrice = price, OrderMode = OrderMode.InValid, TradeCloseMode = TradeCloseMode.IsVailed, RelationTicket = relation,
                SLPrice = stopLoss, SPPrice = stopProfit
            }, Account.LoginCode);
        }

        /// <summary>
        /// OpenOrderViewModel opened on the goods, its lot rules read (QueryRules, which its CurrentGoods runs on a worker whose
        /// end needs WPF), then its PostOrder: whether it shows the book (bid goods), its order type, lot, minimum and maximum
        /// lots, and the return code.
        /// </summary>
        public string OpenWindow(string goods) {
            var window = OpenWindowWithRules(goods);
            int code = (int)Call(window, "PostOrder", new object[1]);
            return string.Join(":", window.IsBidMarket, window.CurrentOrderType, window.Lot, window.MinLot, window.MaxLot, code);
        }

        /// <summary>OpenOrderViewModel opened on the goods, its lot rules read (QueryRules, which its CurrentGoods runs on a worker whose end needs WPF).</summary>
        static OpenOrderViewModel OpenWindowWithRules(string goods) {
            var window = new OpenOrderViewModel(CacheManager.GetQuoteGoods(goods));
            Call(window, "QueryRules", window.CurrentGoods);
            return window;
        }

        /// <summary>OpenOrderViewModel on the goods with the order type and price chosen, its PostOrder: the service order type
        /// of the newest order, dealt (the deals) or waiting (the limit orders).</summary>
        public string OpenWindowSends(string goods, OrderType type, decimal price) {
            var window = OpenWindowWithRules(goods);
            window.CurrentOrderType = type;
            window.ExecutePrice = price;
            Ok((int)Call(window, "PostOrder", new object[1]));
            var sent = Orders.GetHolderLogsByTradeAccount(Account).Select(z => new { Id = z.RelateOrderID, Type = z.EntrustOrderType })
                .Concat(Orders.GetLimitOrdersByTradeAccount(Account).Select(z => new { Id = z.OrderNumber, Type = z.EntrustOrderType })).OrderBy(z => z.Id).Last();
            return ((Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum)(int)sent.Type).ToString();
        }

        /// <summary>OpenOrderViewModel on the goods, a live quote at the price (UpdateData): its margin per lot (CalculationMargin),
        /// then its PostOrder: the new holding's margin per lot.</summary>
        public decimal[] OpenWindowMargin(string goods, decimal price) {
            var window = OpenWindowWithRules(goods);
            window.CurrentGoods.BidPrice = window.CurrentGoods.AskPrice = price;
            Call(window, "UpdateData", new System.Collections.Generic.List<QuoteGoods> { window.CurrentGoods });
            decimal shown = (decimal)Call(window, "CalculationMargin", window.CurrentGoods);
            Ok((int)Call(window, "PostOrder", new object[1]));
            var hold = Orders.GetHoldingDetialByTradeAccount(Account).Where(z => z.GoodsCode == goods).OrderBy(z => z.OrderNumber).Last();
            return new[] { shown, Math.Round(hold.UsedMargin / hold.Lot, 2) };
        }

        /// <summary>
        /// HomeViewModel's quick buy of the goods chosen in the quote list: its lot rules (QueryRules, the lot set to their
        /// minimum, as on QuoteSelectedChanged), then its PostOrder: the lot and order mode sent and the return code.
        /// </summary>
        public string QuickBuy(string goods) {
            var home = (HomeViewModel)FormatterServices.GetUninitializedObject(typeof(HomeViewModel));
            home.QuoteListCurrentGoods = CacheManager.GetQuoteGoods(goods);
            Call(home, "QueryRules", home.QuoteListCurrentGoods);
            home.Lot = home.MinLot;
            var args = new object[] { null, Direction.Buy };
            int code = (int)Call(home, "PostOrder", args);
            return string.Join(":", ((EntrustOrder)args[0]).EntrustQuantity, ((EntrustOrder)args[0]).OrderMode, code);
        }

        /// <summary>
        /// HoldingDetailListViewModel with the holding selected: 取消止盈止损 offered (CheckClose, IsCancelPL), then its cancel of
        /// the holding's stop order (PostCancelOrder), then whether it is still offered.
        /// </summary>
        public bool[] CancelStops(long holding) {
            var list = new HoldingDetailListViewModel(Orders);
            Func<bool> offered = () => {
                list.CurrentHoldingDetailItem = Orders.GetHoldingDetialByTradeAccount(Account).Single(z => z.OrderNumber == holding);
                Call(list, "CheckClose");
                return list.IsCancelPL;
            };
            bool before = offered();
            var hold = list.CurrentHoldingDetailItem;
            Ok((int)Call(list, "PostCancelOrder", hold.RelateOrderID, hold.RelateOrderID, hold.Lot, hold.GoodsCode));
            return new[] { before, offered() };
        }

        /// <summary>DeliveryQuoteViewModel's query (DeliveryService.QueryDeliveryApply) with each status its box offers, today's then
        /// the history's (RadioNow off, its dates): those listing an apply.</summary>
        public string QueryDeliveryByEveryStatus() {
            var view = new DeliveryQuoteViewModel();
            Func<string> listing = () => string.Join(",", view.ClientDeliverAudits.Keys.Where(z => Delivery.QueryDeliveryApply(view.RadioNow, (int)z, view.StartDateTime, view.EndDateTime, Account).Any()));
            string today = listing();
            view.RadioNow = false;
            return today + "|" + listing();
        }

        /// <summary>MessageRegister.IsMarketEnable, which every close entry passes before the close window opens.</summary>
        public bool CloseOpens(string goods) {
            return (bool)typeof(Zalrilia.ClientTerminal.UI2014.Utilities.MessageRegister).GetMethod("IsMarketEnable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { Zalrilia.ClientTerminal.Infrastructure.Cache.CacheManager.GetQuoteGoods(goods) });
        }

        /// <summary>The holding list's stop-loss and stop-profit columns of a holding, and its stop order.</summary>
        public string Stops(long holding, out long stopOrder) {
            var hold = Orders.GetHoldingDetialByTradeAccount(Account).Single(z => z.OrderNumber == holding);
            stopOrder = hold.RelateOrderID;
            return hold.DisplayStopLoss + ":" + hold.DisplayStopProfit;
        }

        public long[] Holdings(string goods, Direction side) {
            return Orders.GetHoldingDetialByTradeAccount(Account).Where(z => z.GoodsCode == goods && z.OpenDirection == side).Select(z => z.OrderNumber).ToArray();
        }

        public bool Summarised(string goods, Direction side) {
            return Orders.GetHoldingSummarysByTradeAccount(Account).Any(z => z.GoodsCode == goods && z.OpenDirection == side);
        }

        public bool Closed(string goods) {
            return Orders.GetCloseOrdersByTradeAccount(Account).Any(z => z.GoodsCode == goods);
        }

        public long[] LimitOrders(string goods) {
            return Orders.GetLimitOrdersByTradeAccount(Account).Where(z => z.GoodsCode == goods && z.IsCanCancle).Select(z => z.OrderNumber).ToArray();
        }

        /// <summary>LimitOrderListViewModel.PostCancelOrder</summary>
        public int Cancel(long orderNumber) {
            var order = Orders.GetLimitOrdersByTradeAccount(Account).First(z => z.OrderNumber == orderNumber);
            return Orders.CancelOrder(Account.LoginCode, Account.TradeCode, order.OrderNumber, order.EntrustId, order.Lot, order.GoodsCode);
        }

        /// <summary>OperateLogViewModel: the current funds log.</summary>
        public decimal[] FundsLog() {
            return Orders.QueryTaAmountLog(true, Account, DateTime.Today, DateTime.Today).Select(z => z.Amount).ToArray();
        }

        /// <summary>CompleteOrderViewModel, history: the deals of its default range (the 1st of the month to yesterday), of that range
        /// up to today, and today's deals.</summary>
        public int[] DealHistory() {
            var view = new CompleteOrderViewModel();
            int history = Orders.GetHistoryHolderLogs(Account, view.StartDateTime, view.EndDateTime).Count;
            view.EndDateTime = DateTime.Today;
            return new[] { history, Orders.GetHistoryHolderLogs(Account, view.StartDateTime, view.EndDateTime).Count, Orders.GetHolderLogsByTradeAccount(Account).Count };
        }

        /// <summary>MessageViewModel on bulletins, its query (QuetyCommand): the bulletins of its default range (the last 30 days) with
        /// the title searched, with the other title, and with the title a month back.</summary>
        public int[] QueryBulletins(string title, string otherTitle) {
            var service = SimpleIoc.Default.GetInstance<IAnnouncementService>();
            var view = new MessageViewModel(service) { MsgTypeEnum = MsgTypeEnum.Bulletin, SelectWhere = title };
            Func<int> query = () => service.QueryClientBM(view.StartDateTime, view.EndDateTime, view.SelectWhere, view.MsgTypeEnum, Account).Count;
            int found = query();
            view.SelectWhere = otherTitle;
            int other = query();
            view.SelectWhere = title;
            view.StartDateTime = DateTime.Today.AddMonths(-2);
            view.EndDateTime = DateTime.Today.AddMonths(-1);
            return new[] { found, other, query() };
        }

        /// <summary>SystemAnnouncementViewModel.CurrentAnnouncementMessage: marks the first bulletin read; its read status as queried again.</summary>
        public int ReadFirstBulletin() {
            var service = SimpleIoc.Default.GetInstance<IAnnouncementService>();
            Func<Announcement> first = () => service.QueryClientBM(DateTime.Today.AddYears(-1), DateTime.Today, "", MsgTypeEnum.Bulletin, Account).First();
            if (!service.ModifyBulletinNotifyStatus(Account, first())) throw new InvalidOperationException("not marked read");
            return first().ReadStatus;
        }

        /// <summary>ParameterSettingViewModel.OkCommand: the stored document fee as read back.</summary>
        public string SaveDocumentFee() {
            UserManager.SaveTradeAccount(new UserInfo { LoginType = (int)LoginType.LogingCode, UserName = Account.LoginCode });
            var self = UserManager.GetTradeAccounts().First(z => z.UserName == Account.LoginCode);
            self.DocumentFee = "true";
            UserManager.SaveTradeAccount(self);
            return UserManager.GetTradeAccounts().First(z => z.UserName == Account.LoginCode).DocumentFee;
        }

        /// <summary>DeliveryDeclareViewModel.SetFirstOrDefault (new address), then the address list.</summary>
        public bool AddAddress(string person, string address) {
            Ok(Delivery.AddDeliveryAddr(new DeliveryAddress { AddrType = 0, ReceiptPerson = person, ReceiptAddress = address, MobileNumber = "13800000000" }, Account));
            return Delivery.QueryDeliveryAddr(Account).Any(z => z.ReceiptPerson == person && z.ReceiptAddress == address);
        }

        /// <summary>DeliveryDeclareViewModel: the goods offered (TransferDelivery) priced (GoodsFilter), SetSaveCommand for the given
        /// holding's lots; the declarations (by goods name), the delivery list (DeliveryListViewModel) as holdings:name:lots:price, the holding's status.</summary>
        public string[] Declare(string goods, long holding) {
            var quote = Zalrilia.ClientTerminal.Infrastructure.Cache.CacheManager.GetQuoteGoods(goods);
            if ((quote.GoodsParameters.DeliveryType & DeliveryType.TransferDelivery) != DeliveryType.TransferDelivery) throw new InvalidOperationException(goods + " not offered");
            SimpleIoc.Default.GetInstance<IGoodsService>().UpdateDeliveryPrice(new System.Collections.Generic.List<QuoteGoods> { quote }, Account);
            var hold = Orders.GetHoldingDetialByTradeAccount(Account).First(z => z.OrderNumber == holding);
            var detail = new EntrustDeliveryDetail {
                DeliveryAmount = quote.DeliveryPrice * hold.Lot, DeliveryPrice = quote.DeliveryPrice, AddrID = 0,
                HoldDetail = new System.Collections.Generic.List<EntrustDeliveryHoldDetail> { new EntrustDeliveryHoldDetail { HolderID = hold.OrderNumber, HoldQty = hold.Lot, OpenPrice = hold.OpenPrice, HoldPrice = hold.HoldingPrice, UsedMargain = hold.UsedMargin } }
            };
            Ok(Delivery.EntrustOrder(new EntrustOrder { TradeCode = Account.TradeCode, GoodsCode = goods, AccountType = Account.AccountType, BuyOrSell = Direction.Buy }, detail, Account));
            return Delivery.QueryDeliveryApply(true, 0, DateTime.Today, DateTime.Today, Account).Select(z => z.GoodsCode)
                .Concat(Delivery.QueryDeliveryDetail(Account).Select(z => z.HoldIDs + ":" + z.GoodsCode + ":" + z.DeliveryQty.ToString("0.##") + ":" + z.DeliveryPrice.ToString("0.##")))
                .Concat(new[] { Orders.GetHoldingDetialByTradeAccount(Account).First(z => z.OrderNumber == holding).HoldStatus.ToString() }).ToArray();
        }
    }
}
