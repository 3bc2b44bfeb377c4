/*
 * Checks that drawing XML numbers parse with a comma and print with a dot, and that line points
 * are solved from two given points.
 */
using System.Windows;
using Xunit;
using ZalriLia.Chart.Infrastructure.Helpers;

namespace Zalrilia.Tests {
    public class ChartTests {
        [Fact]
        public void DrawingXmlNumbersReadWithCommaOrDot() {
            Assert.Equal(2.5f, XMLHelp.ParseSingle("2,5"));
            Assert.Equal("2.5", XMLHelp.NumToString(2.5f));
        }

        [Fact]
        public void LinePointIsWorkedOutAtZeroAndThroughTheOrigin() {
            // Through (1,4) and (3,8) the line is y = 2x + 2: y 0 gives x -1, and x 0 gives y 2.
            Assert.Equal(new Point(-1, 0), GeometryHelper.getRangLinePointX(new Point(1, 4), new Point(3, 8), 0));
            Assert.Equal(new Point(2, 4), GeometryHelper.getRangLinePointX(new Point(0, 0), new Point(3, 6), 4));
            Assert.Equal(new Point(0, 2), GeometryHelper.getRangLinePointY(new Point(1, 4), new Point(3, 8), 0));
        }
    }
}
