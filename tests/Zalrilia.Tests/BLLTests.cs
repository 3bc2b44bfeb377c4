using System;
using System.Linq;
using Dranovan.UserManager.DataContract;
using Xunit;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using static Zalrilia.Tests.MemberSession;

namespace Zalrilia.Tests {
    // 015's login against the member business stand-in. The session's own login (MemberSession) is the accepted path; the
    // market order through OrderService is TradeTests' path.
    public class BLLTests {
        [Fact]
        public void LoginRefusesAWrongPasswordAndKeepsTheAccount() {
            Assert.Equal("11001 800001 1000000", Client<WrongPassword>().Refused());
        }

        public class WrongPassword : MarshalByRefObject {
            // A wrong password: the refusal's code, and the account UserManager still holds with its funds as loaded.
            public string Refused() {
                try {
                    new LoginService().TradeAccountLogin(LoginType.LogingCode, "demo", "", "wrong1");
                    return "accepted";
                } catch (ZalriliaException e) {
                    var account = UserManager.CurrentTradeAccount;
                    return e.ReturnCode + " " + account.TradeCode + " " + account.FundsAccounts[0].Balance.ToString("0");
                }
            }
        }

        [Fact]
        public void SecondAccountKeepsItsTradePasswordIsOfferedAtNextStartAndLogsOutOfItsLink() {
            Assert.Equal("demo123 True False", Client<SecondAccount>().LogInAndOut());
        }

        public class SecondAccount : MarshalByRefObject {
            // demo2 logs in beside the session's demo and is remembered (LoginCommand, LoginedSave); the login screen of the
            // next start reads the list under the authentication's login account (LoginManager); demo2 logs out (ending, as
            // Home's LogoutToken handler, in UserManager.TradeAccountLogout). The trade password the lock screen compares, the
            // list, whether demo2's business link is left.
            public string LogInAndOut() {
                var demo = UserManager.CurrentTradeAccount;
                var login = UserManager.LoginAccount;
                try {
                    new LoginService().TradeAccountLogin(LoginType.LogingCode, "demo2", "", "demo123");
                    var demo2 = UserManager.CurrentTradeAccount;
                    UserManager.SaveTradeAccount(new UserInfo { LoginType = (int)LoginType.LogingCode, UserName = "demo2", RememberAccount = true });
                    UserManager.LoginAccount = new AccountResponseAdapter().ConvertToLoginAccount(string.Empty, string.Empty, new Authentication());
                    bool offered = UserManager.GetTradeAccounts().Any(z => z.UserName == "demo2" && z.RememberAccount);
                    UserManager.LoginAccount = login;
                    new LoginService().TradeAccountLogout(demo2);
                    return demo2.TradePassword + " " + offered + " " + LinkerManager.LinkerEntities.Any(z => z.LoginCode == "demo2");
                } finally {
                    UserManager.LoginAccount = login;
                    UserManager.CurrentTradeAccount = demo;
                }
            }
        }
    }
}
