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
            provider.LoadBinary(new[] { close, close, close, close, close, close });
            Assert.Equal(new[] { 2.0, 3, 5 }, new FML.CAVG().Run(provider)[0].Data);
        }
    }
}
