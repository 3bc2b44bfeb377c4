using System;
using System.Collections.Generic;
using System.Linq;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart
    {
        /// <summary>
        /// The dates of the next block of history to load.
        /// </summary>
        private sealed class DateTimeRange
        {
            public DateTime StartTime;
            public DateTime EndTime;
        }

        /// <summary>
        /// For the time-sharing chart, the trading day it shows. Otherwise everything up to one
        /// period before the oldest loaded bar (before now when nothing is loaded), so the bar on
        /// screen is not requested again.
        /// </summary>
        private DateTimeRange dateTimeRange
        {
            get
            {
                if (CycleType == CycleType.TimeSharing && timeSharingFormulaModel != null)
                {
                    return new DateTimeRange { StartTime = timeSharingFormulaModel.OpenTime, EndTime = timeSharingFormulaModel.CloseTime };
                }
                DateTime oldest = DataSet != null && DataSet.DataPoints != null && DataSet.DataPoints.Any()
                    ? DataSet.DataPoints.Min(p => p.Date)
                    : DateTime.Now;
                return new DateTimeRange { StartTime = DateTime.MinValue, EndTime = oldest.AddTicks(-CurrentTimeFrame.Ticks) };
            }
        }

        /// <summary>
        /// Loads the block of older bars through LoadHistoryCycleDataByCycleType and returns it
        /// joined to the bars already loaded, sorted by date. The oldest loaded bar gets its change
        /// against the newest bar of the block.
        /// </summary>
        private List<ILineDataPoint> OnLoadHistoryDataPoints(int exchangeCode, string goodsCode, CycleType cycleType, TimeSpan timeSpan, int maxLoadRecordCount, DateTimeRange range)
        {
            List<ILineDataPoint> loaded = null;
            LoadHistoryCycleDataByCycleTypeEventHandler handler = LoadHistoryCycleDataByCycleType;
            if (handler != null)
            {
                loaded = handler(exchangeCode, goodsCode, cycleType, timeSpan, range.StartTime, range.EndTime, maxLoadRecordCount);
            }
            List<ILineDataPoint> existing = DataSet != null && DataSet.DataPoints != null ? DataSet.DataPoints : new List<ILineDataPoint>();
            if (loaded == null || !loaded.Any())
            {
                return existing;
            }
            loaded = loaded.OrderBy(p => p.Date).ToList();
            var result = CaclulateCycleDataIncrease(loaded);
            if (existing.Any())
            {
                var first = existing[0] as IOHLCDataPoint;
                var previous = loaded[loaded.Count - 1] as IOHLCDataPoint;
                if (first != null && previous != null && !previous.Close.Equals(0f))
                {
                    first.Increase = (first.Close - previous.Close) / previous.Close;
                    first.IncreaseValue = first.Close - previous.Close;
                }
                result.AddRange(existing);
            }
            return result.OrderBy(p => p.Date).ToList();
        }

        /// <summary>
        /// The comparison formula showing the given symbol, on a main scale layer or on the
        /// time-sharing layer; null when the symbol is not compared.
        /// </summary>
        private DisplayFormula GetComparisonFormulaBySymbol(string symbol)
        {
            var formulas = AllPanes().SelectMany(pane => pane.AllScaleLayers).SelectMany(layer => layer.ComparisonFormulas)
                                     .Concat(_comparisonFommulaHsSet.Values);
            return formulas.FirstOrDefault(f => f.ComparionGoodsInfo != null && string.Equals(f.ComparionGoodsInfo.Symbol, symbol, StringComparison.OrdinalIgnoreCase));
        }

        private void UpdateComparisonLastIndexValue(DisplayFormula comparisonFormula)
        {
            foreach (ComparisonPlot plot in comparisonFormula.PlotBases.OfType<ComparisonPlot>())
            {
                plot.UpdateOutData();
            }
        }
    }
}
