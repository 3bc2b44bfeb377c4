using System;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.Tests {
    // The financing screens' queries and the orders their commands send, through the business services as the
    // view models call them (their commands take the WPF window, and their background queries run through
    // TryStartNew, which needs WPF's Application), against the stand-in's projects 100 (subscribing) and 101 (ended).
    public class FinancingTests {
        [Fact]
        public void ModuleInfoGivesTheFinancingMarketAndOrderTypes() {
            Assert.Equal("3:True:True,True,True,True", Client<Finance>().Start());
        }

        [Fact]
        public void BoughtProjectShowsInMyContracts() {
            var finance = Client<Finance>();
            Assert.True(finance.CanBuy(100));
            int contract = finance.BuyProject(10);
            Assert.Equal(10m, finance.ContractQty(contract));
            // Still subscribing: not yet to be put up for transfer.
            Assert.False(finance.Transferable(contract));
        }

        [Fact]
        public void TransferAppliedForIsBoughtFrom() {
            var finance = Client<Finance>();
            long transfer = finance.ApplyTransfer(finance.TransferableContract(), 4);
            Assert.Equal(0, finance.BuyTransfer(transfer, 1));
            Assert.Equal(3d, finance.Remaining(transfer));
        }

        [Fact]
        public void TransferAppliedForIsCancelled() {
            var finance = Client<Finance>();
            long transfer = finance.ApplyTransfer(finance.TransferableContract(), 4);
            Assert.Equal(0, finance.CancelTransfer(transfer));
            Assert.Equal(-1d, finance.Remaining(transfer));
        }

        [Fact]
        public void TransferBuyRefusesAShareCountThatIsNoNumber() {
            Assert.Equal("True:0.00", Client<Finance>().BuyInWindow("1a"));
        }

        [Fact]
        public void ProjectsSearchKeepsToStatusAndName() {
            var finance = Client<Finance>();
            Assert.Equal("FP100", finance.Search(null));
            Assert.Equal("", finance.Search("nothing"));
        }

        public class Finance : MarshalByRefObject {
            static IFinancingAndInvestmentService Service { get { return SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>(); } }
            static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }

            static int Order(OrderType type, int goodsId, long ticket, decimal quantity, decimal price) {
                return SimpleIoc.Default.GetInstance<IOrderService>().EntrustOrder(new EntrustOrder {
                    TradeCode = Account.TradeCode, AccountType = Account.AccountType, OrderType = type, GoodId = goodsId, RelationTicket = ticket,
                    EntrustQuantity = quantity, EntrustPrice = price, TransferStartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    TransferEndTime = DateTime.Today.ToString("yyyy-MM-dd 23:59:59")
                }, Account.LoginCode);
            }

            /// <summary>The query MyInvestmentContractViewModel makes, with the transfer right.</summary>
            static MyInvestmentContract[] Contracts() {
                return Service.QueryFinancingContract(Account, 0, 0, 0, UserManager.CurrentMarketId, true).ToArray();
            }

            /// <summary>
            /// What LoginViewModel.FinancingInit does: the module (IsHaveFinacing unless NotOpen), its market as a QuoteFinacing
            /// menu item, and the order-type rights the screens then read (buy, apply-transfer, transfer list, transfer buy).
            /// </summary>
            public string Start() {
                var system = SimpleIoc.Default.GetInstance<ISystemService>();
                var modules = Service.QueryAccountModuleInfo(Account);
                int market = int.Parse(system.getFinacingMarkets(modules).Single(z => z.SysCommandType == MenuCommandType.QuoteFinacing).QuoteParameters);
                var rights = new[] { ContentOrderType.TradePortfolio, ContentOrderType.FinancingTransfer, ContentOrderType.Financing_QueryAllTransferContracts, ContentOrderType.OrderModul_FinancingRight_Buy };
                return market + ":" + (modules[0].FinancingRoleStatus != FinancingRoleStatus.NotOpen) + ":" + string.Join(",", rights.Select(z => system.isHaveOrderType(market, z)));
            }

            /// <summary>The buy button of QueryInvestmentViewModel's list, with the portfolio right.</summary>
            public bool CanBuy(int goodsId) {
                return Service.QueryFinancingGoods(Account, null, "", FinancingProjectStatus.All2, 0, 0, 0, 0, "", "", "", "", -1, UserManager.CurrentMarketId, true)
                    .Single(z => z.GoodsID == goodsId).BuyButtonIsEnable;
            }

            /// <summary>QueryInvestmentViewModel's search as the window opens (认购中, no other field), with a name as its getter reads it.</summary>
            public string Search(string name) {
                return string.Join(",", Service.QueryFinancingGoods(Account, null, name, FinancingProjectStatus.FinanceGoodsSellStatusSubscribing, 0, 0, 0, 0, "", "", "", "", -1,
                    UserManager.CurrentMarketId, true).Select(z => z.GoodsCode));
            }

            public bool Transferable(int contractId) {
                return Contracts().Single(z => z.FinancingContractId == contractId).TransferContractStatusIsEnable;
            }

            /// <summary>A contract MyInvestmentContractViewModel lets be put up for transfer (the most shares).</summary>
            public int TransferableContract() {
                return Contracts().Where(z => z.TransferContractStatusIsEnable).OrderByDescending(z => z.AbleTransferQty).First().FinancingContractId;
            }

            /// <summary>The query TransferContractBuyViewModel and TransferContractCancleViewModel make.</summary>
            static TranferContract Transfer(long transferId) {
                return Service.QueryFinancingTransferShowingContracts(Account, "", "", (FinancingProjectStatus)(-1), 0, 0, 0, 0, "", "", "", "", 0,
                    UserManager.CurrentMarketId, TransferContractStatus.FinanceContract_TransferStatus_Transfering, transferId, true)[0];
            }

            /// <summary>The order InvestmentBuyViewModel sends; the new contract.</summary>
            public int BuyProject(decimal quantity) {
                Ok(Order(OrderType.OrderTypeFinancingSubscribe, 100, 0, quantity, 100));
                return Contracts().Max(z => z.FinancingContractId);
            }

            public decimal ContractQty(int contractId) {
                return Contracts().Single(z => z.FinancingContractId == contractId).QTY;
            }

            /// <summary>
            /// TransferContractApplyViewModel: its end date (today, as the window opens) checked against the contract's end, the
            /// order it sends; the transfer as QueryTransferOutContractViewModel queries it.
            /// </summary>
            public long ApplyTransfer(int contractId, decimal quantity) {
                if (DateTime.Today > Convert.ToDateTime(Contracts().Single(z => z.FinancingContractId == contractId).ContEndDate)) throw new InvalidOperationException("later than the contract's end");
                Ok(Order(OrderType.FinancingTransfer, Contracts().Single(z => z.FinancingContractId == contractId).GoodId, contractId, quantity, 101));
                return Service.QueryFinancingTransferShowingContracts(Account, Account.LoginCode, null, FinancingProjectStatus.Sell, 0, 0, 0, 0, "", "", "", "", -1,
                    UserManager.CurrentMarketId, TransferContractStatus.All, 0, true).Where(z => z.ContractID == contractId).Max(z => z.TransferContractID);
            }

            /// <summary>TransferContractBuyViewModel for a transfer at 101: the share count typed, its error and the total shown.</summary>
            public string BuyInWindow(string count) {
                var window = new TransferContractBuyViewModel(new TranferContract { TransferPrice = 101 });
                window.BuyNum = count;
                return (window.BuyNumErrorText == Zalrilia_Resource.Finace_ContractBuyCopiesSureBig0) + ":" + window.BuyTotalMoney;
            }

            /// <summary>The order TransferContractBuyViewModel sends.</summary>
            public int BuyTransfer(long transferId, decimal quantity) {
                var transfer = Transfer(transferId);
                return Order(OrderType.FinancingBuy, transfer.GoodsID, transfer.TransferContractID, quantity, 0);
            }

            /// <summary>The order TransferContractCancleViewModel sends.</summary>
            public int CancelTransfer(long transferId) {
                var transfer = Transfer(transferId);
                return Order(OrderType.FinancingTransferCancel, transfer.GoodsID, transfer.TransferContractID, (decimal)transfer.RemainQTY, 0);
            }

            /// <summary>The shares of the transfer still on offer in the transfer market, -1 once it is gone.</summary>
            public double Remaining(long transferId) {
                var transfer = Service.QueryFinancingTransferShowingContracts(Account, null, null, FinancingProjectStatus.All2, 0, 0, 0, 0, "", "", "", "", -1,
                    UserManager.CurrentMarketId, TransferContractStatus.All, 0, true).FirstOrDefault(z => z.TransferContractID == transferId);
                return transfer == null ? -1 : transfer.RemainQTY;
            }
        }
    }
}
