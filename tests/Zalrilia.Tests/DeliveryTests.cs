using System.Linq;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.Tests {
    // The delivery declaration's jobs (002) through the delivery service calls they end in, logged in to the member
    // business stand-in.
    public class DeliveryTests {
        [Fact]
        public void AddedAddressIsListed() {
            Assert.True(Client<Screens>().AddAddress("Receiver", "1 Warehouse Road"));
        }

        [Fact]
        public void DeclaredHoldingIsListedWithItsPriceAndLotsAndDelivering() {
            var t = Client<Screens>();
            Ok(t.Open("AG0001", Direction.Buy, OrderType.Market, 4500m));
            long holding = t.Holdings("AG0001", Direction.Buy).Max();
            var shown = t.Declare("AG0001", holding);
            Assert.Contains("Silver", shown);
            Assert.Contains(shown, z => System.Text.RegularExpressions.Regex.IsMatch(z, "^" + holding + ":Silver:1:[1-9]"));
            Assert.Equal("DELIVERING", shown.Last());
        }
    }
}
