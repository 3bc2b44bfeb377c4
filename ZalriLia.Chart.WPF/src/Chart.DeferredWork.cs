/*
 * Holds small static accessors and a set of private sealed worker classes for the Chart control,
 * each capturing the chart and the arguments of one deferred operation in public fields and doing
 * its work in a single Apply, Merge, Load or OnTick method. The data workers build a new
 * date-sorted point list, store it in chart.DataSet.DataPoints, then refresh the chart directly or
 * queue the refresh on the Dispatcher at Background priority. They share the chart's DataSet,
 * _comparisonGoodsList, ComparisionDictionary and the main scale layer's comparison formulas and
 * plots. Each method dereferences its chart field without a null check, so that field must be set
 * before the method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Collections;
using System.Windows;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.FormulaEdit;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.Data.Interfaces;
using System.Windows.Threading;

using System.Windows.Controls.Primitives;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.Data;


namespace ZalriLia.Chart.WPF
{
    public partial class Chart : Control
    {
        /// <summary>
        /// Reads EditProgram straight off the model, giving the same value as
        /// GetFormulaEditProgram; a null formulaModel throws NullReferenceException.
        /// </summary>
        private static ProgramModel GetEditProgram(FormulaModel formulaModel)
        {
             return formulaModel.EditProgram; 
        }

        /// <summary>
        /// True for any non-null program, with the same test as IsEditProgram.
        /// </summary>
        private static bool IsProgram(ProgramModel model)
        {
             return (model != null); 
        }

        private static FormulaModel GetFormulaModel(DisplayFormula displayFormula)
        {
             return displayFormula.FormulaModel; 
        }

        private static ProgramModel GetFormulaEditProgram(FormulaModel formulaModel)
        {
             return formulaModel.EditProgram; 
        }

        private static bool IsEditProgram(ProgramModel model)
        {
             return (model != null); 
        }

        private static Func<RowDefinition, double> rowHeightSelector;
        private static Func<RowDefinition, double> newPaneRowHeightSelector;

        /// <summary>
        /// GridLength.Value is the pixel size only for Pixel rows; for a Star row it is the star
        /// weight and for an Auto row it is 1.0.
        /// </summary>
        private static double GetRowHeight(RowDefinition row)
        {
             return row.Height.Value;
        }

        private static double GetNewPaneRowHeight(RowDefinition row)
        {
             return row.Height.Value;
        }

        private void FormulaManageItem_Click(object sender, RoutedEventArgs e)
        {
             OpenFormulEditer();
        }

        /// <summary>
        /// Replaces the chart's comparison set with goodsList. A null or empty list returns at
        /// once, so the existing comparisons are neither cleared nor changed.
        /// </summary>
        private sealed class ComparisonGoodsListSetter
        {
            // Fields
            public Chart chart;
            public System.Collections.Generic.List<ComparisonGoods> goodsList;

            // Methods
            public void Apply()
            {
                
                if ((this.goodsList != null) && System.Linq.Enumerable.Any<ComparisonGoods>(this.goodsList))
                {
                    this.chart.ClearComparison();
                    // In time-sharing mode comparison formulas are added with no data set and no
                    // pane, and the list is stored only afterwards; other cycles store the list
                    // first and then load each symbol's series.
                    if (this.chart.CycleType == CycleType.TimeSharing)
                    {
                        foreach (ComparisonGoods goods in this.goodsList)
                        {
                            this.chart.AddComparisonFormula(null, null, goods);
                        }
                        this.chart._comparisonGoodsList = this.goodsList;
                        this.chart.Refresh(true);
                    }
                    else
                    {
                        this.chart._comparisonGoodsList = this.goodsList;
                        ChartPane mainChartPane = this.chart.GetMainChartPane();
                        foreach (ComparisonGoods goods in this.goodsList)
                        {
                            // Skips null entries, blank symbols and the chart's own symbol;
                            // CompareOrdinal makes the match case-sensitive, so "abc" is not
                            // skipped when CurrentSymbol is "ABC".
                            if (((goods != null) && !string.IsNullOrWhiteSpace(goods.Symbol)) && (string.CompareOrdinal(goods.Symbol, this.chart.CurrentSymbol) != 0))
                            {
                                System.Collections.Generic.List<ILineDataPoint> comparisonDataSet = this.chart.LoadComparisonDataSet(goods);
                                if (comparisonDataSet != null)
                                {
                                    // Dictionary.Add throws ArgumentException if the key already
                                    // exists, for example when goodsList holds the same symbol
                                    // twice and both loads return data.
                                    this.chart.ComparisionDictionary.Add(goods.Symbol, comparisonDataSet);
                                    // The series is recorded in the dictionary even without a main
                                    // pane; only the formula is skipped.
                                    if (mainChartPane != null)
                                    {
                                        this.chart.AddComparisonFormula(new ChartDataSet(comparisonDataSet), mainChartPane, goods);
                                    }
                                }
                            }
                        }
                        this.chart.Refresh(true);
                    }
                }
            }
        }

        /// <summary>
        /// Merges incoming points into the chart's main series and schedules a date-scaler reset
        /// and redraw.
        /// </summary>
        private sealed class DataPointsMerger
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public Chart chart;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void Merge()
            {
                // Materialised once so that the Any check and the Union below both read the same
                // list and a lazy source is not run twice.
                List<ILineDataPoint> tmpPoints = (points != null) ? points.ToList<ILineDataPoint>() : null;
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    this.chart.DataSet = this.chart.DataSet ?? new ChartDataSet();
                    List<ILineDataPoint> maxPoints = (this.chart.DataSet.DataPoints == null) ? new List<ILineDataPoint>() : this.chart.DataSet.DataPoints;
                    // Union yields tmpPoints first and drops later items that DataPointComparer
                    // calls equal, so when an incoming point and an existing point match, the
                    // incoming one is kept.
                    IEnumerable<ILineDataPoint> allPoints = tmpPoints.Union<ILineDataPoint>(maxPoints, new DataPointComparer<ILineDataPoint>());
                    ChartDataSet dataSet = this.chart.DataSet;
                    IEnumerable<ILineDataPoint> source = allPoints;
                    // The selector is cached in a static field, so every instance of this class
                    // reuses one delegate.
                    if (dateSelector == null)
                    {
                        dateSelector = (z) => z.Date;
                    }
 
                    // OrderBy is a stable sort, so points with equal dates keep their Union order
                    // before CaclulateCycleDataIncrease recomputes the series.
                    dataSet.DataPoints = this.chart.CaclulateCycleDataIncrease(source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>());
                    // UpdateDates runs later at Background priority and reads DataSet.DataPoints
                    // at that moment, so it sees whatever series is current when it executes.
                    this.chart.Dispatcher.BeginInvoke(new Action(this.UpdateDates), DispatcherPriority.Background, new object[0]);
                }
            }

            private void UpdateDates()
            {
                // The hard cast throws InvalidCastException if DateScaler is not an AllDateScaler.
                AllDateScaler scaler = (AllDateScaler)this.chart.DateScaler; 
                scaler.SetDates(this.chart.DataSet.DataPoints, this.chart.CurrentTimeFrame, false);
                this.chart.Refresh(true);
                this.chart.RefreshComparsionGoods();
            }
        }

        /// <summary>
        /// Replaces the time-sharing series outright instead of merging it with the existing
        /// points.
        /// </summary>
        private sealed class TimeSharingDataPointsSetter
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public Chart chart;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void Apply()
            {
                List<ILineDataPoint> tmpPoints = (points != null) ? points.ToList<ILineDataPoint>() : null;
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    this.chart.DataSet = this.chart.DataSet ?? new ChartDataSet();
                    ChartDataSet dataSet = this.chart.DataSet;
                    // Sorts from the original points sequence rather than tmpPoints, so the source
                    // is enumerated a second time.
                    var source = points;
                    if (dateSelector == null)
                    {
                        dateSelector = (z) => z.Date;
                    }
                    dataSet.DataPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                    // Without a time-sharing formula model the new points are stored but nothing
                    // is redrawn.
                    if (this.chart.timeSharingFormulaModel != null)
                    {
                        this.chart.timeSharingFormulaModel.UpdateTimeSharingData(this.chart.DataSet);
                        this.chart.Refresh(true);
                    }
                }
            }
        }

        /// <summary>
        /// Merges newly arrived points into the stored series of one comparison symbol and rebuilds
        /// that symbol's formula and plots on the main scale layer.
        /// </summary>
        private sealed class ComparisonDataPointsMerger
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public string comparisonSymbol;
            public Chart chart;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void Merge()
            {
                // Nothing happens unless comparisons exist and comparisonSymbol is one of them;
                // points for other symbols are dropped.
                if ((this.chart._comparisonGoodsList != null) && System.Linq.Enumerable.Any<ComparisonGoods>(this.chart._comparisonGoodsList))
                {
                    ComparisonGoods goods = System.Linq.Enumerable.FirstOrDefault<ComparisonGoods>(this.chart._comparisonGoodsList, new Func<ComparisonGoods, bool>(this.IsComparisonSymbol));
                    if (goods != null)
                    {
                        // Null points merge as an empty list, leaving just the stored series
                        // re-sorted.
                        IEnumerable<ILineDataPoint> transterPoints = (this.points == null) ? new List<ILineDataPoint>() : this.points;
                        // A symbol not yet in ComparisionDictionary starts from an empty series.
                        IEnumerable<ILineDataPoint> source = transterPoints.Union<ILineDataPoint>((this.chart.ComparisionDictionary.ContainsKey(this.comparisonSymbol) ? this.chart.ComparisionDictionary[this.comparisonSymbol] : null) ?? new List<ILineDataPoint>(), new DataPointComparer<ILineDataPoint>());
                        if (dateSelector == null)
                        {
                            dateSelector = z => z.Date;
                        }
                        List<ILineDataPoint> allPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                        List<ComparisonGoods> goodsList = new List<ComparisonGoods>();
                        // The list is copied and put back as the comparison set. Only this
                        // symbol's stored series, formula and plots are replaced, so the other
                        // comparisons keep theirs.
                        goodsList.AddRange(this.chart._comparisonGoodsList);
                        this.chart.ComparisionDictionary.Remove(this.comparisonSymbol);
                        this.chart._comparisonGoodsList = goodsList;
                        // Only this one symbol is re-added after the removal; the merged,
                        // date-sorted points become its stored series.
                        this.chart.ComparisionDictionary.Add(this.comparisonSymbol, allPoints);
                        // A fresh FormulaModel("main") is built on each merge, so the plots below
                        // come from its indicator list, not from the previous formula.
                        DisplayFormula formula = new DisplayFormula(new FormulaModel("main"), new ChartDataSet(allPoints), this.chart, goods);
                        ScaleLayer mainScaleLayer = this.chart.GetMainScaleLayer();
                        // Without a main scale layer the dictionary still holds the merged series,
                        // but no formula is attached and no refresh runs.
                        if (mainScaleLayer != null)
                        {
                            formula.PlotBases.Clear();
                            // Plots are rebuilt from the formula's indicator list once this
                            // symbol's old formula and plots have left the main scale layer.
                            mainScaleLayer.ComparisonFormulas.RemoveAll(f => f.ComparionGoodsInfo.Symbol == this.comparisonSymbol);
                            // The matching plots are collected with ToList before Delete is
                            // called, so the deletions do not run while AllPlots is being
                            // enumerated.
                            mainScaleLayer.AllPlots.OfType<ComparisonPlot>().Where(p => p.CurrentGoods.Symbol == this.comparisonSymbol).ToList().ForEach(p => p.Delete());
                            foreach (IndicatorModel model in formula.FormulaModel.IndicatorList)
                            {
                                ComparisonPlot item = new ComparisonPlot(model, this.chart, goods) {
                                    IsActive = true,
                                    ScaleLayer = mainScaleLayer
                                };
                                mainScaleLayer.AllPlots.Add(item);
                                formula.PlotBases.Add(item);
                            }
                            mainScaleLayer.ComparisonFormulas.Add(formula);
                            formula.ScaleLayer = mainScaleLayer;
                            this.chart.Refresh(true);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain string equality, ordinal and case-sensitive; a null entry in the goods list
            /// throws here.
            /// </summary>
            public bool IsComparisonSymbol(ComparisonGoods z)
            {
                return (z.Symbol == this.comparisonSymbol);
            }
        }

        /// <summary>
        /// Loads the bars that precede the chart's earliest point, prepends them, and then moves
        /// the view to the join between old and new data.
        /// </summary>
        private sealed class MoreHistoryLoader
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> minDateSelector;
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public int exchangeCode;
            public string goodsCode;
            public ZalriLia.Chart.WPF.Chart chart;
            public ZalriLia.Chart.Data.EnumTypes.CycleType cycleType;
            public TimeSpan timeSpan;
            public int maxLoadRecordCount;

            // Methods
            public void Load()
            {
                List<ILineDataPoint> tmpPoints;
                LoadHistoryCycleDataByCycleTypeEventHandler handle;
                List<ILineDataPoint> dataport;
                IOHLCDataPoint point;
                IOHLCDataPoint point2;
                if (minDateSelector == null)
                {
                    minDateSelector = z => z.Date;
                }
                // The request's upper bound starts at the earliest loaded date, or at DateTime.Now
                // when there is no data yet.
                LoadedHistoryView view = new LoadedHistoryView {
                    owner = this,
                    maxTime = ((this.chart.DataSet == null) || ((this.chart.DataSet.DataPoints == null) || !System.Linq.Enumerable.Any<ILineDataPoint>(this.chart.DataSet.DataPoints))) ? System.DateTime.Now : System.Linq.Enumerable.Min<ILineDataPoint, DateTime>(this.chart.DataSet.DataPoints, minDateSelector)
                };
                // One bar span is subtracted so that the request ends before the earliest existing
                // bar: an earliest date of 10:00 with a 5-minute span gives 09:55.
                view.maxTime = view.maxTime.AddTicks(-this.timeSpan.Ticks);
                this.chart.DataSet = this.chart.DataSet ?? new ChartDataSet();
                tmpPoints = null;
                // The event is copied to a local so that the null check and the invocation use the
                // same delegate.
                handle = this.chart.LoadHistoryCycleDataByCycleType;
                if (handle != null)
                {
                    // Requests everything from DateTime.MinValue up to maxTime, capped at
                    // maxLoadRecordCount records.
                    tmpPoints = handle(this.exchangeCode, this.goodsCode, this.cycleType, this.timeSpan, DateTime.MinValue, view.maxTime, this.maxLoadRecordCount);
                }
                dataport = new List<ILineDataPoint>();
                // If no handler is attached or it returns nothing, the series is unchanged and
                // Show is never queued.
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    dataport.AddRange(this.chart.CaclulateCycleDataIncrease(tmpPoints));
                    if ((this.chart.DataSet.DataPoints != null) && dataport.Any<ILineDataPoint>())
                    {
                        
                         // Pairs the chart's first stored point with the last point of the loaded
                         // list, so that the old first bar's change is measured against the
                         // adjoining loaded bar.
                         point = this.chart.DataSet.DataPoints[0] as IOHLCDataPoint;
                         point2 = tmpPoints[tmpPoints.Count - 1] as IOHLCDataPoint;
                        if ((point != null) && (point2 != null))
                        {
                            // For closes of 11 and 10, Increase becomes (11 - 10) / 10 = 0.1 and
                            // IncreaseValue becomes 1; a zero close from the loaded bar sets both
                            // to 0 instead of dividing.
                            point.Increase = !point2.Close.Equals(0f) ? ((point.Close - point2.Close) / point2.Close) : 0f;
                            point.IncreaseValue = !point2.Close.Equals(0f) ? (point.Close - point2.Close) : 0f;
                        }
                        // The existing points follow the loaded ones, and the sort below puts the
                        // combined list in date order.
                        dataport.AddRange(this.chart.DataSet.DataPoints);
                    }
                    ChartDataSet dataSet = this.chart.DataSet;
                    List<ILineDataPoint> source = dataport;
                    if (dateSelector == null)
                    {
                        dateSelector = z => z.Date;
                    }
                    dataSet.DataPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                    this.chart.Dispatcher.BeginInvoke(new Action(view.Show), DispatcherPriority.Background, new object[0]);
                }
            }
            /// <summary>
            /// Carries maxTime from Load to the deferred Show call.
            /// </summary>
            internal sealed class LoadedHistoryView
            {
               
                public MoreHistoryLoader owner;
                public DateTime maxTime;

                public void Show()
                {
                    AllDateScaler scaler = (AllDateScaler)this.owner.chart.DateScaler;
                    // Dates are set from the loader's timeSpan rather than the chart's
                    // CurrentTimeFrame.
                    scaler.SetDates(this.owner.chart.DataSet.DataPoints, this.owner.timeSpan, false);
                    // Adding the span back gives the earliest date from before the load (10:00 in
                    // the example above), so the visible range ends where the newly loaded history
                    // joins the old data.
                    scaler.DesiredEndDate = this.maxTime.AddTicks(this.owner.timeSpan.Ticks);
                    this.owner.chart.Refresh(true);
                    this.owner.chart.RefreshComparsionGoods();
                }
            }
        }

        /// <summary>
        /// Resets the chart's _crossHairGrid_ClickTik after an interval.
        /// </summary>
        private sealed class CrossHairClickTimer
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart chart;
            public DispatcherTimer timer;

            // Methods
            public void OnTick(object cs, EventArgs ce)
            {
                // The timer is disabled on its first tick, so each enable yields a single reset of
                // _crossHairGrid_ClickTik to 0.
                this.timer.IsEnabled = false;
                this.chart._crossHairGrid_ClickTik = 0;
            }
        }

        /// <summary>
        /// Rebuilds the panes, controls and data for a new cycle type, starting from an empty data
        /// set.
        /// </summary>
        private sealed class CycleTypeChange
        {
            // Fields
            private static Func<RowDefinition, double> heightSelector;
            public ZalriLia.Chart.WPF.Chart chart;
            public ZalriLia.Chart.Data.EnumTypes.CycleType cycleType;
            public TimeSpan timeSpan;
            public ZalriLia.Chart.Data.Models.GoodsInfo goods;
            public int maxLoadRecordCount;
            public bool refreshNow;
            public bool isFromTimesharing;

            // Methods
            public void Apply()
            {
                // The old series is discarded before any branch runs, so every cycle type starts
                // from an empty data set.
                this.chart.DataSet = new ChartDataSet();
                switch (cycleType)
                {
                    // Time-sharing hides the date slider and the download button and starts the
                    // time-sharing timer.
                    case CycleType.TimeSharing:
                        this.chart.ChangePanesClear();
                        this.chart.DateChartSlider.Visibility = System.Windows.Visibility.Collapsed;
                        this.chart._downloadMoreButton.Visibility = System.Windows.Visibility.Collapsed;
                        this.chart.OpenTimeSharePlot(this.chart.CurrentGoods);
                        this.chart._timeSharingTimer.Start();
                        this.chart.SetDatesAndRefresh(this.refreshNow, true);
                        break;

                    // Tik shows the slider, keeps the download button hidden and stops the
                    // time-sharing timer.
                    case CycleType.Tik:
                        this.chart.ChangePanesClear();
                        this.chart.DateChartSlider.Visibility = System.Windows.Visibility.Visible;
                        this.chart._downloadMoreButton.Visibility = System.Windows.Visibility.Collapsed;
                        this.chart._timeSharingTimer.Stop();
                        this.chart.CreateTikChart(this.chart.CurrentGoods);
                        this.chart.SetDatesAndRefresh(this.refreshNow, true);
                        break;

                    // Other cycles leave the download button's visibility as it was.
                    default:
                        // Leaving time-sharing re-adds the panes cached by
                        // CycleTypePropertyChange.
                        if (this.isFromTimesharing)
                        {
                            this.chart.ChangePanesClear();
                            foreach (ChartPane pane in this.chart._chartCachePanes)
                            {
                                if (heightSelector == null)
                                {
                                    heightSelector = z => z.Height.Value;
                                }
                                // Each cached pane gets the tallest current row's Height.Value, or
                                // 1.0 when the grid has no rows; the value is recomputed for every
                                // pane because the grid's rows can change as panes are added.
                                double num = (this.chart._chartPanesGrid.RowDefinitions.Count <= 0) ? 1.0 : this.chart._chartPanesGrid.RowDefinitions.Max<RowDefinition>(heightSelector);
                                this.chart.AddChartPane(pane, num, this.chart.IsMainChartPane(pane));
                            }
                        }
                        this.chart._timeSharingTimer.Stop();
                        this.chart.DateChartSlider.Visibility = System.Windows.Visibility.Visible;
                        // History is loaded up to DateTime.Now for the new goods and cycle, then
                        // passed through CaclulateCycleDataIncrease.
                        this.chart.DataSet.DataPoints = this.chart.CaclulateCycleDataIncrease(this.chart.OnLoadHistoryCycleData(this.goods, this.cycleType, this.timeSpan, this.maxLoadRecordCount, DateTime.Now));
                        this.chart.SetDatesAndRefresh(this.refreshNow, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Resets the date scaler from the current series and optionally redraws.
        /// </summary>
        private sealed class DatesSetter
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart chart;
            public bool isupdateBar;
            public bool refreshNow;

            // Methods
            public void Apply()
            {
                // DataSet is dereferenced without a null check, and the cast requires an
                // AllDateScaler.
                AllDateScaler scaler = (AllDateScaler)this.chart.DateScaler;
                scaler.SetDates(this.chart.DataSet.DataPoints, this.chart.CurrentTimeFrame, false);
                if (this.isupdateBar)
                {
                    // With 200 records NumBars becomes 199.
                    scaler.NumBars = this.chart.RecordCountInternal - 1;
                }
                // An empty or null series still resets the scaler's dates but skips the refresh.
                if ((this.chart.DataSet.DataPoints != null) && this.chart.DataSet.DataPoints.Any<ILineDataPoint>())
                {
                    this.chart.Refresh(this.refreshNow);
                }
            }
        }

        /// <summary>
        /// Reacts to a change of the CycleType property.
        /// </summary>
        private sealed class CycleTypePropertyChange
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart chart;
            public bool isFromTimesharing;

            // Methods
            public void Apply()
            {
                // When the new type is time-sharing, the panes that are not time-spanning are
                // snapshotted into _chartCachePanes so that CycleTypeChange can restore them when
                // leaving time-sharing.
                if (CycleType.TimeSharing == this.chart.CycleType)
                {
                    this.chart._chartCachePanes.Clear();
                    foreach (ChartPane pane in this.chart._chartPanes)
                    {
                        if (!pane.IsTimeSpaning)
                        {
                            this.chart._chartCachePanes.Add(pane);
                        }
                    }
                }
                // With comparisons present, false is passed as the first argument and the
                // comparisons are refreshed afterwards; otherwise true is passed and no comparison
                // refresh follows.
                if ((this.chart._comparisonGoodsList != null) && this.chart._comparisonGoodsList.Any<ComparisonGoods>())
                {
                    this.chart.OnCycleTypeChanged(false, this.isFromTimesharing);
                    this.chart.RefreshComparsionGoods();
                }
                else
                {
                    this.chart.OnCycleTypeChanged(true, this.isFromTimesharing);
                }
            }
        }

        /// <summary>
        /// Forwards a bar update for a goods code to the chart.
        /// </summary>
        private sealed class GoodsUpdate
        {
            // Fields
            public Chart chart;
            public IBarDataPoint barDataPoint;
            public string goodsCode;

            // Methods
            public void Apply()
            {
                // The update is dropped unless both the bar and the goods code are non-null.
                if (this.barDataPoint != null && this.goodsCode != null)
                {
                    this.chart.UpdateGoods(this.goodsCode, this.barDataPoint);
                }
            }
        }
    }
}
