using System;
using Xunit;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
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
    }
}
