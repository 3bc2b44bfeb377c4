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
        private static ProgramModel bp(FormulaModel formulaModel)
        {
             return formulaModel.EditProgram; 
        }

        private static bool bq(ProgramModel model)
        {
             return (model != (ProgramModel) null); 
        }

        private static FormulaModel br(DisplayFormula displayFormula)
        {
             return displayFormula.FormulaModel; 
        }

        private static ProgramModel bs(FormulaModel formulaModel)
        {
             return formulaModel.EditProgram; 
        }

        private static bool bt(ProgramModel model)
        {
             return (model != (ProgramModel) null); 
        }

        private static Func<RowDefinition, double> aj;
        private static Func<RowDefinition, double> ak;

        private static double be(RowDefinition row)
        {
             return row.Height.Value;
        }

        private static double bf(RowDefinition row)
        {
             return row.Height.Value;
        }

        private void bd(object sender, RoutedEventArgs e)
        {
             OpenFormulEditer();
        }

        private sealed class a
        {
            // Fields
            public Chart eu;
            public System.Collections.Generic.List<ComparisonGoods> goodsList;

            // Methods
            public void ev()
            {
                
                // Null or empty lists are ignored and leave the current comparison as it is;
                // otherwise all existing comparison series are cleared before the list is rebuilt.
                if ((this.goodsList != null) && System.Linq.Enumerable.Any<ComparisonGoods>(this.goodsList))
                {
                    this.eu.ClearComparison();
                    // In the intraday view comparison formulas are added without a data set or
                    // pane; in other periods each symbol's history is loaded and drawn on the main
                    // pane.
                    if (this.eu.CycleType == CycleType.TimeSharing)
                    {
                        foreach (ComparisonGoods goods in this.goodsList)
                        {
                            this.eu.AddComparisonFormula(null, null, goods);
                        }
                        this.eu._comparisonGoodsList = this.goodsList;
                        this.eu.Refresh(true);
                    }
                    else
                    {
                        this.eu._comparisonGoodsList = this.goodsList;
                        ChartPane mainChartPane = this.eu.GetMainChartPane();
                        foreach (ComparisonGoods goods in this.goodsList)
                        {
                            // Null goods, blank symbols and the chart's own symbol are skipped, so
                            // the instrument is never compared with itself.
                            if (((goods != null) && !string.IsNullOrWhiteSpace(goods.Symbol)) && (string.CompareOrdinal(goods.Symbol, this.eu.CurrentSymbol) != 0))
                            {
                                System.Collections.Generic.List<ILineDataPoint> comparisonDataSet = this.eu.LoadComparisonDataSet(goods);
                                if (comparisonDataSet != null)
                                {
                                    // Dictionary.Add throws on a duplicate key, so a symbol listed
                                    // twice in goodsList would throw here; ClearComparison above
                                    // is relied on to empty the dictionary first.
                                    this.eu.ComparisionDictionary.Add(goods.Symbol, comparisonDataSet);
                                    if (mainChartPane != null)
                                    {
                                        this.eu.AddComparisonFormula(new ChartDataSet(comparisonDataSet), mainChartPane, goods);
                                    }
                                }
                            }
                        }
                        this.eu.Refresh(true);
                    }
                }
            }
        }

        private sealed class b
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public Chart ew;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void ey()
            {
                List<ILineDataPoint> tmpPoints = (points != null) ? points.ToList<ILineDataPoint>() : null;
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    this.ew.DataSet = this.ew.DataSet ?? new ChartDataSet();
                    List<ILineDataPoint> maxPoints = (this.ew.DataSet.DataPoints == null) ? new List<ILineDataPoint>() : this.ew.DataSet.DataPoints;
                    // Union with DataPointComparer drops incoming points that match ones already
                    // held, so repeated pushes of the same bars do not duplicate them; the result
                    // is then re-sorted by date because Union keeps input order, not date order.
                    IEnumerable<ILineDataPoint> allPoints = tmpPoints.Union<ILineDataPoint>(maxPoints, new DataPointComparer<ILineDataPoint>());
                    ChartDataSet dataSet = this.ew.DataSet;
                    Chart eW=this.ew;
                    IEnumerable<ILineDataPoint> source = allPoints;
                    if (dateSelector == null)
                    {
                        dateSelector = (z) => z.Date;
                    }
 
                    // The increase values are recomputed over the whole merged, date-ordered list,
                    // since each bar's change depends on the bar before it and new points may land
                    // anywhere in the sequence.
                    dataSet.DataPoints = eW.CaclulateCycleDataIncrease(source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>());
                    // Scaler and redraw run later at Background priority so they read the merged
                    // DataPoints after this assignment has finished.
                    this.ew.Dispatcher.BeginInvoke(new Action(this.UpdateDates), DispatcherPriority.Background, new object[0]);
                }
            }

            private void UpdateDates()
            {
                AllDateScaler scaler = (AllDateScaler)this.ew.DateScaler; 
                scaler.SetDates(this.ew.DataSet.DataPoints, this.ew.CurrentTimeFrame, false);
                this.ew.Refresh(true);
                this.ew.RefreshComparsionGoods();
            }
        }

        private sealed class c
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public Chart fb;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void fd()
            {
                List<ILineDataPoint> tmpPoints = (points != null) ? points.ToList<ILineDataPoint>() : null;
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    this.fb.DataSet = this.fb.DataSet ?? new ChartDataSet();
                    ChartDataSet dataSet = this.fb.DataSet;
                    // Unlike the append path this replaces the data with the incoming points only,
                    // sorted by date, with no merge and no increase calculation.
                    var source = points;
                    if (dateSelector == null)
                    {
                        dateSelector = (z) => z.Date;
                    }
                    dataSet.DataPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                    // Intraday data is pushed into the time-sharing formula only once that formula
                    // exists; otherwise the points are just stored.
                    if (this.fb.timeSharingFormulaModel != null)
                    {
                        this.fb.timeSharingFormulaModel.UpdateTimeSharingData(this.fb.DataSet);
                        this.fb.Refresh(true);
                    }
                }
            }
        }

        private sealed class f
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public string comparisonSymbol;
            public Chart ff;
            public System.Collections.Generic.IEnumerable<ILineDataPoint> points;

            // Methods
            public void fh()
            {
                if ((this.ff._comparisonGoodsList != null) && System.Linq.Enumerable.Any<ComparisonGoods>(this.ff._comparisonGoodsList))
                {
                    ComparisonGoods goods = System.Linq.Enumerable.FirstOrDefault<ComparisonGoods>(this.ff._comparisonGoodsList, new Func<ComparisonGoods, bool>(this.fi));
                    if (goods != null)
                    {
                        IEnumerable<ILineDataPoint> transterPoints = (this.points == null) ? new List<ILineDataPoint>() : this.points;
                        // A symbol not yet in ComparisionDictionary starts from an empty series.
                        IEnumerable<ILineDataPoint> source = transterPoints.Union<ILineDataPoint>((this.ff.ComparisionDictionary.ContainsKey(this.comparisonSymbol) ? this.ff.ComparisionDictionary[this.comparisonSymbol] : null) ?? new List<ILineDataPoint>(), new DataPointComparer<ILineDataPoint>());
                        if (dateSelector == null)
                        {
                            dateSelector = z => z.Date;
                        }
                        List<ILineDataPoint> allPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                        List<ComparisonGoods> goodsList = new List<ComparisonGoods>();
                        // The list is copied before ClearComparison, which may reset
                        // _comparisonGoodsList, and then put back so the comparison set survives
                        // the rebuild.
                        goodsList.AddRange(this.ff._comparisonGoodsList);
                        this.ff.ClearComparison();
                        this.ff._comparisonGoodsList = goodsList;
                        // Only this one symbol is re-added after the clear; the merged,
                        // date-sorted points become its stored series.
                        this.ff.ComparisionDictionary.Add(this.comparisonSymbol, allPoints);
                        DisplayFormula formula = new DisplayFormula(new FormulaModel("main"), new ChartDataSet(allPoints), this.ff, goods);
                        ScaleLayer mainScaleLayer = this.ff.GetMainScaleLayer();
                        if (mainScaleLayer != null)
                        {
                            formula.PlotBases.Clear();
                            // Plots are rebuilt from the formula's indicator list so the main
                            // scale layer holds exactly one comparison formula for this update.
                            mainScaleLayer.ComparisonFormulas.Clear();
                            foreach (IndicatorModel model in formula.FormulaModel.IndicatorList)
                            {
                                ComparisonPlot item = new ComparisonPlot(model, this.ff, goods) {
                                    IsActive = true,
                                    ScaleLayer = mainScaleLayer
                                };
                                mainScaleLayer.AllPlots.Add(item);
                                formula.PlotBases.Add(item);
                            }
                            mainScaleLayer.ComparisonFormulas.Add(formula);
                            formula.ScaleLayer = mainScaleLayer;
                            this.ff.Refresh(true);
                        }
                    }
                }
            }

            public bool fi(ComparisonGoods z)
            {
                return (z.Symbol == this.comparisonSymbol);
            }
        }

        private sealed class g
        {
            // Fields
            private static Func<ILineDataPoint, DateTime> minDateSelector;
            private static Func<ILineDataPoint, DateTime> dateSelector;
            public int exchangeCode;
            public string goodsCode;
            public ZalriLia.Chart.WPF.Chart fk;
            public ZalriLia.Chart.Data.EnumTypes.CycleType cycleType;
            public TimeSpan timeSpan;
            public int maxLoadRecordCount;

            // Methods
            public void fn()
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
                h h = new h {
                    owner = this,
                    maxTime = ((this.fk.DataSet == null) || ((this.fk.DataSet.DataPoints == null) || !System.Linq.Enumerable.Any<ILineDataPoint>(this.fk.DataSet.DataPoints))) ? System.DateTime.Now : System.Linq.Enumerable.Min<ILineDataPoint, DateTime>(this.fk.DataSet.DataPoints, minDateSelector)
                };
                // The request upper bound is one period before the oldest loaded bar, so the bar
                // already on screen is not requested again; with no data the bound is one period
                // before now.
                h.maxTime = h.maxTime.AddTicks(-this.timeSpan.Ticks);
                this.fk.DataSet = this.fk.DataSet ?? new ChartDataSet();
                tmpPoints = null;
                handle = this.fk.LoadHistoryCycleDataByCycleType;
                if (handle != null)
                {
                    // The handler is optional; with none attached nothing is loaded and the
                    // existing data set is left untouched.
                    tmpPoints = handle(this.exchangeCode, this.goodsCode, this.cycleType, this.timeSpan, DateTime.MinValue, h.maxTime, this.maxLoadRecordCount);
                }
                dataport = new List<ILineDataPoint>();
                if ((tmpPoints != null) && tmpPoints.Any<ILineDataPoint>())
                {
                    dataport.AddRange(this.fk.CaclulateCycleDataIncrease(tmpPoints));
                    if ((this.fk.DataSet.DataPoints != null) && dataport.Any<ILineDataPoint>())
                    {
                        
                         // DataPoints[0] is the oldest existing bar and tmpPoints' last item the
                         // newest loaded one, so this joins the two series: the old first bar gets
                         // its change against the bar just before it. Example: closes 10 then 11
                         // give Increase 0.1 and IncreaseValue 1.
                         point = this.fk.DataSet.DataPoints[0] as IOHLCDataPoint;
                         point2 = tmpPoints[tmpPoints.Count - 1] as IOHLCDataPoint;
                        if ((point != null) && (point2 != null))
                        {
                            IOHLCDataPoint local3 = point;
                            // A zero previous close would divide by zero, so both change values
                            // fall back to 0.
                            local3.Increase = !point2.Close.Equals(0f) ? ((point.Close - point2.Close) / point2.Close) : 0f;
                            IOHLCDataPoint local4 = point;
                            local4.IncreaseValue = !point2.Close.Equals(0f) ? (point.Close - point2.Close) : 0f;
                        }
                        // Existing bars are appended only when the loaded set produced points; the
                        // final date sort fixes their order either way.
                        dataport.AddRange(this.fk.DataSet.DataPoints);
                    }
                    ChartDataSet dataSet = this.fk.DataSet;
                    List<ILineDataPoint> source = dataport;
                    if (dateSelector == null)
                    {
                        dateSelector = z => z.Date;
                    }
                    dataSet.DataPoints = source.OrderBy<ILineDataPoint, DateTime>(dateSelector).ToList<ILineDataPoint>();
                    this.fk.Dispatcher.BeginInvoke(new Action(h.fr), DispatcherPriority.Background, new object[0]);
                }
            }
            internal sealed class h
            {
               
                public g owner;
                public DateTime maxTime;

                public void fr()
                {
                    AllDateScaler scaler = (AllDateScaler)this.owner.fk.DateScaler;
                    scaler.SetDates(this.owner.fk.DataSet.DataPoints, this.owner.timeSpan, false);
                    // DesiredEndDate adds the period back to the request bound, giving the old
                    // oldest bar's date, so the view stays where it was instead of jumping to the
                    // newly loaded history.
                    scaler.DesiredEndDate = this.maxTime.AddTicks(this.owner.timeSpan.Ticks);
                    this.owner.fk.Refresh(true);
                    this.owner.fk.RefreshComparsionGoods();
                }
            }
        }

        private sealed class j
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart fs;
            public DispatcherTimer timer;

            // Methods
            public void ft(object cs, EventArgs ce)
            {
                this.timer.IsEnabled = false;
                // Resetting the click tick when the timer fires ends the crosshair double-click
                // window; the timer is switched off so it fires only once per start.
                this.fs._crossHairGrid_ClickTik = 0;
            }
        }

        private sealed class k
        {
            // Fields
            private static Func<RowDefinition, double> heightSelector;
            public ZalriLia.Chart.WPF.Chart fu;
            public ZalriLia.Chart.Data.EnumTypes.CycleType cycleType;
            public TimeSpan timeSpan;
            public ZalriLia.Chart.Data.Models.GoodsInfo goods;
            public int maxLoadRecordCount;
            public bool refreshNow;
            public bool isFromTimesharing;

            // Methods
            public void fw()
            {
                // Every period change starts with an empty data set, so nothing from the previous
                // period is carried over.
                this.fu.DataSet = new ChartDataSet();
                switch (cycleType)
                {
                    case CycleType.TimeSharing:
                        // Intraday and one-minute views rebuild their panes from scratch and hide
                        // the download-more button, since older history is not appended in those
                        // modes.
                        this.fu.ChangePanesClear();
                        this.fu.DateChartSlider.Visibility = System.Windows.Visibility.Collapsed;
                        this.fu._downloadMoreButton.Visibility = System.Windows.Visibility.Collapsed;
                        this.fu.OpenTimeSharePlot(this.fu.CurrentGoods);
                        this.fu._timeSharingTimer.Start();
                        this.fu.SetDatesAndRefresh(this.refreshNow, true);
                        break;

                    case CycleType.Tik:
                        this.fu.ChangePanesClear();
                        this.fu.DateChartSlider.Visibility = System.Windows.Visibility.Visible;
                        this.fu._downloadMoreButton.Visibility = System.Windows.Visibility.Collapsed;
                        this.fu._timeSharingTimer.Stop();
                        this.fu.CreateTikChart(this.fu.CurrentGoods);
                        this.fu.SetDatesAndRefresh(this.refreshNow, true);
                        break;

                    default:
                        // Returning from the intraday view restores the panes cached before
                        // switching, each given the tallest current row height, or 1.0 when the
                        // grid has no rows.
                        if (this.isFromTimesharing)
                        {
                            this.fu.ChangePanesClear();
                            foreach (ChartPane pane in this.fu._chartCachePanes)
                            {
                                if (heightSelector == null)
                                {
                                    heightSelector = z => z.Height.Value;
                                }
                                double num = (this.fu._chartPanesGrid.RowDefinitions.Count <= 0) ? 1.0 : this.fu._chartPanesGrid.RowDefinitions.Max<RowDefinition>(heightSelector);
                                this.fu.AddChartPane(pane, num, this.fu.IsMainChartPane(pane));
                            }
                        }
                        this.fu._timeSharingTimer.Stop();
                        this.fu.DateChartSlider.Visibility = System.Windows.Visibility.Visible;
                        this.fu.DataSet.DataPoints = this.fu.CaclulateCycleDataIncrease(this.fu.OnLoadHistoryCycleData(this.goods, this.cycleType, this.timeSpan, this.maxLoadRecordCount, DateTime.Now));
                        this.fu.SetDatesAndRefresh(this.refreshNow, true);
                        break;
                }
            }
        }

        private sealed class l
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart fy;
            public bool isupdateBar;
            public bool refreshNow;

            // Methods
            public void fz()
            {
                AllDateScaler scaler = (AllDateScaler)this.fy.DateScaler;
                scaler.SetDates(this.fy.DataSet.DataPoints, this.fy.CurrentTimeFrame, false);
                if (this.isupdateBar)
                {
                    // NumBars is one less than the record count, as the scaler counts from zero.
                    scaler.NumBars = this.fy.RecordCountInternal - 1;
                }
                // Nothing is redrawn while the data set is empty.
                if ((this.fy.DataSet.DataPoints != null) && this.fy.DataSet.DataPoints.Any<ILineDataPoint>())
                {
                    this.fy.Refresh(this.refreshNow);
                }
            }
        }

        private sealed class m
        {
            // Fields
            public ZalriLia.Chart.WPF.Chart ga;
            public bool isFromTimesharing;

            // Methods
            public void gb()
            {
                if (CycleType.TimeSharing == this.ga.CycleType)
                {
                    // Before leaving the intraday view the non-time-sharing panes are cached so
                    // the next period change can restore them.
                    this.ga._chartCachePanes.Clear();
                    foreach (ChartPane pane in this.ga._chartPanes)
                    {
                        if (!pane.IsTimeSpaning)
                        {
                            this.ga._chartCachePanes.Add(pane);
                        }
                    }
                }
                // With comparisons active the change is run without an immediate refresh, because
                // RefreshComparsionGoods reloads the overlays and redraws afterwards.
                if ((this.ga._comparisonGoodsList != null) && this.ga._comparisonGoodsList.Any<ComparisonGoods>())
                {
                    this.ga.OnCycleTypeChanged(false, this.isFromTimesharing);
                    this.ga.RefreshComparsionGoods();
                }
                else
                {
                    this.ga.OnCycleTypeChanged(true, this.isFromTimesharing);
                }
            }
        }

        private sealed partial class n
        {
            // Fields
            public Chart gc;
            public IBarDataPoint barDataPoint;
            public string goodsCode;

            // Methods
            public void gd()
            {
                if (this.barDataPoint != null && this.goodsCode != null)
                {
                    this.gc.UpdateGoods(this.goodsCode, this.barDataPoint);
                }
            }
        }
    }
}
