/*
 * A WPF control that hosts one pane of a chart. It keeps a list of scale layers, the left and
 * right value-scale columns they feed, and the PaintArea canvas, which holds date-scale paths,
 * plot elements, scale buffer adjusters, a date margin splitter and the shapes of a drawing in
 * progress. BuildChartPane or BuildTimeShareChartPane recompute the pane's elements from the
 * current canvas size; RemoveChartPane then swaps them onto the canvas and lays out the legend.
 * Canvas mouse handlers clone the chart's current drawing tool on a left press, stretch it while
 * the mouse moves, and hand it to the first scale layer on release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Indicator;
using ZalriLia.Chart.WPF.Controls.ValueScaling;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
namespace ZalriLia.Chart.WPF
{
    public partial class ChartPane : UserControl, Data.Interfaces.IDeletable
    {
        /// <summary>
        /// Elements produced by the last build; RemoveChartPane re-adds them to PaintArea after
        /// sweeping out the previous ones.
        /// </summary>
        private List<FrameworkElement> _allElements;
        Border _border;
        private Chart _chart;
        private Controls.DateScaling.DateMarginSplitter _dataMarginSplitter;
        /// <summary>
        /// Preview shapes of the drawing being dragged; UpdateDrawingPlots removes them from
        /// PaintArea and regenerates them on every change.
        /// </summary>
        private List<FrameworkElement> _drawingPlots;
        /// <summary>
        /// Clone of the chart's current drawing tool; it is non-null only from a left press on the
        /// canvas until the release or lost-capture handler hands it to a scale layer.
        /// </summary>
        Primitives.Interfaces.IDrawingTool _drawingTool;
        /// <summary>
        /// Set by a left press on the remove button; the matching release removes the pane only
        /// when this is set.
        /// </summary>
        private bool _isMouseDown;
        /// <summary>
        /// Legend entries from the last build, in layer order; RemoveChartPane compares them with
        /// what the legend shows to decide whether to lay it out again.
        /// </summary>
        List<FrameworkElement> _plots;
        /// <summary>
        /// Plotting rectangle of the last build, passed to a new drawing tool in InitPoint.
        /// </summary>
        Rect _rect;
        ValueScaleDisplayCollection _rightScaleControl;
        ValueScaleDisplayCollection _leftScaleControl;
        /// <summary>
        /// Layer that receives a new drawing; the left-press handler sets it to the first layer.
        /// </summary>
        ScaleLayer _scaleLayer;
        /// <summary>
        /// Horizontal panel inside _border that collects legend entries that do not fit on the
        /// legend row.
        /// </summary>
        StackPanel _stackPanel;
        /// <summary>
        /// LayoutRoot width at the last legend layout; a different width forces the legend to be
        /// laid out again.
        /// </summary>
        private double _width;
        private bool _isTimeSpaning;
        public ChartPane()
        {
            // Subscribed before the chart is set; Pane_SizeChanged checks _chart for null for this
            // reason.
            SizeChanged += Pane_SizeChanged;
            AllScaleLayers = new List<ScaleLayer>();
            _rightScaleControl = new ValueScaleDisplayCollection();
            _leftScaleControl = new ValueScaleDisplayCollection();
            _border = new Border();
            _border.Margin = new Thickness(1d, -2d, 1d, -2d);
            _stackPanel = new StackPanel();
            _width = 0d;
            _isMouseDown = false;
            _drawingPlots = new List<FrameworkElement>();
            // The panels and collections above are created before InitializeComponent, so they
            // already exist if any event is raised while the XAML loads.
            InitializeComponent();
            btnMore.Padding = new Thickness(4d, 1d, 4d, 1d);
            btnMore.BorderThickness = new Thickness(0d);
            // The overflow button starts outside the legend; RemoveChartPane adds it back only
            // after an entry has overflowed.
            Legend.Children.Remove(btnMore);
            _stackPanel.Orientation = Orientation.Horizontal;
            _border.BorderThickness = new Thickness(1d);
            _border.BorderBrush = new SolidColorBrush(ColorHelper.DimGray);
            _border.CornerRadius = new CornerRadius(3d);
            _border.Padding = new Thickness(1d, 3d, 1d, 3d);
            _border.Background = new SolidColorBrush(Colors.Gray);
            _border.Child = _stackPanel;
        }

        public ChartPane(Chart chart)
            : this()
        {
            SetChart(chart);
        }

        public ChartPane(Chart chart, bool isTimeSpaning)
            : this()
        {
            SetChart(chart);
            // Assigned only here, after SetChart; the value cannot be changed afterwards.
            _isTimeSpaning = isTimeSpaning;
        }
        public bool IsTimeSpaning
        {
            get { return _isTimeSpaning; }
        }
        public List<ScaleLayer> AllScaleLayers { get; private set; }
        internal FrameworkElement RightScaleControl
        {
            get
            {
                return _rightScaleControl;
            }
        }
        internal FrameworkElement LeftScaleControl
        {
            get
            {
                return _leftScaleControl;
            }
        }
        /// <summary>
        /// True when any display formula in any layer has a FormulaModel marked IsMain; the scan
        /// stops at the first match. A null or empty layer list gives false. BuildChartPane uses
        /// this value to hide the remove button.
        /// </summary>
        internal bool IsPriceHistory
        {
            get
            {
                if (AllScaleLayers == null || !AllScaleLayers.Any())
                {
                    return false;
                }
                bool result = false;
                foreach (ScaleLayer sl in AllScaleLayers)
                {
                    foreach (DisplayFormula df in sl.AllDisplayFormula)
                    {
                        if (df.FormulaModel != null)
                        {
                            if (df.FormulaModel.IsMain)
                            {
                                result = df.FormulaModel.IsMain;
                                break;
                            }
                        }
                    }
                    if (result)
                    {
                        break;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Turns off grid lines on the left value display of every layer except index 0, so only
        /// the first layer draws a grid. The display is dereferenced without a check, so every
        /// later layer must have a left display.
        /// </summary>
        public void DisplayFristGrid()
        {
            if (AllScaleLayers == null || !AllScaleLayers.Any())
            {
                return;
            }
            for (int i = 1; i < AllScaleLayers.Count; i++)
            {
                Primitives.ValueScaleDisplay LeftValueDisplay = AllScaleLayers[i].GetLeftValueScaleDisplay();
                LeftValueDisplay.DrawGridLines = false;
            }
        }

        /// <summary>
        /// Appends the layer, registers its right and left displays with the side columns, and
        /// places the right display's top and bottom buffer adjusters over the right quarter of the
        /// canvas.
        /// </summary>
        public void AddScaleLayer(ScaleLayer sl)
        {
            AllScaleLayers.Add(sl);
            ValueScaleDisplay vsd = sl.GetRightValueScaleDisplay();
            if (vsd != null)
            {
                _rightScaleControl.AddScale(vsd);
            }
            ValueScaleDisplay vsd2 = sl.GetLeftValueScaleDisplay();
            if (vsd2 != null)
            {
                _leftScaleControl.AddScale(vsd2);
            }
            // The adjusters come from the right scale display only when that display exists.
            ValueScaleBufferAdjuster tb2 = vsd != null ? vsd.GetTopAdjuster() : null;
            if (tb2 != null)
            {
                // Example: a canvas 800 wide gives the adjuster Left 600 and Width 200.
                // PaintArea_SizeChanged repeats this placement on each resize.
                tb2.SetValue(Canvas.LeftProperty, PaintArea.ActualWidth * 0.75);
                tb2.Width = PaintArea.ActualWidth * 0.25;
                tb2.HorizontalAlignment = HorizontalAlignment.Right;
                PaintArea.Children.Add(tb2);
                // The bottom adjuster is added only when the top one exists; it is fetched through
                // a second call to GetRightValueScaleDisplay.
                tb2 = sl.GetRightValueScaleDisplay().GetBottomAdjuster();
                tb2.SetValue(Canvas.LeftProperty, PaintArea.ActualWidth * 0.75);
                tb2.Width = PaintArea.ActualWidth * 0.25;
                tb2.HorizontalAlignment = HorizontalAlignment.Right;
                PaintArea.Children.Add(tb2);
            }
        }

        public Chart GetChart()
        {
            return _chart;
        }

        public Rect LastDrawnRect()
        {
            return _rect;
        }

        /// <summary>
        /// Forwards deletion to each layer; the layers stay in AllScaleLayers.
        /// </summary>
        public void OnDelete()
        {
            foreach (ScaleLayer scaleLayer in AllScaleLayers)
            {
                scaleLayer.OnDelete();
            }
        }

        public string RootName()
        {
            return "CHARTPANE";
        }

        public void SetChart(Chart aChart)
        {
            _chart = aChart;
        }

        internal int AllScaleLayersCount()
        {
            return AllScaleLayers.Count;
        }

        /// <summary>
        /// When set, the next size change of the pane triggers one chart Refresh and clears the
        /// flag. BuildChartPane also passes it to UpdatePlotsDataSource.
        /// </summary>
        internal bool RefreshChartFlag { get; set; }

        /// <summary>
        /// Rebuilds every element of the pane for the current canvas size, stores the results in
        /// fields and hands off to RemoveChartPane to put them on screen. isUpdateDataSet first
        /// pushes the chart's data set into each layer.
        /// </summary>
        internal void BuildChartPane(ZalriLia.Chart.WPF.Primitives.Interfaces.IDateScaler dateScale, DateScaleDisplay dateScalePlot, bool isUpdateDataSet = false)
        {
            btnRemovePane.Visibility = IsPriceHistory ? Visibility.Collapsed : Visibility.Visible;
            Legend.Visibility = Visibility.Visible;
            List<FrameworkElement> elementCollection = new List<FrameworkElement>();
            List<FrameworkElement> plots = new List<FrameworkElement>();
            // The rectangle leaves 6 px at the bottom and the chart's RightBuffer at the right,
            // clamped at zero. Example: canvas 900x400 with RightBuffer 50 gives Rect(0, 0, 850,
            // 394).
            double height = System.Math.Max(this.PaintArea.ActualHeight - 6, 0);
            float width = System.Math.Max((float)((this.PaintArea.ActualWidth - _chart.RightBuffer)), 0);
            Rect rect = new Rect(0, 0, width, height);
            // The date-scale path is the first element and is added to the canvas first, so later
            // plot elements draw above it.
            elementCollection.Add(dateScalePlot.BuildPath(dateScale, rect, _chart));
            if (AllScaleLayers != null && AllScaleLayers.Any())
            {
                foreach (ScaleLayer scaleLayer in this.AllScaleLayers)
                {
                    if (isUpdateDataSet)
                    {
                        scaleLayer.UpdatePlotsDataSource(_chart.DataSet, RefreshChartFlag);
                    }
                    // && binds tighter than ||, so a layer is built when the data set has points,
                    // or in any case when the cycle type is TimeSharing.
                    if (_chart.DataSet != null && _chart.DataSet.DataPoints != null && _chart.DataSet.DataPoints.Any() || _chart.CycleType == CycleType.TimeSharing)
                    {
                        elementCollection.AddRange(scaleLayer.BuildScaleLayer(_chart, this, dateScale, rect));
                        plots.AddRange(scaleLayer.GetAllPlotElements());
                    }
                }
            }
            _allElements = elementCollection;
            _plots = plots;
            _rect = rect;
            // Must run after the three fields above are stored, because it reads _allElements and
            // _plots.
            RemoveChartPane();
            // The minimum width grows with font size: font 12 gives 12 * 3 + 10 = 46.
            this._leftScaleControl.MinWidth = this._chart.ChartFontSize * 3 + 10;
            this._leftScaleControl.DoPending();
            this._rightScaleControl.MinWidth = this._chart.ChartFontSize * 3 + 10;
            this._rightScaleControl.DoPending();
            UpdateDateMarginSplitter();
        }
        /// <summary>
        /// Same steps as BuildChartPane, but the remove button is always hidden, the date path
        /// comes from BuilTimeSpandPath as several elements, and layers are built without a
        /// data-set update or data check.
        /// </summary>
        internal void BuildTimeShareChartPane(ZalriLia.Chart.WPF.Primitives.Interfaces.IDateScaler dateScale, DateScaleDisplay dateScalePlot)
        {
            btnRemovePane.Visibility = Visibility.Collapsed;
            Legend.Visibility = Visibility.Visible;
            List<FrameworkElement> elementCollection = new List<FrameworkElement>();
            List<FrameworkElement> plots = new List<FrameworkElement>();
            double height = System.Math.Max(this.PaintArea.ActualHeight - 6, 0);
            float width = System.Math.Max((float)((this.PaintArea.ActualWidth - _chart.RightBuffer)), 0);
            Rect rect = new Rect(0, 0, width, height);
            elementCollection.AddRange(dateScalePlot.BuilTimeSpandPath(dateScale, rect, _chart));
            if (AllScaleLayers != null && AllScaleLayers.Any())
            {
                foreach (ScaleLayer scaleLayer in this.AllScaleLayers)
                {
                    elementCollection.AddRange(scaleLayer.BuildScaleLayer(_chart, this, dateScale, rect));
                    plots.AddRange(scaleLayer.GetAllPlotElements());
                }
            }
            _allElements = elementCollection;
            _plots = plots;
            _rect = rect;
            RemoveChartPane();
            this._leftScaleControl.MinWidth = this._chart.ChartFontSize * 3 + 10;
            this._leftScaleControl.DoPending();
            this._rightScaleControl.MinWidth = this._chart.ChartFontSize * 3 + 10;
            this._rightScaleControl.DoPending();
            UpdateDateMarginSplitter();
        }
        /// <summary>
        /// Height of the first row of LayoutRoot, not of the whole control.
        /// </summary>
        internal double GetActualHeight()
        {
            return this.LayoutRoot.RowDefinitions[0].ActualHeight;
        }

        internal ScaleLayer GetScaleLayer(int index)
        {
            return this.AllScaleLayers[index];
        }

        /// <summary>
        /// With a drawing tool active, hides the cursor and gives the canvas a Transparent
        /// background; in WPF a transparent background is hit-testable over the whole area and a
        /// null one is not. Without a tool, it restores the arrow cursor and null background. The
        /// checks avoid reassigning values that are already set.
        /// </summary>
        internal void OnDrawing()
        {
            if (this._chart != null && this._chart.CurrentDrawingTool != null)
            {
                if (this.PaintArea.Cursor != Cursors.None)
                {
                    this.PaintArea.Cursor = Cursors.None;
                    this.PaintArea.Background = new SolidColorBrush(Colors.Transparent);

                }
            }
            else
            {
                if (this.PaintArea.Cursor != Cursors.Arrow)
                {
                    this.PaintArea.Cursor = Cursors.Arrow;
                }
                if (this.PaintArea.Background != null)
                {
                    this.PaintArea.Background = null;
                }
            }
        }

        /// <summary>
        /// Clears every layer that has no price plot, then empties the list and puts back the layer
        /// with a price plot. If several layers have one, only the last found is kept, and the
        /// others leave the list without ClearScaleLayer.
        /// </summary>
        internal void RemoveAllScaleLayers()
        {
            List<ScaleLayer> scaleLayerList = this.AllScaleLayers;
            if (scaleLayerList == null || !scaleLayerList.Any())
            {
                return;
            }
            ScaleLayer hasPricePlotScaleLayer = null;
            foreach (ScaleLayer sl in scaleLayerList)
            {
                if (sl.HasPricePlot())
                {
                    hasPricePlotScaleLayer = sl;
                }
                else
                {
                    this.ClearScaleLayer(sl);
                }
            }
            this.AllScaleLayers.Clear();
            if (hasPricePlotScaleLayer != null)
            {
                this.AllScaleLayers.Add(hasPricePlotScaleLayer);
            }
        }
        /// <summary>
        /// Detaches a layer's visuals: its plots, the adjusters of both displays on the canvas and
        /// the displays in the side columns. Removing the layer from AllScaleLayers is left to the
        /// caller.
        /// </summary>
        private void ClearScaleLayer(ScaleLayer sl)
        {
            sl.RemoveAllPlots();
            ValueScaleDisplay rvsd = sl.GetRightValueScaleDisplay();
            if (rvsd != null)
            {
                PaintArea.Children.Remove(rvsd.GetTopAdjuster());
                PaintArea.Children.Remove(rvsd.GetBottomAdjuster());
                _rightScaleControl.RemoveScale(rvsd);
            }
            ValueScaleDisplay lvsd = sl.GetLeftValueScaleDisplay();
            if (lvsd != null)
            {
                PaintArea.Children.Remove(lvsd.GetTopAdjuster());
                PaintArea.Children.Remove(lvsd.GetBottomAdjuster());
                _leftScaleControl.RemoveScale(lvsd);
            }
        }

        /// <summary>
        /// After the last layer is removed, the pane asks the chart to remove the pane itself.
        /// </summary>
        internal void RemoveScaleLayer(ScaleLayer sl)
        {
            AllScaleLayers.Remove(sl);
            ClearScaleLayer(sl);
            bool bRemovePane = AllScaleLayers.Count == 0;
            if (bRemovePane)
            {
                _chart.RemoveChartPane(this);
            }
        }

        /// <summary>
        /// Lets other code start a drawing exactly as a left press on the canvas would.
        /// </summary>
        internal void SimulateDrawingMouseDown(object sender, MouseButtonEventArgs e)
        {
            this.PaintArea_MouseLeftButtonDown(sender, e);
        }


        /// <summary>
        /// The padding shrinks by 1 px on each side as the 1 px border appears, so the button keeps
        /// the same size on hover.
        /// </summary>
        private void btnMore_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnMore.Padding = new Thickness(3, 0, 3, 0);
            this.btnMore.BorderThickness = new Thickness(1);
        }

        private void btnMore_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnMore.Padding = new Thickness(4, 1, 4, 1);
            this.btnMore.BorderThickness = new Thickness(0);
        }

        private void btnMore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnRemovePane_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnRemovePane.Background = new SolidColorBrush(Color.FromArgb(0xff, 50, 50, 50));
            this.txtRemovePane.Foreground = new SolidColorBrush(ColorHelper.Red);
            this.btnRemovePane.BorderBrush = new SolidColorBrush(Color.FromArgb(0xff, 110, 110, 110));
        }

        private void btnRemovePane_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnRemovePane.Background = null;
            this.txtRemovePane.Foreground = new SolidColorBrush(ColorHelper.Gray);
            this.btnRemovePane.BorderBrush = new SolidColorBrush(ColorHelper.Gray);
        }

        private void btnRemovePane_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._isMouseDown = true;
        }

        /// <summary>
        /// Removes the pane only when the press also began on this button.
        /// </summary>
        private void btnRemovePane_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this._isMouseDown)
            {
                this._chart.RemoveChartPane(this);
            }
        }

        /// <summary>
        /// Maps the mouse position into pane coordinates and moves the drawing's second point
        /// there. X is shifted by the chart panel offset, X is clamped to [0, width] and Y to [0,
        /// height], using the same bounds as the build rectangle, and the preview is redrawn.
        /// </summary>
        private void MoveDrawingTool(MouseEventArgs e)
        {
            if (this._drawingTool != null)
            {
                Point point = e.GetPosition(this.PaintArea);
                point.X += this._chart.GetChartPanelOffset();
                float height = (float)(this.PaintArea.ActualHeight - 6);
                if (height < 0)
                {
                    height = 0;
                }
                float width = (float)(this.PaintArea.ActualWidth - this._chart.RightBuffer);
                if (width < 0)
                {
                    width = 0;
                }
                if (point.X < 0)
                {
                    point.X = 0;
                }
                if (point.Y < 0)
                {
                    point.Y = 0;
                }
                if (point.X > width)
                {
                    point.X = width;
                }
                if (point.Y > height)
                {
                    point.Y = height;
                }
                // The clamped X becomes a date through the chart's DateScaler.
                DateTime date = this._chart.DateScaler.OriginalDateFromX(point.X);
                // The value uses the full canvas height, not the clamped height. Example:
                // ActualHeight 400 and Y 100 give percent 1 - 0.25 = 0.75 of the right scale.
                float value = this._scaleLayer.GetRightValueScaler().ValueFromPercent((float)(1.0 - point.Y / this.PaintArea.ActualHeight));
                this._drawingTool.MoveSecondPoint(date, value, point);
                this.UpdateDrawingPlots();
            }
        }

        /// <summary>
        /// Commits a drawing still in progress when the canvas loses capture. MouseLeftButtonUp
        /// clears _drawingTool before ReleaseMouseCapture, so the LostMouseCapture raised by that
        /// release finds no tool here.
        /// </summary>
        private void PaintArea_LostMouseCapture(object sender, MouseEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            if (this._drawingTool != null && this._chart != null)
            {
                this._scaleLayer.AddDrawing(sym, this._drawingTool);
                // The tool is detached and the chart's tool is reset before refreshing; InitDone
                // runs between two refreshes on the detached reference.
                Primitives.Interfaces.IDrawingTool dTool = this._drawingTool;
                this._drawingTool = null;
                this._chart.SetDrawingTool();
                this._chart.Refresh();
                dTool.InitDone(e);
                this._chart.Refresh();
            }
        }

        private void PaintArea_MouseEnter(object sender, MouseEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            // In drawing mode, OnDrawing sets cursor and background and the chart's cursor image
            // is shown; otherwise OnDrawing restores the plain state and the chart runs
            // DrawingToolExecute.
            if (this._chart.PointerType == PointerType.Drawing)
            {
                this.OnDrawing();
                this.SetCursorImagePos(e, true);
            }
            else
            {
                this.OnDrawing();
                this._chart.DrawingToolExecute();
            }
        }

        private void PaintArea_MouseLeave(object sender, MouseEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            // Restores the plain cursor and background and hides the chart's cursor image when the
            // mouse leaves the canvas.
            this.PaintArea.Cursor = Cursors.Arrow;
            this.PaintArea.Background = null;
            this.SetCursorImagePos(e, false);
        }

        private void PaintArea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            try
            {
                // A drawing starts only when the chart has a current tool and the pane has at
                // least one layer; it is always attached to the first layer.
                if (this._chart.CurrentDrawingTool != null && this.AllScaleLayers.Count > 0)
                {
                    this._scaleLayer = this.AllScaleLayers[0];
                    // Works on the tool returned by Clone, stored in _drawingTool, rather than on
                    // the chart's CurrentDrawingTool.
                    this._drawingTool = this._chart.CurrentDrawingTool.Clone();
                    e.Handled = true;
                    // Capture keeps move and release events coming to the canvas while the mouse
                    // is outside it.
                    this.PaintArea.CaptureMouse();
                    Point point = e.GetPosition(this.PaintArea);
                    point.X += this._chart.GetChartPanelOffset();
                    DateTime date = this._chart.DateScaler.OriginalDateFromX(point.X);
                    float value = this._scaleLayer.GetRightValueScaler().ValueFromPercent((float)(1.0 - point.Y / this.PaintArea.ActualHeight));
                    // Both points start at the press position, so the preview begins with zero
                    // length and MoveDrawingTool stretches it.
                    this._drawingTool.InitPoint(date, value, this._scaleLayer, this._rect, point);
                    this._drawingTool.MoveSecondPoint(date, value, point);
                    this.UpdateDrawingPlots();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finishes a drawing on release. The last move records the release point, the tool goes to
        /// the layer, and capture is released only after _drawingTool is cleared.
        /// </summary>
        private void PaintArea_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (this._drawingTool != null && !string.IsNullOrWhiteSpace(sym) && this._chart != null)
            {
                this.MoveDrawingTool(e);
                this._scaleLayer.AddDrawing(this._chart.CurrentSymbol, this._drawingTool);
                this._drawingTool = null;
                this._chart.SetDrawingTool();
                this.PaintArea.ReleaseMouseCapture();
            }
        }

        private void PaintArea_MouseMove(object sender, MouseEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            // In drawing mode, each move stretches the drawing in progress and moves the chart's
            // cursor image.
            if (this._chart.PointerType == PointerType.Drawing)
            {
                this.MoveDrawingTool(e);
                this.SetCursorImagePos(e, true);
            }
            else
            {
                this.OnDrawing();
                this._chart.DrawingToolExecute();
            }
        }

        /// <summary>
        /// Keeps every buffer adjuster on the canvas over the right quarter, with the same math as
        /// AddScaleLayer.
        /// </summary>
        private void PaintArea_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            string sym = this._chart.CurrentSymbol;
            if (string.IsNullOrWhiteSpace(sym))
            {
                return;
            }
            foreach (object o in this.PaintArea.Children)
            {
                if (o is ValueScaleBufferAdjuster)
                {
                    ValueScaleBufferAdjuster tb = (ValueScaleBufferAdjuster)o;
                    tb.SetValue(Canvas.LeftProperty, this.PaintArea.ActualWidth * 0.75);
                    tb.Width = this.PaintArea.ActualWidth * 0.25;
                }
            }
        }

        /// <summary>
        /// Runs at most one Refresh per RefreshChartFlag set, because the flag is cleared right
        /// after.
        /// </summary>
        private void Pane_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this._chart != null && this.RefreshChartFlag)
            {
                this._chart.Refresh();
                this.RefreshChartFlag = false;
            }
        }

        /// <summary>
        /// Puts the last build on screen and lays out the legend. The splitter and buffer adjusters
        /// stay on the canvas across rebuilds; every other child, including old preview shapes, is
        /// swept out, and _allElements is added back.
        /// </summary>
        private void RemoveChartPane()
        {
            List<UIElement> list = new List<UIElement>();
            foreach (object o in PaintArea.Children)
            {
                UIElement item = o as UIElement;
                if (!(item is Controls.DateScaling.DateMarginSplitter) && !(item is ValueScaleBufferAdjuster))
                {
                    list.Add(item);
                }
            }
            foreach (UIElement item in list)
            {
                PaintArea.Children.Remove(item);
            }
            if (_allElements != null)
            {
                foreach (FrameworkElement element in _allElements)
                {
                    PaintArea.Children.Add(element);
                }
            }

            // The overflow button is taken out first, so the legend count below covers entries
            // only.
            bool updateLegendFlag = false;
            if (Legend.Children.Contains(btnMore))
            {
                Legend.Children.Remove(btnMore);
            }

            double moreBtnW = btnMore.Width;

            // Width left for the legend row after the left column and the overflow button.
            // Example: 900 - (60 + 30) = 810.
            double availableWidth = LayoutRoot.ActualWidth - (colLeft.ActualWidth + moreBtnW);
            // The legend is laid out again when the entry count changes, when the width changed,
            // or when the order differs. The spacer grids in _stackPanel count toward this total,
            // so once any entry has overflowed, the totals differ on each call.
            if ((_stackPanel.Children.Count + Legend.Children.Count) != _plots.Count)
            {
                updateLegendFlag = true;
            }
            else if (LayoutRoot.ActualWidth != _width)
            {
                updateLegendFlag = true;
            }
            else
            {
                try
                {
                    for (int i = 0; i <= Legend.Children.Count - 1; i++)
                    {
                        if (i < Legend.Children.Count)
                        {
                            if (Legend.Children[i] != _plots[i])
                            {
                                updateLegendFlag = true;
                                break;
                            }
                        }
                        else
                        {
                            int num = i - Legend.Children.Count;
                            if (_stackPanel.Children[num] != _plots[i])
                            {
                                updateLegendFlag = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    updateLegendFlag = true;
                }
            }
            if (updateLegendFlag)
            {
                //adjust legends
                if (_plots != null && _plots.Any())
                {
                    foreach (FrameworkElement plot in _plots)
                    {
                        IndicatorLegend indicatorLegend = plot as IndicatorLegend;
                        if (indicatorLegend != null)
                        {
                            indicatorLegend.Abbreviate = false;
                        }
                    }
                }
                bool stopAdding = false;
                Legend.Children.Clear();
                _stackPanel.Children.Clear();
                if (_plots != null && _plots.Any())
                {
                    foreach (FrameworkElement plot in _plots)
                    {
                        Legend.Children.Add(plot);
                        // An entry must be strictly narrower than the remaining width. Example:
                        // 810 with widths 300, 300, 300 leaves 210 after two, so the third stops
                        // the pass. ActualWidth is the value from the element's last layout pass.
                        if (!(plot.ActualWidth < availableWidth))
                        {
                            stopAdding = true;
                            break;
                        }
                        else
                        {
                            availableWidth -= plot.ActualWidth;
                        }
                    }
                }
                // The second pass retries with abbreviated entries from the full width. Entries
                // that still do not fit move, unabbreviated, to the overflow panel.
                if (stopAdding)
                {
                    Legend.Children.Clear();
                    _stackPanel.Children.Clear();
                    availableWidth = LayoutRoot.ActualWidth - (colLeft.ActualWidth + moreBtnW);
                    if (_plots != null && _plots.Any())
                    {
                        foreach (FrameworkElement plot in _plots)
                        {
                            if (plot is IndicatorLegend)
                            {
                                ((IndicatorLegend)plot).Abbreviate = true;
                            }
                            Legend.Children.Add(plot);
                            if (plot.ActualWidth < availableWidth)
                            {
                                availableWidth -= plot.ActualWidth;
                            }
                            else
                            {
                                Legend.Children.Remove(plot);
                                if (plot is IndicatorLegend)
                                {
                                    ((IndicatorLegend)plot).Abbreviate = false;
                                }
                                // Setting the remaining width to -1 sends every later entry to the
                                // overflow panel too, which keeps the legend order.
                                availableWidth = -1;
                                _stackPanel.Children.Add(plot);
                                // A 4 px spacer follows each overflowed entry in the panel.
                                Grid grid = new Grid();
                                grid.Height = 4;
                                _stackPanel.Children.Add(grid);
                                // The overflow button is added once, after the first entry that
                                // overflows.
                                if (btnMore.Parent == null)
                                {
                                    Legend.Children.Add(btnMore);
                                }
                            }
                        }
                    }
                }
            }
            // The sweep above removed the preview shapes, so they are redrawn last, above the
            // rebuilt elements.
            UpdateDrawingPlots();
            _width = LayoutRoot.ActualWidth;
        }

        private void SetCursorImagePos(MouseEventArgs e, bool Allow)
        {
            // The chart shows its drawing cursor image only when Allow is set and a drawing tool
            // is current; otherwise it is told to hide it.
            bool drawFlag = Allow && this._chart != null && this._chart.CurrentDrawingTool != null;
            if (drawFlag)
            {
                this._chart.SetCursorImagePos(true, e);
            }
            else if (this._chart != null)
            {
                this._chart.SetCursorImagePos(false, e);
            }
        }

        /// <summary>
        /// Shows a vertical splitter just past the last data date when any layer has a non-null
        /// plot; without any, the splitter is removed and dropped. It is created once and then
        /// reused.
        /// </summary>
        private void UpdateDateMarginSplitter()
        {
            if (AllScaleLayers.Where(x => x.AllPlots.Where(y => y != null).Count() > 0).Count() > 0)
            {
                if (_dataMarginSplitter == null)
                {
                    _dataMarginSplitter = new Controls.DateScaling.DateMarginSplitter(PaintArea, _chart);
                    _dataMarginSplitter.VerticalAlignment = VerticalAlignment.Bottom;
                    PaintArea.Children.Add(_dataMarginSplitter);
                }

                // The chart's DateScaler must be an AllDateScaler, or this cast throws.
                AllDateScaler dateScaler = (AllDateScaler)_chart.DateScaler;

                _dataMarginSplitter.BuildDateMarginSplitter(dateScaler);
                int index = dateScaler.IndexOfLastDataDate;
                // The splitter is hidden when the last data index lies past the scaler's EndIndex.
                if (index <= dateScaler.EndIndex)
                {
                    double percent = dateScaler.PercentFromIndex(index);
                    double x = dateScaler.XforDate(dateScaler.DateValue(index));
                    // The splitter sits 30% of one date spacing past the last date. Example: x 500
                    // with spacing 10 gives 503.
                    x += dateScaler.DistanceBetweenDates() * 0.3;
                    _dataMarginSplitter.SetValue(Canvas.LeftProperty, x);
                    _dataMarginSplitter.SetValue(Canvas.TopProperty, (double)0);
                    _dataMarginSplitter.Visibility = Visibility.Visible;
                    // The height leaves 3 px at the bottom and is clamped at zero.
                    _dataMarginSplitter.Height = Math.Max(0, PaintArea.ActualHeight - 3);
                }
                else
                {
                    _dataMarginSplitter.Visibility = Visibility.Collapsed;
                }
            }
            else if (_dataMarginSplitter != null)
            {
                PaintArea.Children.Remove(_dataMarginSplitter);
                _dataMarginSplitter = null;
            }
        }

        /// <summary>
        /// Removes the previous preview shapes, then asks the in-progress tool for new ones over
        /// the build rectangle and adds them. A null result from GetPlots leaves _drawingPlots
        /// null, which the check at the top allows for.
        /// </summary>
        private void UpdateDrawingPlots()
        {
            if (this._drawingPlots != null)
            {
                foreach (FrameworkElement element in this._drawingPlots)
                {
                    if (this.PaintArea.Children.Contains(element))
                    {
                        this.PaintArea.Children.Remove(element);
                    }
                }
                this._drawingPlots.Clear();
            }
            if (this._drawingTool != null)
            {
                float height = (float)(this.PaintArea.ActualHeight - 6);
                if (height < 0)
                {
                    height = 0;
                }
                float width = (float)(this.PaintArea.ActualWidth - this._chart.RightBuffer);
                if (width < 0)
                {
                    width = 0;
                }
                Rect plotsRect = new Rect(0, 0, width, height);
                this._drawingPlots = this._drawingTool.GetPlots(this._chart, this._scaleLayer, plotsRect, true);
                if (this._drawingPlots != null)
                {
                    foreach (FrameworkElement element in this._drawingPlots)
                    {
                        this.PaintArea.Children.Add(element);
                    }
                }
            }
        }
    }
}
