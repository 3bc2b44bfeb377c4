/*
 * Exercises the chart data adapter: reading an indicator tree from the Basic.fml formula file
 * under the test output's Plugins folder, running the CAVG formula over a provider's columns, and
 * rolling base bars up into a coarser data cycle before formulas see them.
 */
using System;
using System.IO;
using System.Linq;
using ElroVan.Finance.DataProvider;
using Xunit;
using ZalriLia.Chart.DataAdapter;

namespace Zalrilia.Tests {
    public class ChartDataAdapterTests {
        [Fact]
        public void DataServiceReadsIndicatorTreeFromFormulaFile() {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "zh-Hans", "Basic.fml");
            var space = new DataService().LoadSpaceFromFile(file);
            var ma = space.SpaceModels.SelectMany(s => s.ProgramModels).Single(p => p.Name == "MA");
            Assert.True(ma.IsMainView);
            Assert.Equal("5", ma.DefaultParams["N"]);
        }

        [Fact]
        public void CavgGivesRunningAverageOfCloses() {
            var provider = new CommonDataProvider(null);
            var close = new[] { 2.0, 4, 9 };
            // All six columns get the same array, so CLOSE is 2, 4, 9 and the running average is
            // 2, (2+4)/2 = 3, (2+4+9)/3 = 5.
            provider.LoadBinary(new[] { close, close, close, close, close, close });
            Assert.Equal(new[] { 2.0, 3, 5 }, new FML.CAVG().Run(provider)[0].Data);
        }

        [Fact]
        public void ProviderHandsBaseBarsRolledUpIntoItsDataCycle() {
            var provider = new CommonDataProvider(null);
            var dates = new[] { 0, 5, 10 }.Select(m => new DateTime(2024, 1, 8, 10, m, 0).ToOADate()).ToArray();
            provider.LoadBinary(new[] { new[] { 1.0, 2, 3 }, new[] { 5.0, 4, 6 }, new[] { 0.5, 1, 2 }, new[] { 1.5, 2.5, 3.5 }, new[] { 10.0, 20, 30 }, dates });
            // Bars at 10:00 and 10:05 fall in one 10-minute bar (open 1, high 5, low 0.5, close
            // 2.5, volume 10+20, first date); the 10:10 bar stands alone.
            provider.DataCycle = new ElroVan.Finance.DataCycle(ElroVan.Finance.DataCycleBase.Minute, 10);
            Assert.Equal(new[] { new[] { 1.0, 3 }, new[] { 5.0, 6 }, new[] { 0.5, 2 }, new[] { 2.5, 3.5 }, new[] { 30.0, 30 }, new[] { dates[0], dates[2] } },
                new[] { "OPEN", "HIGH", "LOW", "CLOSE", "VOLUME", "DATE" }.Select(c => provider[c]));
            // CAVG runs on the rolled-up closes 2.5 and 3.5: 2.5, then 3.
            Assert.Equal(new[] { 2.5, 3 }, new FML.CAVG().Run(provider)[0].Data);
            provider.DataCycle = ElroVan.Finance.DataCycle.Week;
            // All three bars share one week, so the week's single close is the last, 3.5.
            Assert.Equal(new[] { 3.5 }, provider["CLOSE"]);
        }
    }
}
