/*
 * Feeds data into the chart, manages its comparison symbols, and exposes its record-count and
 * pointer settings. Public update methods return at once: they pass a small helper object, holding
 * the chart and the incoming points or goods, either to the dispatcher at Background priority or
 * to a worker task. Comparison state lives in the goods list, two dictionaries (per-period and
 * time-sharing), and comparison plots on the main scale layer, which is found by searching every
 * pane for a layer holding the main formula. ClearComparison tears all of these down. Redraws go
 * through Refresh, which queues DrawingChart on the dispatcher unless LockPainting is set.
 */
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Controls.QuickTimeSpan;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart : System.Windows.Controls.Control
    {
        #region dependence property
        public LinePlotType LinePlotType
        {
            get { return (LinePlotType)GetValue(LinePlotTypeProperty); }
            set { SetValue(LinePlotTypeProperty, value); }
        }

        /// <summary>
        /// Read by DownloadNextDataBlock on the calling thread and handed to the history loader as
        /// the size of each extra block.
        /// </summary>
        public int MaxLoadRecordCount
        {
            get { return (int)GetValue(MaxLoadRecordCountProperty); }
            set { SetValue(MaxLoadRecordCountProperty, value); }
        }

        /// <summary>
        /// For non-time-sharing cycles this is the value MaxRecordCountInternal returns; in
        /// time-sharing mode it is ignored.
        /// </summary>
        public int MaxRecordCount
        {
            get { return (int)GetValue(MaxRecordCountProperty); }
            set { SetValue(MaxRecordCountProperty, value); }
        }

        public int MinRecordCount
        {
            get { return (int)GetValue(MinRecordCountProperty); }
            set { SetValue(MinRecordCountProperty, value); }
        }

        /// <summary>
        /// Returns the live list held by the chart, so ClearComparison empties the same instance
        /// callers may be holding.
        /// </summary>
        public List<ComparisonGoods> ComparisonGoodsList
        {
            get { return _comparisonGoodsList; }
        }

        /// <summary>
        /// In time-sharing mode the max, min and current record counts all collapse to
        /// _timeSharingMaxPointCount, so the user-set counts only apply to the other cycle types.
        /// </summary>
        internal int MaxRecordCountInternal
        {
            get { return CycleType == CycleType.TimeSharing ? _timeSharingMaxPointCount : MaxRecordCount; }
        }

        internal int MinRecordCountInternal
        {
            get { return CycleType == CycleType.TimeSharing ? _timeSharingMaxPointCount : MinRecordCount; }
        }

        internal int RecordCountInternal
        {
            get { return CycleType == CycleType.TimeSharing ? _timeSharingMaxPointCount : RecordCount; }
        }

        /// <summary>
        /// The setter remembers in _oldPointerType the last mode that was neither Locked nor
        /// Drawing. Any new value other than Locked, Drawing included, clears CurrentDrawingTool.
        /// Assigning the current value does nothing, so the active tool is kept.
        /// </summary>
        public PointerType PointerType
        {
            get { return _pointerType; }
            set
            {
                if (value != _pointerType)
                {
                    if (value != PointerType.Locked && value != PointerType.Drawing)
                    {
                        _oldPointerType = value;
                    }

                    _pointerType = value;

                    if (_pointerType != PointerType.Locked)
                    {
                        CurrentDrawingTool = null;
                    }
                }
            }
        }

        public int RecordCount
        {
            get { return (int)GetValue(RecordCountProperty); }
            set { SetValue(RecordCountProperty, value); }
        }

        public Visibility ShowDrawingTool
        {
            get { return (Visibility)GetValue(ShowDrawingToolProperty); }
            set { SetValue(ShowDrawingToolProperty, value); }
        }

        /// <summary>
        /// Plain CLR property, not a dependency property, so it cannot be bound or styled like the
        /// ones above.
        /// </summary>
        public bool ShowLegendArrows { get; set; }

        public QuickTimeSpan TimeSpanPicker
        {
            get { return _timeSpanControl; }
            set { _timeSpanControl = value; }
        }

        /// <summary>
        /// AddComparisonFormula keys the time-sharing dictionary below by GoodsCode.
        /// ClearComparison empties both dictionaries.
        /// </summary>
        internal Dictionary<string, List<ILineDataPoint>> ComparisionDictionary { get; set; }

        internal Dictionary<string, List<ILineDataPoint>> ComparisionTimeShareDic { get; set; }

        /// <summary>
        /// Yields an empty string rather than null when there is no current goods or its Symbol is
        /// blank or whitespace.
        /// </summary>
        internal string CurrentSymbol
        {
            get
            {
                var goods = CurrentGoods;

                return goods == null || string.IsNullOrWhiteSpace(goods.Symbol) ? string.Empty : goods.Symbol;
            }
        }

        internal ChartDataSet DataSet { get; set; }

        internal IDateScaler DateScaler { get; set; }

        /// <summary>
        /// Refresh checks this under _lockObject; while it is true, refresh requests are dropped
        /// rather than deferred.
        /// </summary>
        internal bool LockPainting { get; set; }
        #endregion


        #region common function
        /// <summary>
        /// The pane returned by the first AddFormula call is fed into every later call, so all
        /// formulas created here share one pane. Refresh(true) runs even when no formulas were
        /// created.
        /// </summary>
        public void AddIndicator()
        {
            var displayFormuales = DisplayFormula.CreateDisplayFormula(DataSet, this);
            if (displayFormuales != null)
            {
                ChartPane pane = null;
                foreach (var formula in displayFormuales)
                {
                    pane = AddFormula(formula, false, pane, false);
                }
            }

            Refresh(true);
        }

        public void ClearComparison()
        {
            // clear comparison goods list
            if (_comparisonGoodsList != null)
            {
                _comparisonGoodsList.Clear();
            }

            // clear comparison dictionary

            if ((ComparisionDictionary == null || !ComparisionDictionary.Any()) && (ComparisionTimeShareDic == null || !ComparisionTimeShareDic.Any()))
            {
                return;
            }

            ComparisionDictionary.Clear();

            // remove plot
            var scaleLayer = GetMainScaleLayer();

            if (scaleLayer == null)
            {
                return;
            }

            var allPlots = scaleLayer.AllPlots;
            // The Where is lazy; ToList below snapshots the matches, so the loop does not
            // enumerate AllPlots itself while Delete runs.
            var comparisonPlots = allPlots.Where(p => p.IsComparison);
            if (comparisonPlots == null || !comparisonPlots.Any())
            {
                return;
            }

            var deletePlotList = comparisonPlots.ToList();
            foreach (var plot in deletePlotList)
            {
                plot.Delete();
            }

            //remove formula
            scaleLayer.ComparisonFormulas.Clear();
            // The time-sharing dictionary and the formula set are only reached when the main layer
            // had comparison plots; the earlier returns leave them as they are.
            if ((ComparisionTimeShareDic != null) && ComparisionTimeShareDic.Any())
            {
                ComparisionTimeShareDic.Clear();
            }

            if ((_comparisonFommulaHsSet != null) && _comparisonFommulaHsSet.Any())
            {
                _comparisonFommulaHsSet.Clear();
            }
            
            // clear timesharing plots
            if (timeSharingFormulaModel != null)
            {
                // Time-sharing comparison plots live on the time-sharing formula's own scale
                // layer, so they are removed separately from the main layer's plots.
                var allTimeSharePlots = timeSharingFormulaModel.ScaleLayer.AllPlots;
                var timeShareComparisonPlots = allTimeSharePlots.Where(p => p.IsComparison);
                if (!timeShareComparisonPlots.Any())
                {
                    // With no time-sharing comparison plots left, the method returns here without
                    // queuing a Refresh.
                    return;
                }
                var deleteTimeSharePlots = timeShareComparisonPlots.ToList();
                foreach (PlotBase p in deleteTimeSharePlots)
                {
                    p.Delete();
                }
            }
            Refresh();
        }

        /// <summary>
        /// The parts are built first, then the drawing tool, default indicators and bottom
        /// controls. Any exception is swallowed, so a failure skips every later step without
        /// reaching the caller.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            try
            {
                BuildParts();
                InitializeDrawingTool();

                AddDefaultIndicators();
                BuildBottomControls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The list reference is captured, not copied, so changes the caller makes before the
        /// Background callback runs are seen by it.
        /// </summary>
        public void SetComparisonGoodsList(List<ComparisonGoods> goodsList)
        {
            Dispatcher.BeginInvoke(new Action(new ComparisonGoodsListSetter { chart = this, goodsList = goodsList }.Apply), DispatcherPriority.Background);
        }

        /// <summary>
        /// The task is not kept, so callers cannot wait for the merge or observe its exceptions.
        /// </summary>
        public void UpdateDataPoints(IEnumerable<ILineDataPoint> points)
        {
            // The points are merged on a worker thread; the redraw is then sent back to the
            // dispatcher.
            Task.Factory.StartNew(new DataPointsMerger { chart = this, points = points }.Merge);
        }

        /// <summary>
        /// Queued at Background priority, so it runs after pending higher-priority dispatcher work
        /// such as input and layout.
        /// </summary>
        public void UpdateTimeSharingDataPoints(IEnumerable<ILineDataPoint> points)
        {
            Dispatcher.BeginInvoke(new Action(new TimeSharingDataPointsSetter { chart = this, points = points }.Apply), DispatcherPriority.Background);
        }

        /// <summary>
        /// The symbol travels with the points so the merger can tell which comparison series they
        /// belong to.
        /// </summary>
        public void UpdateComparisonDataPoints(string comparisonSymbol, IEnumerable<ILineDataPoint> points)
        {
            Dispatcher.BeginInvoke(new Action(new ComparisonDataPointsMerger { chart = this, comparisonSymbol = comparisonSymbol, points = points }.Merge), DispatcherPriority.Background);
        }

        /// <summary>
        /// Silently does nothing while an export is running, when no goods is selected, or when the
        /// data set has no points.
        /// </summary>
        public void ExportToExcel()
        {
            if (_exportBusyIndicator.IsBusy)
            {
                return;
            }
            var goods = CurrentGoods;
            if (goods == null)
            {
                return;
            }
            if (DataSet == null || DataSet.DataPoints == null || !DataSet.DataPoints.Any())
            {
                return;
            }

            var width = ActualWidth;
            // Pins the current rendered width as an explicit Width before the export starts.
            Width = width;

            // Falls back to GoodsCode when DisplayName is null, empty or whitespace; for example,
            // a blank display name with code X gives the caption X.
            var caption = string.IsNullOrWhiteSpace(CurrentGoods.DisplayName)
                ? CurrentGoods.GoodsCode
                : CurrentGoods.DisplayName;

            var exportHelper = new ExportHelper();
            // A new helper is created and subscribed on each call; its start and completion events
            // drive the busy indicator that guards re-entry above.
            exportHelper.OnStartExport += OnStartExport;
            exportHelper.OnExportCompleted += OnExportCompleted;
            exportHelper.ExportToExcel(caption, CycleType, DataSet.DataPoints, CurrentGoods.MinUnit);
        }

        private void OnStartExport(object sender, EventArgs e)
        {
            _exportBusyIndicator.IsBusy = true;
        }

        /// <summary>
        /// An empty or whitespace message only clears the busy flag; otherwise the message is shown
        /// in a box owned by the application's main window.
        /// </summary>
        private void OnExportCompleted(string message, string caption)
        {
            _exportBusyIndicator.IsBusy = false;
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            MessageBox.Show(Application.Current.MainWindow, message, caption);
        }

        /// <summary>
        /// Returns a new LinePlot bound to the parent's scale layer, or null when the parent has no
        /// layer. The plot is not added to the layer's AllPlots here.
        /// </summary>
        internal PlotBase AddChildPlot(LinePlot parent, IndicatorModel indicatorModel, bool AllowDefaults)
        {
            var scaleLayer = parent.ScaleLayer;
            if (scaleLayer != null)
            {
                var linePlot = new LinePlot(indicatorModel, parent.GetChart());
                linePlot.InitAsNew();
                linePlot.ScaleLayer = scaleLayer;

                return linePlot;
            }

            return null;
        }

        public void AddComparisonFormula(ILineDataSet dataSet, ChartPane addToPane, GoodsInfo goodsInfo)
        {
            // 分时图对比
            if (this.CycleType == CycleType.TimeSharing && this.timeSharingFormulaModel != null)
            {
                // Ignored when goodsInfo is null, is the current goods, or its GoodsCode is
                // already in the time-sharing dictionary, so a symbol is compared at most once.
                if (goodsInfo != null && (goodsInfo.GoodsCode != CurrentGoods.GoodsCode && !ComparisionTimeShareDic.ContainsKey(goodsInfo.GoodsCode)))
                {
                    // History is loaded synchronously on the calling thread, for
                    // _timeSharingMaxPointCount points between the time-sharing model's open and
                    // close times.
                    var lineDataPoints = OnLoadHistoryTimeSpaningCycleData(goodsInfo, this._timeSharingMaxPointCount,
                        this.timeSharingFormulaModel.OpenTime, this.timeSharingFormulaModel.CloseTime);
                    var formula = DisplayFormula.TimeSharingLineFormula(this, goodsInfo, lineDataPoints);
                    this.ComparisionTimeShareDic[goodsInfo.GoodsCode] = lineDataPoints;
                    CreateComparisonPlot(formula, timeSharingFormulaModel.ScaleLayer);
                }
            }
            else
            {
                // Outside time-sharing, the comparison is wrapped in a formula model named "main"
                // over the supplied data set.
                var formula = new DisplayFormula(new FormulaModel("main"), dataSet, this, goodsInfo);
                var pane = addToPane;
                // add pane a formula
                if (addToPane == null)
                {
                    pane = new ChartPane(this);
                }

                // A new pane gets a height equal to the largest MaxHeight among existing rows, or
                // 1 when the grid has none. For example, rows with MaxHeight 200 and 350 give 350.
                if (addToPane == null)
                {
                    double value = _chartPanesGrid.RowDefinitions.Count > 0
                        ? (from rw in _chartPanesGrid.RowDefinitions select rw.MaxHeight).Max()
                        : 1;
                    AddChartPane(pane, value);
                }
                // add line to top chart
                var scalaLayer = GetMainScaleLayer();
                // Returning here can leave a pane added above with no comparison plots in it.
                if (scalaLayer == null)
                {
                    return;
                }

                // The formula's plot list is rebuilt from scratch, one ComparisonPlot per
                // indicator.
                formula.PlotBases.Clear();
                // The main layer keeps one comparison formula per symbol; an earlier one for the
                // same symbol is removed before the add.
                scalaLayer.ComparisonFormulas.RemoveAll(f => f.ComparionGoodsInfo.Symbol == goodsInfo.Symbol);
                foreach (var indicator in formula.FormulaModel.IndicatorList)
                {
                    // Each plot is marked active and attached to the main layer, then registered
                    // both in the layer's AllPlots and in the formula's PlotBases.
                    var lPlot = new ComparisonPlot(indicator, this, goodsInfo) { IsActive = true, ScaleLayer = scalaLayer };
                    scalaLayer.AllPlots.Add(lPlot);
                    formula.PlotBases.Add(lPlot);
                }

                scalaLayer.ComparisonFormulas.Add(formula);
                formula.ScaleLayer = scalaLayer;

            }

        }

        public void RemoveComparisonForLuma()
        {
        }

        /// <summary>
        /// A null formula is ignored. The formula goes into childTarget's pane when that pane can
        /// be resolved, otherwise into whatever pane AddFormula picks by default.
        /// </summary>
        internal void AddPlot(DisplayFormula formula, PlotBase childTarget)
        {
            if (formula != null)
            {
                if (childTarget != null && childTarget.ScaleLayer != null && childTarget.ScaleLayer.GetChartPane() != null)
                {
                    var pane = childTarget.ScaleLayer.GetChartPane();
                    AddFormula(formula, true, pane, false);
                }
                else
                {
                    AddFormula(formula, true);
                }
            }
        }

        /// <summary>
        /// Always returns a new list, empty when the grid or its children are absent. Only
        /// ChartPane children are included; other grid children are skipped.
        /// </summary>
        internal List<ChartPane> AllPanes()
        {
            var list = new List<ChartPane>();
            if (_chartPanesGrid == null || _chartPanesGrid.Children == null || _chartPanesGrid.Children.Count == 0)
            {
                return list;
            }

            list.AddRange(_chartPanesGrid.Children.OfType<ChartPane>());
            return list;
        }

        /// <summary>
        /// load the next data block for infinit scroll
        /// </summary>
        internal void DownloadNextDataBlock()
        {
            // These values are read on the calling thread before the task starts, because WPF
            // dependency properties such as CycleType and MaxLoadRecordCount can only be read on
            // the dispatcher thread.
            var exchangeCode = CurrentGoods.ExchangeCode;
            var goodsCode = CurrentGoods.GoodsCode;
            var cycleType = CycleType;
            var timeSpan = CurrentTimeFrame;
            var maxLoadRecordCount = MaxLoadRecordCount;
            var goods = CurrentGoods;

            Task.Factory.StartNew(() =>
            {
                if (cycleType == CycleType.TimeSharing)
                {
                    // load history time sharing data
                    var data = OnLoadHistoryTimeSpaningCycleData(goods, _timeSharingMaxPointCount, timeSharingFormulaModel.OpenTime, timeSharingFormulaModel.CloseTime);
                    // UpdateTimeSharingDataPoints queues its work on the dispatcher, which is how
                    // the data loaded on the worker reaches the UI thread.
                    UpdateTimeSharingDataPoints(data);
                }
                else
                {
                    // load more history data
                    new MoreHistoryLoader { chart = this, exchangeCode = exchangeCode, goodsCode = goodsCode, cycleType = cycleType, timeSpan = timeSpan, maxLoadRecordCount = maxLoadRecordCount }.Load();
                }
            });
        }

        /// <summary>
        /// In any mode but Locked, the crosshair grid is shown and every pane is asked to redraw
        /// its drawings. Locked only hides the crosshair.
        /// </summary>
        internal void DrawingToolExecute()
        {
            if (PointerType != PointerType.Locked)
            {
                if (_crossHairGrid.Visibility == Visibility.Collapsed)
                {
                    _crossHairGrid.Visibility = Visibility.Visible;
                }

                var panes = AllPanes();
                foreach (var pane in panes)
                {
                    pane.OnDrawing();
                }
            }
            else
            {
                if (_crossHairGrid.Visibility == Visibility.Visible)
                {
                    _crossHairGrid.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Column 0 of the panes grid sits left of the plotting area, so its width is the
        /// horizontal offset of the chart panes.
        /// </summary>
        internal double GetChartPanelOffset()
        {
            return _chartPanesGrid.ColumnDefinitions[0].ActualWidth;
        }

        /// <summary>
        /// Rounds the plotting column's width, then subtracts RightBuffer. For example, 812.6
        /// rounds to 813; with a RightBuffer of 20 the result is 793.
        /// </summary>
        internal double GetChartPaneWidth()
        {
            return Math.Round(_chartPanesGrid.ColumnDefinitions[1].ActualWidth) - RightBuffer;
        }

        /// <summary>
        /// The formula name is matched case-insensitively against each plot's parent formula. The
        /// first plot of type T is returned, searching panes, then layers, then plots in order.
        /// Null means no match.
        /// </summary>
        internal T GetPlot<T>(string formulaName) where T : PlotBase
        {
            var panes = AllPanes();
            if (panes == null || !panes.Any())
            {
                return null;
            }
            var key = formulaName.ToLower();
            foreach (var p in panes)
            {
                var scales = p.AllScaleLayers;
                if (scales == null || !scales.Any())
                {
                    continue;
                }

                foreach (var s in scales)
                {
                    var plots = s.AllPlots;

                    if (plots == null || !plots.Any())
                    {
                        continue;
                    }
                    foreach (var plot in plots)
                    {
                        if (plot == null || !(plot is T) ||
                            plot.Indicator.ParentFormula.FormulaName.ToLower() != key)
                        {
                            continue;
                        }

                        return plot as T;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first scale layer, in pane then layer order, that holds a display formula
        /// whose model IsMain, or null if there is none.
        /// </summary>
        private ScaleLayer GetMainScaleLayer()
        {
            var panes = AllPanes();
            if (panes == null || !panes.Any())
            {
                return null;
            }

            foreach (var p in panes)
            {
                var layers = p.AllScaleLayers;
                if (layers == null || !layers.Any())
                {
                    continue;
                }

                foreach (var l in layers)
                {
                    var displayFormulas = l.AllDisplayFormula;
                    if (displayFormulas == null || !displayFormulas.Any())
                    {
                        continue;
                    }

                    foreach (var df in displayFormulas)
                    {
                        if (df != null && df.FormulaModel.IsMain)
                        {
                            return l;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The toolbar and expander are created once and reused on later calls. The expander starts
        /// hidden, and the panel's grid placement follows DrawingToolPosition.
        /// </summary>
        internal void InitializeDrawingTool()
        {
            if (_drawingToolStackPanel == null)
            {
                return;
            }

            if (_drawingToolbar == null)
            {
                _drawingToolbar = new ChartDrawingToolbar(this);
            }

            if (_chartToolbarExpander == null)
            {
                _chartToolbarExpander = new ChartToolbarExpander(_drawingToolbar);
            }

            _chartToolbarExpander.Visibility = Visibility.Hidden;

            switch (DrawingToolPosition)
            {
                // Left and Right span rows 0 to 3 in the outer columns 0 or 2 and stack
                // vertically. Top and Bottom sit in column 1, in row 1 or row 3, and stack
                // horizontally.
                case DrawingToolPositionType.Left:
                    _drawingToolStackPanel.SetValue(Grid.RowProperty, 0);
                    _drawingToolStackPanel.SetValue(Grid.RowSpanProperty, 4);
                    _drawingToolStackPanel.SetValue(Grid.ColumnProperty, 0);
                    _drawingToolStackPanel.Orientation = Orientation.Vertical;
                    _drawingToolStackPanel.HorizontalAlignment = HorizontalAlignment.Left;

                    _drawingToolbar.UpdateLayout(Orientation.Vertical);
                    break;
                case DrawingToolPositionType.Right:
                    _drawingToolStackPanel.SetValue(Grid.RowProperty, 0);
                    _drawingToolStackPanel.SetValue(Grid.RowSpanProperty, 4);
                    _drawingToolStackPanel.SetValue(Grid.ColumnProperty, 2);
                    _drawingToolStackPanel.Orientation = Orientation.Vertical;
                    _drawingToolStackPanel.HorizontalAlignment = HorizontalAlignment.Right;

                    _drawingToolbar.UpdateLayout(Orientation.Vertical);
                    break;
                case DrawingToolPositionType.Top:
                    _drawingToolStackPanel.SetValue(Grid.RowProperty, 1);
                    _drawingToolStackPanel.SetValue(Grid.RowSpanProperty, 1);
                    _drawingToolStackPanel.SetValue(Grid.ColumnProperty, 1);
                    _drawingToolStackPanel.Orientation = Orientation.Horizontal;
                    _drawingToolStackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                    _chartToolbarExpander.VerticalAlignment = VerticalAlignment.Top;

                    _drawingToolbar.UpdateLayout(Orientation.Horizontal);
                    break;
                case DrawingToolPositionType.Bottom:
                    _drawingToolStackPanel.SetValue(Grid.RowProperty, 3);
                    _drawingToolStackPanel.SetValue(Grid.RowSpanProperty, 1);
                    _drawingToolStackPanel.SetValue(Grid.ColumnProperty, 1);
                    _drawingToolStackPanel.Orientation = Orientation.Horizontal;
                    _drawingToolStackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                    _chartToolbarExpander.VerticalAlignment = VerticalAlignment.Top;

                    _drawingToolbar.UpdateLayout(Orientation.Horizontal);
                    break;
                default:
                    break;
            }

            // The Contains checks stop repeat calls from adding the controls twice. The expander
            // is added before the toolbar, so it comes first in the stack panel.
            if (!_drawingToolStackPanel.Children.Contains(_chartToolbarExpander))
            {
                _drawingToolStackPanel.Children.Add(_chartToolbarExpander);
            }

            if (!_drawingToolStackPanel.Children.Contains(_drawingToolbar))
            {
                _drawingToolStackPanel.Children.Add(_drawingToolbar);
            }
        }
        #endregion
        /// <summary>
        /// The LockPainting check and the queueing happen under _lockObject. DrawingChart runs
        /// later on the dispatcher at Background priority with isUpdataSet, and every call that
        /// passes the check queues its own draw.
        /// </summary>
        internal void Refresh(bool isUpdataSet = false)
        {
            lock (_lockObject)
            {
                if (!LockPainting)
                {
                    Dispatcher.BeginInvoke(new Action<bool>(DrawingChart), DispatcherPriority.Background, isUpdataSet);
                }
            }
        }
    }
}
