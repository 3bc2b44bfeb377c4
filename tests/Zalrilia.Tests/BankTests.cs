using System;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.Tests {
    // The bank's screens (their commands take the WPF window) end in these BankService calls, made here as the
    // signing, deposit/withdraw and termination view models make them, against the stand-in's bank 01.
    public class BankTests {
        [Fact]
        public void SignDepositWithdrawTerminate() {
            var bank = Client<Bank>();
            Assert.Equal(0, bank.Sign());
            decimal before = bank.Balance();
            Assert.Equal(0, bank.Funds(FundsApplyType.Deposit, 500));
            Assert.Equal(before + 500, bank.Balance());
            Assert.Equal(0, bank.Funds(FundsApplyType.Withdraw, 200));
            Assert.Equal(before + 300, bank.Balance());
            Assert.Equal(0, bank.Terminate());
            Assert.Equal(0, bank.Signed());
        }

        public class Bank : MarshalByRefObject {
            static IBankService Service { get { return SimpleIoc.Default.GetInstance<IBankService>(); } }
            static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }

            public int Sign() {
                BankSignResult result;
                var bank = Service.QueryCusBankInfo(Account).Single(z => z.CusBankID == "01");
                // The bank the customer bank's form allows (BankListId), and a branch of it, which its ShowField asks for.
                bank.Id = Service.EndQueryBankParamConfig(bank.CusBankID, Account).BankListId;
                bank.Name = "Zalrilia Bank";
                bank.BranchId = Service.GetBranchBanks(bank.Id, "Capital City", Account).Single().FullBankId;
                bank.AccountName = "Demo Investor";
                bank.BankAccount = "6222000011112222";
                return Service.BankContractApply(bank, Account, out result);
            }

            public int Funds(FundsApplyType type, decimal money) {
                BankSignResult result;
                return Service.FundsApply(new Amount { FundsApplyType = type, Money = money, Password = "demo123" }, Account, Service.QueryBankCustomerSign(Account).Single(), out result);
            }

            public decimal Balance() {
                new LoginService().UpdateAccountAmount(Account);
                return Account.FundsAccounts[0].CurrentBalance;
            }

            public int Terminate() {
                BankSignResult result;
                return Service.BankCaneclSignApply(Service.QueryBankCustomerSign(Account).Single(), Account, out result);
            }

            public int Signed() {
                var signs = Service.QueryBankCustomerSign(Account);
                return signs == null ? 0 : signs.Count;
            }
        }
    }
}
