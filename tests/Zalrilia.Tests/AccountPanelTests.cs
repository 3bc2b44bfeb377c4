using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Report.ViewModels;

namespace Zalrilia.Tests {
    // The account panel's funds (AccountInfoListViewModel), funds log and report summary, and the account queries the
    // login ends in (LoginService.Initialize), through the business calls they make, logged in to the member stand-in.
    public class AccountPanelTests {
        [Fact]
        public void FundsFallWithADealAndBoundTheNextOrder() {
            var t = Client<Screens>();
            var panel = Client<AccountPanel>();
            decimal before = panel.Available();
            long[] held = t.Holdings("AG0001", Direction.Buy);
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m, 0, 100));
            decimal after = panel.Available();
            Assert.Equal(before - 90360m, after); // margin 10% of 450000 by the rule and 10% by the goods (an investor's), charge 0.08%
            // An order costing more than is left, though less than was there before the deal, is refused (not enough money).
            Assert.Equal(11003, t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m, 0, Math.Floor((after + 45000m) / 903.6m)));
            Ok(t.Open("AG0001", Direction.Sell, OrderType.MakeMarket, 4500m, t.Holdings("AG0001", Direction.Buy).Except(held).Single(), 100));
        }

        [Fact]
        public void FundsLogHistoryKeepsToItsDates() {
            var t = Client<Screens>();
            var panel = Client<AccountPanel>();
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            Assert.Equal(t.FundsLog().Length, panel.FundsLog(DateTime.Today.AddDays(-7), DateTime.Today));
            Assert.Equal(0, panel.FundsLog(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public void ReportFundsLogWithItsDefaultDatesListsToday() {
            var t = Client<Screens>();
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            Assert.Equal(t.FundsLog().Length, Client<AccountPanel>().ReportFundsLog());
        }

        [Fact]
        public void DealPastTheNoticeRateBringsTheRiskControlNotice() {
            string rate;
            string[] notice = Client<AccountPanel>().RiskNotice(out rate);
            Assert.Equal(new[] { "1", 80.0m.ToString(), rate, "demo" }, notice); // level 1 (notice) at 80%, the account's rate after the deal
        }

        [Fact]
        public void ReportSummaryCountsTheDeal() {
            var panel = Client<AccountPanel>();
            decimal[] before = panel.ReportSummary();
            Ok(Client<Screens>().Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            Assert.Equal(new[] { before[0] + 3.6m, before[1] + 900m, before[2] - 3.6m }, panel.ReportSummary());
        }

        [Fact]
        public void LoginLoadsAccountInfoPipsRiskRatesAndRights() {
            string[] loaded = Client<AccountPanel>().Initialize();
            Assert.Equal(new[] { "", "1", "1", "AG0001", "C" }, loaded);
        }
    }

    /// <summary>
    /// The business calls of the account panel and of the login's account queries, made in the logged-in terminal's domain.
    /// </summary>
    public class AccountPanel : MarshalByRefObject {
        static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }

        /// <summary>AccountInfoListViewModel after an order result: the funds fetched again, the available money shown.</summary>
        public decimal Available() {
            new LoginService().UpdateAccountAmount(Account);
            return Account.FundsAccounts[0].AvailMargin;
        }

        /// <summary>The summary's quantity, which its close window closes (HoldingSummaryListViewModel, CloseOrderViewModel).</summary>
        public decimal SummaryLot(string goods, Direction side) {
            return SimpleIoc.Default.GetInstance<IOrderService>().GetHoldingSummarysByTradeAccount(Account).Single(z => z.GoodsCode == goods && z.OpenDirection == side).Lot;
        }

        /// <summary>OperateLogViewModel, history: the entries of the range.</summary>
        public int FundsLog(DateTime start, DateTime end) {
            return SimpleIoc.Default.GetInstance<IOrderService>().QueryTaAmountLog(false, Account, start, end).Count;
        }

        /// <summary>AccountInfoReportViewModel: the summary's charges, used margin and current balance.</summary>
        public decimal[] ReportSummary() {
            int returnCode;
            var summary = new ReportService().QueryAccountInfo(DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today, "1", Account, out returnCode).TaAccountSummaryList.Single();
            Ok(returnCode);
            return new[] { summary.TRADECHARGE, summary.USEDMARGIN, summary.CURRENTBALANCE };
        }

        /// <summary>AccountInfoReportViewModel's query on the funds-log tab (5) with its default dates: the entries listed.</summary>
        public int ReportFundsLog() {
            var report = new AccountInfoReportViewModel(new ReportService()) { ReportType = "5" };
            int returnCode;
            var log = new ReportService().QueryAccountInfo(report.StartDate, report.EndDate, report.ReportType, Account, out returnCode).TaAccountLogList;
            Ok(returnCode);
            return log.Count;
        }

        /// <summary>
        /// MemberTradeServiceCallback.NotifyRiskControl as far as its message (MessengerTokens.RiskControl, which MessageRegister shows
        /// in RiskControlView): CU0001 bought (CloseOrderViewModel.PostOrder) to about 85% of net worth, then sold back. The notice's
        /// level, notice rate, rate and login code; the account's rate after the deal (used margin over net worth, in %).
        /// </summary>
        public string[] RiskNotice(out string rate) {
            var notices = new List<RiskControl>();
            Messenger.Default.Register<RiskControl>(this, MessengerTokens.RiskControl, z => { lock (notices) notices.Add(z); });
            var t = new Screens();
            long[] held = t.Holdings("CU0001", Direction.Buy);
            Available();
            decimal lots = Math.Ceiling((0.85m * Account.FundsAccounts[0].CurrentBalance - Account.FundsAccounts[0].UsedMargin) / 10400m); // margin 10400 a lot
            Ok(t.Open("CU0001", Direction.Buy, OrderType.Market, 52000m, 0, lots));
            Available();
            rate = (Account.FundsAccounts[0].UsedMargin / Account.FundsAccounts[0].CurrentBalance * 100).ToString("F2");
            for (int i = 0; i < 100 && notices.Count == 0; i++) Thread.Sleep(100);
            Ok(t.Open("CU0001", Direction.Sell, OrderType.MakeMarket, 52000m, t.Holdings("CU0001", Direction.Buy).Except(held).Single(), lots));
            Messenger.Default.Unregister(this);
            RiskControl first;
            lock (notices) first = notices.FirstOrDefault() ?? new RiskControl();
            return new[] { first.RiskLevel.ToString(), first.MsgRate, first.RealRate, first.LoginCode };
        }

        /// <summary>
        /// LoginViewModel after login: LoginService.Initialize, whose five queries each report on LoadDate; then the queries
        /// that failed, the exchange, the risk-rate rows, the first goods with pips and the content right the account got.
        /// </summary>
        public string[] Initialize() {
            var loaded = new List<DisplayMessage>();
            Messenger.Default.Register<DisplayMessage>(this, MessengerTokens.LoadDate, z => { lock (loaded) loaded.Add(z); });
            new LoginService().Initialize();
            for (int i = 0; i < 300 && loaded.Count < 5; i++) Thread.Sleep(100);
            Messenger.Default.Unregister(this);
            var pips = UserManager.DicTradePips[Account.TradeCode];
            return new[] {
                string.Join(",", loaded.Where(z => !z.Result).Select(z => z.QueryType)), Account.ExchangeId.ToString(), (Account.RiskRateParams ?? new List<RiskRateParam>()).Count.ToString(),
                pips == null ? "" : pips[0].GoodsCode, Account.ContentRightType
            };
        }
    }
}
