/*
 * Checks the analysis conversions: history bars become chart points rounded to given decimals, and
 * chart cycle types map to quote cycles and back.
 */
using System;
using System.Linq;
using Xunit;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.Quote;

namespace Zalrilia.Tests {
    public class AnalysisTests {
        [Fact]
        public void HistoryBarsBecomeChartBarsRoundedAwayFromZero() {
            var bar = new HistoryCycle { StartTime = new DateTime(2024, 1, 2, 9, 30, 0), Opened = 3.145m, Highest = 3.2m, Lowest = 3.1m, Closed = 3.125m, TotalVolume = 7 };
            var point = (IBarDataPoint)new[] { bar }.ToDataPointList(2).Single();
            Assert.Equal(bar.StartTime, point.Date);
            // At two decimals 3.145 gives 3.15 and 3.125 gives 3.13, where round-half-to-even
            // would give 3.14 and 3.12, so these asserts pin rounding away from zero.
            Assert.Equal(3.15f, point.Open);
            Assert.Equal(3.13f, point.Close);
            Assert.Equal(7f, point.Volume);
        }

        [Fact]
        public void ChartCyclesMapToQuoteCyclesAndBack() {
            Assert.Equal(Cycle.Min, CycleType.Minute60.ToCycle());
            Assert.Equal(CycleType.Week, Cycle.Week.ToCycleType());
        }
    }
}
