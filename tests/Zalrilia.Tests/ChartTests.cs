using Xunit;
using ZalriLia.Chart.Infrastructure.Helpers;

namespace Zalrilia.Tests {
    public class ChartTests {
        [Fact]
        public void DrawingXmlNumbersReadWithCommaOrDot() {
            // A comma is read as the decimal separator too; writing always gives a dot.
            Assert.Equal(2.5f, XMLHelp.ParseSingle("2,5"));
            Assert.Equal("2.5", XMLHelp.NumToString(2.5f));
        }
    }
}
