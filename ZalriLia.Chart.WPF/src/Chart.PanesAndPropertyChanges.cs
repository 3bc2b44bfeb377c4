/*
 * Lays out the chart's panes in a grid and reacts to changes in the chart's dependency properties.
 * Panes sit in star-sized rows with auto-sized splitter rows between them, so the rows run pane,
 * splitter, pane. AddChartPane builds that pattern and RemoveChartPane undoes it while renumbering
 * the rows below. The AddFormula methods put a DisplayFormula into a new or existing pane, while
 * the static property callbacks cast the sender to Chart and then refresh, reload the cycle, merge
 * ticks or rebuild the drawing toolbar. The mouse wheel changes how many bars are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.Infrastructure;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.WPF.Primitives.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.WPF.Controls;
using ZalriLia.Chart.WPF.Controls.QuickTimeSpan;
using ZalriLia.Chart.WPF.Controls.Drawing;
using Xceed.Wpf.Toolkit;
using ZalriLia.Chart.FormulaEdit;
using ZalriLia.Chart.WPF.Controls.ValueScaling;
using ZalriLia.Chart.DataAdapter;
using ZalriLia.Chart.Data.EnumTypes;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using System.Windows.Ink;
using ZalriLia.Chart.WPF.Controls.Drawing.SideToolbarButtons;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart : Control
    {
        /// <summary>
        /// Removes a pane and its scale controls from the grid, then shifts the rows below it up
        /// and drops the splitter row that sat above it (below it, for the top pane). Rows
        /// alternate pane, splitter, pane, so the removal takes away two row definitions when a
        /// splitter exists.
        /// </summary>
        internal void RemoveChartPane(ChartPane aPane)
        {
            // The row is read first because it decides which elements move up and which splitter
            // goes. Example: panes in rows 0, 2 and 4 with splitters in rows 1 and 3; removing the
            // pane in row 2 drops the splitter in row 1, and the later rows 3 and 4 become 1 and
            // 2.
            int paneRow = Grid.GetRow(aPane);
            _chartPanesGrid.Children.Remove(aPane);
            _chartPanes.Remove(aPane);
            if (aPane.RightScaleControl != null)
            {
                _chartPanesGrid.Children.Remove(aPane.RightScaleControl);
            }
            if (aPane.LeftScaleControl != null)
            {
                _chartPanesGrid.Children.Remove(aPane.LeftScaleControl);
            }
            // Removing the pane's own row first means that, for the top pane, the splitter's row
            // definition moves down to index 0. The later RemoveAt relies on this.
            _chartPanesGrid.RowDefinitions.RemoveAt(paneRow);

            UIElement splitterAbove = null;
            foreach (object child in _chartPanesGrid.Children)
            {
                var element = child as UIElement;
                if (element == null)
                {
                    continue;
                }
                if (!(element is ChartPane || element is ValueScaleDisplayCollection || element is GridSplitter))
                {
                    continue;
                }
                int row = Grid.GetRow(element);
                // Elements in row 0 never need to move, so they are skipped.
                if (row < 1)
                {
                    continue;
                }
                // When the top pane is removed it has no splitter above it. The splitter in row 1
                // is taken instead and is not shifted.
                if (paneRow == 0 && row == 1 && element is GridSplitter)
                {
                    splitterAbove = element;
                    continue;
                }
                if (row > paneRow)
                {
                    // Each element below the removed pane moves up by two rows: one for the pane's
                    // row and one for the splitter being dropped.
                    element.SetValue(Grid.RowProperty, row - 2 >= 0 ? row - 2 : 0);
                }
                else if (row == paneRow - 1 && element is GridSplitter)
                {
                    splitterAbove = element;
                }
            }

            // When the pane sat in row 0 there is no splitter above it, so the splitter below it
            // goes instead, and its row definition now sits at index 0.
            if (splitterAbove != null)
            {
                _chartPanesGrid.Children.Remove(splitterAbove);
                _chartPanesGrid.RowDefinitions.RemoveAt(paneRow > 0 ? paneRow - 1 : 0);
            }
            // The pane's scale layers are cleared after it has left the grid, and the chart is
            // refreshed with the new layout.
            aPane.RemoveAllScaleLayers();
            Refresh(true);
        }

        internal void SetCursorImagePos(bool showIt, MouseEventArgs e)
        {
            if (showIt)
            {
                // Cursor and CursorWithData behave the same. Erase and Drawing show an image next
                // to the pointer instead of changing the cursor, and Erase changes only the
                // crosshair grid's cursor.
                switch (PointerType)
                {
                    case PointerType.Cursor:
                        _crossHairGrid.Cursor = Cursors.Arrow;
                        _chartPanesGrid.Cursor = Cursors.Arrow;
                        _toolImage.Source = null;
                        break;
                    case PointerType.CursorWithData:
                        _crossHairGrid.Cursor = Cursors.Arrow;
                        _chartPanesGrid.Cursor = Cursors.Arrow;
                        _toolImage.Source = null;
                        break;
                    case PointerType.Pan:
                        _crossHairGrid.Cursor = Cursors.Hand;
                        _chartPanesGrid.Cursor = Cursors.Hand;
                        _toolImage.Source = null;
                        break;
                    case PointerType.Erase:
                        _crossHairGrid.Cursor = Cursors.Arrow;
                        _toolImage.Source = ImageHelper.GetImage("Eraser.png");
                        break;
                    case PointerType.Drawing:
                        _toolImage.Source = CurrentDrawingTool != null ? CurrentDrawingTool.Icon() : null;
                        break;
                }

                // With no tool image to show, CleanQuoteBoard is called. Otherwise the popup
                // holding the image is created once, added to the pane grid and opened; later
                // calls reuse it.
                if (_toolImage.Source == null)
                {
                    CleanQuoteBoard();
                }
                else if (_popup == null)
                {
                    _popup = new Popup
                    {
                        Child = _toolImage,
                        Placement = PlacementMode.Relative,
                        AllowsTransparency = true
                    };
                    _chartPanesGrid.Children.Add(_popup);
                    _popup.IsOpen = true;
                }
            }
            else
            {
                CleanQuoteBoard();
            }

            // The popup follows the mouse, 8 units to the right and 8 up. Example: pointer at
            // (100, 50) gives offsets (108, 42). The popup is not null here, because a non-null
            // image above either found it or created it.
            if (showIt && e != null && _toolImage.Source != null)
            {
                Point position = e.GetPosition(_chartPanesGrid);
                _popup.HorizontalOffset = position.X + 8d;
                _popup.VerticalOffset = position.Y - 8d;
                return;
            }
            if (!showIt)
            {
                CleanQuoteBoard();
            }
        }

        /// <summary>
        /// Saves the current tool in _oldDrawingTool, clears it and restores the previous pointer
        /// type. Only then does it run DrawingToolExecute, notify every pane and press the toolbar
        /// button.
        /// </summary>
        internal void SetDrawingTool()
        {
            _oldDrawingTool = CurrentDrawingTool;
            CurrentDrawingTool = null;
            _pointerType = _oldPointerType;
            DrawingToolExecute();
            foreach (ChartPane pane in AllPanes())
            {
                pane.OnDrawing();
            }
            _drawingToolbar.ButtonPress();
        }

        /// <summary>
        /// The button is made square, sized to the date slider's height, and collapsed when hidden.
        /// </summary>
        internal void ShowDownloadButton(bool isShow)
        {
            if (isShow)
            {
                _downloadMoreButton.Width = DateChartSlider.Height;
                _downloadMoreButton.Height = DateChartSlider.Height;
                _downloadMoreButton.Visibility = Visibility.Visible;
                return;
            }
            _downloadMoreButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Each wheel notch is a Delta of 120 and changes the bar count by one, or by
        /// AcceleratedWheelFactor while all of AcceleratedWheelModifierKeys are held. Example:
        /// Delta 240 with factor 1 adds 2 bars. The result is held between 5 and the data count.
        /// Because the upper bound is applied last, a series shorter than 5 shows every bar.
        /// Marking the event handled stops it from bubbling further.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            e.Handled = true;
            int factor = 1;
            if ((Keyboard.Modifiers & AcceleratedWheelModifierKeys) == AcceleratedWheelModifierKeys)
            {
                factor = AcceleratedWheelFactor;
            }
            int numBars = DateScaler.NumBars + factor * (int)Math.Round(e.Delta / 120d);
            numBars = numBars >= 5 ? numBars : 5;
            int count = DateScaler.Count();
            numBars = numBars <= count ? numBars : count;
            DateScaler.NumBars = numBars;
            Refresh(false);
        }

        /// <summary>
        /// A font size change rebuilds the drawing toolbar and refreshes the chart.
        /// </summary>
        private static void ChartFontSizeProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as Chart;
            if (chart == null)
            {
                return;
            }
            UpdateDrawingTool(chart);
        }

        private static void ChartLanguageProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Any value that does not parse as a ChartLanguageType falls back to Simplified
            // Chinese. The language is set on LanguageManager before the Chart check, so it
            // applies even when the sender is not a Chart.
            ChartLanguageType language;
            if (!Enum.TryParse(e.NewValue.ToString(), out language))
            {
                language = ChartLanguageType.SimplifiedChinese;
            }
            switch (language)
            {
                case ChartLanguageType.SimplifiedChinese:
                    LanguageManager.SetLanguage("zh-CN");
                    break;
                case ChartLanguageType.TraditionalChinese:
                    LanguageManager.SetLanguage("zh-TW");
                    break;
                case ChartLanguageType.English:
                    LanguageManager.SetLanguage("en-US");
                    break;
                default:
                    LanguageManager.SetLanguage("zh-CN");
                    break;
            }
            var chart = d as Chart;
            if (chart == null)
            {
                return;
            }
            UpdateDrawingTool(chart);
        }

        /// <summary>
        /// The new plot type goes to both the main line plot and the main comparison plot,
        /// whichever exist, and the chart is then redrawn.
        /// </summary>
        private static void ChartLineTypePlotProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            var plotType = (LinePlotType)e.NewValue;
            var linePlot = chart.GetPlot<LinePlot>("main");
            if (linePlot != null && linePlot.Indicator != null)
            {
                linePlot.Indicator.LinePlotType = plotType;
            }
            var comparisonPlot = chart.GetPlot<ComparisonPlot>("main");
            if (comparisonPlot != null && comparisonPlot.Indicator != null)
            {
                comparisonPlot.Indicator.LinePlotType = plotType;
            }
            chart.Refresh(false);
        }

        /// <summary>
        /// The bar count follows the new limit only when it is 4 or still equals the old limit
        /// minus one. Example: old 100, NumBars 99, new 200 gives NumBars 199. If the user had
        /// zoomed to 50 bars, the count stays at 50.
        /// </summary>
        private static void ChartMinMaxRecordProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            int numBars = chart.DateScaler.NumBars;
            int oldValue = (int)e.OldValue;
            int newValue = (int)e.NewValue;
            if (numBars == 4 || numBars == oldValue - 1)
            {
                chart.DateScaler.NumBars = newValue - 1;
                chart.Refresh(false);
            }
        }

        /// <summary>
        /// Shared callback for several properties. FillComparisonCandle causes a refresh only for
        /// candlestick charts that have comparisons; every other property always refreshes.
        /// </summary>
        private static void ChartProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null)
            {
                return;
            }
            if ((e.Property == FillComparisonCandleProperty && chart.LinePlotType == LinePlotType.Candlestick && chart.ComparisionDictionary.Any())
                || e.Property != FillComparisonCandleProperty)
            {
                chart.Refresh(false);
            }
        }

        /// <summary>
        /// The shown bar count becomes the record count minus one. Example: 120 records gives
        /// NumBars 119.
        /// </summary>
        private static void ChartRecordCountProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            chart.DateScaler.NumBars = (int)e.NewValue - 1;
            chart.Refresh(false);
        }

        /// <summary>
        /// A zero time span does nothing. A dependency property given its current value raises no
        /// change, so when the cycle is already Custom the reload is called directly instead of
        /// reassigning CycleType.
        /// </summary>
        private static void ChartTimeSpanProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null)
            {
                return;
            }
            if (chart.ChartTimeSpan != default(TimeSpan))
            {
                if (chart.CycleType == CycleType.Custom)
                {
                    chart.CycleTypePropertyChanged(false);
                    return;
                }
                chart.CycleType = CycleType.Custom;
            }
        }

        /// <summary>
        /// Changing the goods reloads the data through the cycle-change path.
        /// </summary>
        private static void CurrentGoodsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null)
            {
                return;
            }
            chart.OnCycleTypeChanged(true, false);
        }

        /// <summary>
        /// The flag records whether the old cycle was TimeSharing or Tik, and the picker buttons
        /// are updated after the reload.
        /// </summary>
        private static void ChartCycleTypeProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null)
            {
                return;
            }
            bool wasTimeSharing = CycleType.TimeSharing.Equals(e.OldValue) || CycleType.Tik.Equals(e.OldValue);
            chart.CycleTypePropertyChanged(wasTimeSharing);
            chart._timeSpanPicker.UpdateButtonStatus(chart.CycleType);
        }

        /// <summary>
        /// Replacing the list of cycle items rebuilds the time-span picker's buttons.
        /// </summary>
        private static void ChartCycleTypeItemsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            chart._timeSpanPicker.UpdateButtons(chart);
        }

        /// <summary>
        /// A tick is ignored when there is no tick or no data to merge it into.
        /// </summary>
        private static void ChartTikProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null)
            {
                return;
            }
            if (chart.CurrentTik == null || chart.DataSet == null || chart.DataSet.DataPoints == null || chart.DataSet.DataPoints.Count() <= 0)
            {
                return;
            }

            // IsNotInCycle returns the bar date through cycleDate. When the tick falls outside the
            // last bar's cycle, a new bar is appended at that date from the tick's own values.
            BarDataPoint tik = chart.CurrentTik;
            var lastBar = chart.DataSet.DataPoints.Last() as BarDataPoint;
            DateTime cycleDate = default(DateTime);
            if (chart.IsNotInCycle(tik.Date, ref cycleDate))
            {
                var newBar = new BarDataPoint(cycleDate, tik.Open, tik.High, tik.Low, tik.Close, tik.Volume, tik.Turnover, tik.HoldVolume, 0f);
                chart.DataSet.DataPoints.Add(newBar);
                chart.SetDatesAndRefresh(true, false);
                return;
            }

            // Inside the cycle the tick is merged into the last bar: close, hold volume and
            // turnover take the tick's figures, high and low widen to tik.Value, and volume is
            // added. Example: H 10, L 8, V 100 plus a tick at 10.5 with volume 5 gives H 10.5, L
            // 8, V 105.
            lastBar.Close = tik.Close;
            lastBar.High = tik.Value > lastBar.High ? tik.Value : lastBar.High;
            lastBar.Low = tik.Value < lastBar.Low ? tik.Value : lastBar.Low;
            lastBar.HoldVolume = tik.HoldVolume;
            lastBar.Turnover = tik.Turnover;
            lastBar.Volume = lastBar.Volume + tik.Volume;
            chart.SetDatesAndRefresh(true, false);
        }

        /// <summary>
        /// Moving the toolbar re-runs the drawing tool setup.
        /// </summary>
        private static void DrawingToolPositionProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            chart.InitializeDrawingTool();
        }

        /// <summary>
        /// Selecting a tool type clicks the matching toolbar button. Nothing happens when there is
        /// no toolbar or no button for that type.
        /// </summary>
        private static void DrawingToolType_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (Chart)d;
            if (chart == null || chart._drawingToolbar == null)
            {
                return;
            }
            ChartDrawingToolbarButton button = chart._drawingToolbar.GetToolbarButton(chart.DrawingToolType);
            if (button == null)
            {
                return;
            }
            button.ButtonClick();
        }

        /// <summary>
        /// The toolbar and expander are rebuilt only when the stack panel exists, but the chart is
        /// refreshed either way.
        /// </summary>
        private static void UpdateDrawingTool(Chart chart)
        {
            if (chart == null)
            {
                return;
            }
            if (chart._drawingToolStackPanel != null)
            {
                chart._drawingToolStackPanel.Children.Clear();
                chart._drawingToolbar = new ChartDrawingToolbar(chart);
                chart._chartToolbarExpander = new ChartToolbarExpander(chart._drawingToolbar);
                chart.InitializeDrawingTool();
            }
            chart.Refresh(false);
        }

        /// <summary>
        /// A null or empty list does nothing. Otherwise a copy of the field's list, not the field
        /// itself, is passed to SetComparisonGoodsList.
        /// </summary>
        private void RefreshComparsionGoods()
        {
            if (_comparisonGoodsList != null && _comparisonGoodsList.Any())
            {
                var goodsList = new List<ComparisonGoods>();
                goodsList.AddRange(_comparisonGoodsList);
                SetComparisonGoodsList(goodsList);
            }
        }

        /// <summary>
        /// Returns the first pane holding a formula whose model has IsMain set, or null if none
        /// does.
        /// </summary>
        private ChartPane GetMainChartPane()
        {
            foreach (ChartPane pane in _chartPanes)
            {
                if (IsMainChartPane(pane))
                {
                    return pane;
                }
            }
            return null;
        }

        private bool IsMainChartPane(ChartPane chartPane)
        {
            foreach (ScaleLayer scaleLayer in chartPane.AllScaleLayers)
            {
                foreach (DisplayFormula displayFormula in scaleLayer.AllDisplayFormula)
                {
                    if (displayFormula.FormulaModel != null && displayFormula.FormulaModel.IsMain)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The main pane gets two stars of height and other panes one. The first pane takes row 0.
        /// Each later pane adds an Auto splitter row and then its own row. Example: with one row
        /// present, the splitter goes in row 1 and the pane in row 2. RemoveChartPane depends on
        /// this alternation.
        /// </summary>
        private ChartPane AddChartPane(ChartPane p, double stars, bool isMain = false)
        {
            int rowCount = _chartPanesGrid.RowDefinitions.Count;
            int paneHeight = isMain ? 2 : 1;
            if (rowCount > 0)
            {
                AddRowDefinition(rowCount, 1d, GridUnitType.Auto);
                var splitter = new GridSplitter
                {
                    IsTabStop = false,
                    Background = new SolidColorBrush(ColorHelper.DimGray),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Center,
                    Height = 2d,
                    Cursor = Cursors.SizeNS,
                    Margin = new Thickness(0d, 2d, 0d, 2d)
                };
                splitter.SetValue(Grid.RowProperty, rowCount);
                splitter.SetValue(Grid.ColumnProperty, 1);
                splitter.SetValue(Grid.ColumnSpanProperty, 2);
                _chartPanesGrid.Children.Add(splitter);
                AddRowDefinition(rowCount + 1, paneHeight, GridUnitType.Star);
            }
            else
            {
                AddRowDefinition(rowCount, paneHeight, GridUnitType.Star);
            }

            // The pane sits in column 1, the right scale in column 2 and the left scale in column
            // 0, all in the pane's row. The splitter spans columns 1 and 2.
            int paneRow = rowCount <= 0 ? 0 : rowCount + 1;
            p.SetValue(Grid.RowProperty, paneRow);
            p.SetValue(Grid.ColumnProperty, 1);
            _chartPanesGrid.Children.Add(p);
            _chartPanes.Add(p);
            if (p.RightScaleControl != null)
            {
                p.RightScaleControl.SetValue(Grid.RowProperty, paneRow);
                p.RightScaleControl.SetValue(Grid.ColumnProperty, 2);
                _chartPanesGrid.Children.Add(p.RightScaleControl);
            }
            if (p.LeftScaleControl != null)
            {
                p.LeftScaleControl.SetValue(Grid.RowProperty, paneRow);
                p.LeftScaleControl.SetValue(Grid.ColumnProperty, 0);
                _chartPanesGrid.Children.Add(p.LeftScaleControl);
            }
            return p;
        }

        /// <summary>
        /// The main formula goes first, into a new main pane. Then each comma-separated name in
        /// _defaoltIndecator is added with false.
        /// </summary>
        private void AddDefaultIndicators()
        {
            AddFormula(new DisplayFormula(new FormulaModel("Main"), DataSet, this), true);
            foreach (string indicatorName in _defaoltIndecator.Split(','))
            {
                AddIndicatorByName(indicatorName, false);
            }

            // Replaces any existing context menu with four items: the indicator submenu and three
            // commands, each wired to its handler below.
            MenuItem indicatorMenu = FormulaHelper.CreateIndicatorMenu("", IndicatorItemClick);
            indicatorMenu.Header = "指标";
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(indicatorMenu);

            var editParamItem = new MenuItem { Header = "编辑参数" };
            ContextMenu.Items.Add(editParamItem);
            editParamItem.Click += menuItem1_Click;

            var clearMainItem = new MenuItem { Header = "清除主图" };
            ContextMenu.Items.Add(clearMainItem);
            clearMainItem.Click += MainItem_Click;

            var formulaManageItem = new MenuItem { Header = "公式管理" };
            ContextMenu.Items.Add(formulaManageItem);
            formulaManageItem.Click += FormulaManageItem_Click;
        }

        private void MainItem_Click(object sender, RoutedEventArgs e)
        {
            ClearMainPaneIndicator();
        }

        private void menuItem1_Click(object sender, RoutedEventArgs e)
        {
            SetCurrectFormulaParam();
        }

        /// <summary>
        /// Only menu items whose Tag is a ProgramModel add an indicator, by that program's name.
        /// </summary>
        private void IndicatorItemClick(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem != null && menuItem.Tag is ProgramModel)
            {
                var program = menuItem.Tag as ProgramModel;
                AddIndicatorByName(program.Name, true);
            }
        }

        /// <summary>
        /// Always creates a new pane and marks it as the main one.
        /// </summary>
        private void AddFormula(DisplayFormula displayFormula, bool allowDefaults)
        {
            AddFormula(displayFormula, allowDefaults, null, true);
        }

        /// <summary>
        /// A null addToPane creates a new pane. Its star value is the largest result of
        /// GetRowHeight over the existing rows, or 1 for an empty grid, and the selector delegate
        /// is cached after first use.
        /// </summary>
        public ChartPane AddFormula(DisplayFormula displayFormula, bool allowDefaults, ChartPane addToPane, bool isMain = false)
        {
            ChartPane pane = addToPane;
            bool isNewPane = addToPane == null;
            if (isNewPane)
            {
                pane = new ChartPane(this);
                double stars;
                if (_chartPanesGrid.RowDefinitions.Count <= 0)
                {
                    stars = 1d;
                }
                else
                {
                    if (rowHeightSelector == null)
                    {
                        rowHeightSelector = new Func<RowDefinition, double>(GetRowHeight);
                    }
                    stars = _chartPanesGrid.RowDefinitions.Max(rowHeightSelector);
                }
                AddChartPane(pane, stars, isMain);
            }

            ScaleLayer scaleLayer;
            // A new pane gets a fresh scale layer. An existing main pane shares the main scale
            // layer, and any other existing pane gains an extra layer.
            if (isNewPane)
            {
                scaleLayer = new ScaleLayer();
                pane.AddScaleLayer(scaleLayer);
            }
            else if (IsMainChartPane(pane))
            {
                scaleLayer = GetMainScaleLayer();
            }
            else
            {
                scaleLayer = new ScaleLayer();
                pane.AddScaleLayer(scaleLayer);
            }

            // PlotBases are cleared before the formula joins the layer, and the formula keeps a
            // reference back to that layer.
            displayFormula.PlotBases.Clear();
            scaleLayer.AllDisplayFormula.Add(displayFormula);
            displayFormula.ScaleLayer = scaleLayer;
            pane.DisplayFristGrid();
            return pane;
        }

        public ChartPane AddFormulaFromPane(DisplayFormula displayFormula)
        {
            ChartPane pane;
            ScaleLayer scaleLayer;
            // Main indicators join the main pane's main scale layer. Any other formula gets a new
            // layer in a new pane. When MaxChartPaneCount is positive and reached, the last pane
            // is emptied and reused instead. Example: a limit of 3 with three panes reuses
            // _chartPanes[2]. A limit of 0 or less means no limit.
            if (displayFormula.FormulaModel.IsMainIndicator)
            {
                pane = GetMainChartPane();
                scaleLayer = GetMainScaleLayer();
            }
            else
            {
                bool isFull = MaxChartPaneCount > 0 && _chartPanes.Count >= MaxChartPaneCount;
                if (!isFull)
                {
                    pane = new ChartPane(this);
                    double stars;
                    if (_chartPanesGrid.RowDefinitions.Count <= 0)
                    {
                        stars = 1d;
                    }
                    else
                    {
                        if (newPaneRowHeightSelector == null)
                        {
                            newPaneRowHeightSelector = new Func<RowDefinition, double>(GetNewPaneRowHeight);
                        }
                        stars = _chartPanesGrid.RowDefinitions.Max(newPaneRowHeightSelector);
                    }
                    AddChartPane(pane, stars, false);
                }
                else
                {
                    pane = _chartPanes[_chartPanes.Count - 1];
                    pane.RemoveAllScaleLayers();
                }
                scaleLayer = new ScaleLayer();
                pane.AddScaleLayer(scaleLayer);
            }

            displayFormula.PlotBases.Clear();
            scaleLayer.AllDisplayFormula.Add(displayFormula);
            displayFormula.ScaleLayer = scaleLayer;
            pane.DisplayFristGrid();
            return pane;
        }

        /// <summary>
        /// Inserts at the given index rather than appending, so it can place a row among existing
        /// ones.
        /// </summary>
        private void AddRowDefinition(int index, double value, GridUnitType type)
        {
            var rowDefinition = new RowDefinition
            {
                Height = new GridLength(value, type)
            };
            _chartPanesGrid.RowDefinitions.Insert(index, rowDefinition);
        }
    }
}
