using System;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.Tests {
    // The bank's screens (their commands take the WPF window) end in these BankService calls, made here as the
    // signing, deposit/withdraw and termination view models make them, against the stand-in's bank 01; the sign-level
    // view model's Up/Down buttons need no window and run as they are.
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

        [Fact]
        public void SignLevelsOpenWithABankNoLongerSignedAndMoveTheChosenBank() {
            Assert.Equal("02,03,01", Client<Bank>().MoveFirstLevelDownTwice());
        }

        public class Bank : MarshalByRefObject {
            static IBankService Service { get { return SimpleIoc.Default.GetInstance<IBankService>(); } }
            static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }

            public int Sign() {
                BankSignResult result;
                // The banks BankSigningViewModel offers: those shown for signing.
                var bank = Service.QueryCusBankInfo(Account).Single(z => z.CusBankID == "01" && z.ShowBankSign == ShowBankSign.ShowSignType_Show);
                // The bank the customer bank's form allows (BankListId), and a branch of it, which its ShowField asks for (5).
                var form = Service.EndQueryBankParamConfig(bank.CusBankID, Account);
                bank.Id = form.BankListId;
                bank.Name = "Zalrilia Bank";
                // The branch window needs the province and city that NextCommand loads for fields 12 and 13; BranchViewModel
                // finds them again by name and lists the bank's branches in the city.
                if (!form.ShowField.Split(',').Contains("12")) throw new InvalidOperationException("no province field");
                var province = Service.QueryProvinceInfo(Account).First();
                var city = Service.QueryCityInfo(province.ProvinceCode, Account).First();
                string provinceId = Service.GetProvinces(Account).First(z => z.Value == province.ProvinceName).Key;
                bank.BranchId = Service.GetBranchBanks(bank.Id, Service.GetCitys(provinceId, Account).First(z => z == city.CityName), Account).Single().FullBankId;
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
                // The signs BankTerminationViewModel offers: those with ShowCancelSign 0.
                return Service.BankCaneclSignApply(Service.QueryBankCustomerSign(Account).Single(z => z.ShowCancelSign == 0), Account, out result);
            }

            /// <summary>
            /// UpdateSignNumViewModel over saved levels that also name banks 02 and 03, which are not signed: the first bank
            /// moved down twice with its Down button.
            /// </summary>
            public string MoveFirstLevelDownTwice() {
                Ok(Sign());
                try {
                    Ok(Service.ModifiyBankSignLevel(Account, "RMB", "01/1;02/2;03/3;"));
                    var levels = new UpdateSignNumViewModel();
                    levels.DownCommand.Execute(null);
                    levels.DownCommand.Execute(null);
                    return string.Join(",", levels.SignNumList.Select(z => z.cusId));
                } finally {
                    Ok(Terminate());
                }
            }

            public int Signed() {
                var signs = Service.QueryBankCustomerSign(Account);
                return signs == null ? 0 : signs.Count;
            }
        }
    }
}
