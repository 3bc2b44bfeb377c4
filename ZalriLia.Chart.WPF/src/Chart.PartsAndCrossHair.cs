/*
 * Builds and wires the chart control's template parts and bottom bar, then runs the crosshair, pan
 * and record-count interaction and the drawing of chart panes. BuildParts must run before
 * BuildBottomControls, because the latter fills the slider panel that BuildParts looks up. The
 * crosshair canvas handlers share _crossFlag, _crossHairGrid_IsDoubleClick and a click counter. A
 * single click arms the crosshair or pan only while the button is held, while a double click
 * toggles a mode that keeps it on after release. DrawingChart picks time-sharing, multi-day or
 * ordinary pane building from CycleType.
 */
namespace ZalriLia.Chart.WPF
{
    using ZalriLia.Chart.Data.EnumTypes;
    using ZalriLia.Chart.Data.Interfaces;
    using ZalriLia.Chart.Data.Models;
    using ZalriLia.Chart.Infrastructure.Helpers;
    using ZalriLia.Chart.WPF.Helpers;
    using ZalriLia.Chart.WPF.Primitives;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Xceed.Wpf.Toolkit;

    public partial class Chart : Control
    {
        /// <summary>
        /// Lays out the strip under the panes: an Auto column for the download-more button and a
        /// Star column holding DateChartSlider and TimeSpanPicker, with both rows stacked under
        /// _dateScaleDisplay. It reads _dateChartSliderStackPanel, so it needs BuildParts to have
        /// run first or it throws on a null panel.
        /// </summary>
        private void BuildBottomControls()
        {
            var bottomGrid = new Grid();
            bottomGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            bottomGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The placeholder is Hidden rather than Collapsed, so it still takes layout space.
            // DrawingChart sets its width to the plot's left offset, which keeps the Auto column
            // at least that wide and lines the slider up with the plot area even while the button
            // is Collapsed.
            _downloadMoreButtonPlaceHolder = new TextBlock { Visibility = Visibility.Hidden };
            _downloadMoreButton = new Button { Visibility = Visibility.Collapsed };
            // Removing each handler before adding it keeps a repeated call from subscribing the
            // same handler twice.
            _downloadMoreButton.Click -= DownloadMoreButton_Click;
            _downloadMoreButton.Click += DownloadMoreButton_Click;
            _downloadMoreButton.MouseEnter -= DownloadMoreButton_MouseEnter;
            _downloadMoreButton.MouseEnter += DownloadMoreButton_MouseEnter;
            _downloadMoreButton.SetValue(Grid.ColumnProperty, 0);
            _downloadMoreButtonPlaceHolder.SetValue(Grid.ColumnProperty, 0);

            // FindResource throws if no "LeftArrowButton" style is reachable from this control's
            // resources.
            var leftArrowButtonStyle = (Style) FindResource("LeftArrowButton");
            _downloadMoreButton.Style = leftArrowButtonStyle;

            var timeGrid = new Grid {Children = {DateChartSlider, TimeSpanPicker}};
            timeGrid.SetValue(Grid.ColumnProperty, 1);
            bottomGrid.Children.Add(timeGrid);

            // The button and its placeholder share one cell and are right-aligned, so the visible
            // button sits against the slider column.
            var left = new Grid {HorizontalAlignment = HorizontalAlignment.Right};
            left.Children.Add(_downloadMoreButton);
            left.Children.Add(_downloadMoreButtonPlaceHolder);

            left.SetValue(Grid.ColumnProperty, 0);

            bottomGrid.Children.Add(left);

            _dateChartSliderStackPanel.Children.Add(_dateScaleDisplay);
            _dateChartSliderStackPanel.Children.Add(bottomGrid);
        }

        /// <summary>
        /// Looks up the named parts of the applied control template and hooks their events, so it
        /// can only run once the template exists. A cast throws if a part has a different type.
        /// </summary>
        private void BuildParts()
        {
            _exportBusyIndicator = (BusyIndicator) TreeHelper.TemplateFindName("PART_BusyIndicator", this);
            _exportBusyIndicator.IsBusy = false;
            // The busy indicator starts idle and gets its waiting text from the language
            // resources.
            _exportBusyIndicator.BusyContent = LanguageManager.FindResource("ExportWaiting");

            _mainGrid = (Grid) TreeHelper.TemplateFindName("PART_MainGrid", this); //主Grid
            _mainGrid.MouseEnter -= MainGrid_MouseEnter;
            _mainGrid.MouseEnter += MainGrid_MouseEnter;
            _mainGrid.MouseMove -= MainGrid_MouseMove;
            _mainGrid.MouseMove += MainGrid_MouseMove;
            // A mouse press on the main grid gives it focus, which is what lets
            // _mainGrid_PreviewKeyDown receive the arrow and Escape keys.
            _mainGrid.MouseDown -= _mainGrid_MouseDown;
            _mainGrid.MouseDown += _mainGrid_MouseDown;
            _mainGrid.PreviewKeyDown += _mainGrid_PreviewKeyDown;
            _chartHeaderStackPanel = (StackPanel) TreeHelper.TemplateFindName("PART_HeaderStackPanel", this);
            _chartHeaderStackPanel.Children.Add(_timeSpanPicker);
            _drawingToolStackPanel = (StackPanel) TreeHelper.TemplateFindName("PART_DrawingToolStackPanel", this);
            _chartPanesGrid = (Grid) TreeHelper.TemplateFindName("PART_ChartPanesGrid", this);
            _dateChartSliderStackPanel =
                (StackPanel) TreeHelper.TemplateFindName("PART_DateChartSliderStackPanel", this);
            // The crosshair canvas carries every mouse handler for the crosshair, pan and
            // double-click logic below.
            _crossHairGrid = (Canvas) TreeHelper.TemplateFindName("PART_CrossHairGrid", this);
            _crossHairGrid.LostMouseCapture -= CrossHairGrid_LostMouseCapture;
            _crossHairGrid.LostMouseCapture += CrossHairGrid_LostMouseCapture;
            _crossHairGrid.MouseEnter -= CrossHairGrid_MouseEnter;
            _crossHairGrid.MouseEnter += CrossHairGrid_MouseEnter;
            _crossHairGrid.MouseLeave -= CrossHairGrid_MouseLeave;
            _crossHairGrid.MouseLeave += CrossHairGrid_MouseLeave;
            _crossHairGrid.MouseLeftButtonDown -= CrossHairGrid_MouseLeftButtonDown;
            _crossHairGrid.MouseLeftButtonDown += CrossHairGrid_MouseLeftButtonDown;
            _crossHairGrid.MouseLeftButtonUp -= CrossHairGrid_MouseLeftButtonUp;
            _crossHairGrid.MouseLeftButtonUp += CrossHairGrid_MouseLeftButtonUp;
            _crossHairGrid.MouseMove -= CrossHairGrid_MouseMove;
            _crossHairGrid.MouseMove += CrossHairGrid_MouseMove;

            _pointerPopup = (System.Windows.Controls.Primitives.Popup) TreeHelper.TemplateFindName("PART_PointerPopup", this);
            _pointerGrid = (Grid) TreeHelper.TemplateFindName("PART_PointerGrid", this);
        }

        /// <summary>
        /// Handles keys by polling Keyboard.IsKeyDown rather than reading e.Key. If several keys
        /// are held, the first match in the order Down, Up, Left, Right, Escape wins.
        /// </summary>
        private void _mainGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Down))
            {
                _crossHairGrid_IsDoubleClick = false;
                // Down and Up drop the sticky double-click mode and hide the crosshair before
                // changing the record count.
                HiddenCrossHairGrid();
                // Down adds LeftRightKeyToAcceleration and clamps the result to MaxRecordCount.
                // For example, with RecordCount 100, a step of 10 and a maximum of 105, the sum
                // 110 is not below 105, so RecordCount becomes 105.
                if ((RecordCount + LeftRightKeyToAcceleration) < MaxRecordCount)
                {
                    RecordCount = RecordCount + LeftRightKeyToAcceleration;
                }
                else
                {
                    RecordCount = MaxRecordCount;
                }
            }
            else if (Keyboard.IsKeyDown(Key.Up))
            {
                _crossHairGrid_IsDoubleClick = false;
                HiddenCrossHairGrid();
                // Up subtracts the same step and clamps to MinRecordCount. With RecordCount 12, a
                // step of 10 and a minimum of 5, the difference 2 is not above 5, so RecordCount
                // becomes 5.
                if ((RecordCount - LeftRightKeyToAcceleration) > MinRecordCount)
                {
                    RecordCount = RecordCount - LeftRightKeyToAcceleration;
                }
                else
                {
                    RecordCount = MinRecordCount;
                }
            }
            else if (Keyboard.IsKeyDown(Key.Left))
            {
                // The pointer is hidden while the keyboard moves the crosshair. The next mouse
                // move over the crosshair grid or Escape clears the override again.
                Mouse.OverrideCursor = Cursors.None;
                // The flag picks the direction the crosshair is redrawn in: false for Left, true
                // for Right.
                DrawingCross(false);
            }
            else if (Keyboard.IsKeyDown(Key.Right))
            {
                Mouse.OverrideCursor = Cursors.None;
                DrawingCross(true);
            }
            else if (Keyboard.IsKeyDown(Key.Escape))
            {
                // Escape leaves double-click mode, hides the crosshair and restores the normal
                // pointer.
                _crossHairGrid_IsDoubleClick = false;
                HiddenCrossHairGrid();
                Mouse.OverrideCursor = null;
            }
            // The event is marked handled for every key, matched or not, so no key pressed while
            // the main grid has focus travels further through preview routing.
            e.Handled = true;
        }

        /// <summary>
        /// Makes the main grid focusable on demand and sets it as the focused element of its own
        /// focus scope, so later key presses reach _mainGrid_PreviewKeyDown.
        /// </summary>
        private void _mainGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _mainGrid.Focusable = true;
            FocusManager.SetFocusedElement(_mainGrid, _mainGrid);
        }

        /// <summary>
        /// Exposes the main grid as a Panel to other code in this assembly.
        /// </summary>
        internal Panel RootPanel
        {
            get { return _mainGrid; }
        }

        private List<ILineDataPoint> CaclulateCycleDataIncrease(List<ILineDataPoint> source)
        {
            return source;
        }

        /// <summary>
        /// Fills each OHLC point's change against the previous close. For example, PreClose 50 and
        /// Close 52 give Increase 0.04 and IncreaseValue 2. When PreClose is 0, both are set to 0,
        /// which avoids a division by zero. Points that are not IOHLCDataPoint, and null or empty
        /// lists, are left untouched.
        /// </summary>
        private void CaclulateTikDataIncrease(IList<ILineDataPoint> source)
        {
            if (source == null || !source.Any())
            {
                return;
            }

            foreach (var lineDataPoint in source)
            {
                var dataPoint = lineDataPoint as IOHLCDataPoint;
                if (dataPoint != null)
                {
                    dataPoint.Increase =
                        (!CurrentGoods.PreClose.Equals(0)
                             ? (dataPoint.Close - CurrentGoods.PreClose)/CurrentGoods.PreClose
                             : 0);
                    dataPoint.IncreaseValue =
                        (!CurrentGoods.PreClose.Equals(0) ? dataPoint.Close - CurrentGoods.PreClose : 0);
                }
            }
        }

        /// <summary>
        /// Removes the quote-board popup if one exists. Its child is detached first, because a WPF
        /// element can have only one logical parent and must be free before it can be placed
        /// elsewhere.
        /// </summary>
        private void CleanQuoteBoard()
        {
            var needClear = _popup != null;
            if (needClear)
            {
                _popup.Child = null;
                _chartPanesGrid.Children.Remove(_popup);
                _popup = null;
            }
        }

        /// <summary>
        /// Runs whenever the crosshair canvas loses capture, including through HiddenCrossHairGrid
        /// and the button-up handler. It clears crosshair state only if _crossFlag is set.
        /// </summary>
        private void CrossHairGrid_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if ((CurrentGoods == null) || string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
            {
                return;
            }

            if (_crossFlag)
            {
                if (PointerType != PointerType.Pan)
                {
                    // In crosshair modes, the drawn lines are removed and every pane's left and
                    // right value scales rebuild their Y lists. Pan mode draws no lines, so it
                    // skips this step.
                    _crossHairGrid.Children.Clear();
                    var allPanes = AllPanes();
                    foreach (var pane in allPanes)
                    {
                        var scaleLayers = pane.AllScaleLayers;
                        if (scaleLayers != null && scaleLayers.Any())
                        {
                            foreach (var scaleLayer in scaleLayers)
                            {
                                var leftValueScaleDisplay = scaleLayer.GetLeftValueScaleDisplay();
                                var rightValueScaleDisplay = scaleLayer.GetRightValueScaleDisplay();
                                if (leftValueScaleDisplay != null)
                                {
                                    leftValueScaleDisplay.BuildYList();
                                }

                                if (rightValueScaleDisplay != null)
                                {
                                    rightValueScaleDisplay.BuildYList();
                                }
                            }
                        }
                    }
                }
                _crossFlag = false;
                _pointerPopup.IsOpen = false;
                // The pointer popup is detached from the main grid only when it is a child there,
                // so repeated calls do nothing extra.
                if (_mainGrid.Children.Contains(_pointerPopup))
                {
                    _mainGrid.Children.Remove(_pointerPopup);
                }
            }
        }

        private void CrossHairGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            if ((CurrentGoods == null) || string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
            {
                return;
            }

            // Calls SetCursorImagePos with true for entering, then DrawingToolExecute. The leave
            // handler passes false to the same method.
            SetCursorImagePos(true, e);
            DrawingToolExecute();
        }

        private void CrossHairGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            if ((CurrentGoods == null) || string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
            {
                return;
            }

            SetCursorImagePos(false, e);
        }

        /// <summary>
        /// Tells single from double clicks with a shared counter and a 300 ms timer made per press.
        /// For example, the first press sets the counter to 1 and starts timer A. A second press
        /// within 300 ms sets it to 2, stops its own timer B, resets the counter to 0 and toggles
        /// double-click mode. When A then ticks, the counter is 0, so the single-click action is
        /// skipped.
        /// </summary>
        private void CrossHairGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _crossHairGrid_ClickTik++;
            var timer = new DispatcherTimer {Interval = new TimeSpan(0, 0, 0, 0, 300)};
            timer.Tick += (s, e1) =>
                              {
                                  // The timer fires for a single click only if no second press
                                  // came within the interval. It then captures the mouse and
                                  // starts panning or the crosshair, just like the double-click
                                  // path further down.
                                  if (_crossHairGrid_ClickTik == 1)
                                  {
                                      _crossHairGrid.CaptureMouse();
                                      _crossFlag = true;

                                      if (PointerType == PointerType.Pan)
                                      {
                                          // Pan mode records the starting X and the date under it,
                                          // which MoveChartPane uses as the drag anchor.
                                          _crossX = (float) e.GetPosition(_crossHairGrid).X;
                                          _crossDateTime = DateScaler.DateFromX(_crossX);
                                      }
                                      else
                                      {
                                          if (PointerType == PointerType.CursorWithData)
                                          {
                                              _pointerPopup.IsOpen = true;
                                          }

                                          // The horizontal and vertical lines are added only when
                                          // the canvas is empty, so they are never added twice.
                                          if (_crossHairGrid.Children.Count == 0)
                                          {
                                              _crossHairGrid.Children.Add(_hline);
                                              _crossHairGrid.Children.Add(_vline);
                                          }
                                          DrawingCross(e);
                                      }
                                  }
                              };
            timer.Tick += new CrossHairClickTimer { chart = this, timer = timer }.OnTick;
            timer.IsEnabled = true;

            // An even count means this press completed a double click.
            if (_crossHairGrid_ClickTik % 2 == 0)
            {
                timer.IsEnabled = false;
                _crossHairGrid_ClickTik = 0;
                _crossHairGrid_IsDoubleClick = !_crossHairGrid_IsDoubleClick;

                if (CurrentGoods == null ||
                    string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
                {
                    return; //万一要求代入到Settings的Chart沒有資料就Return
                }

                // Ctrl plus double click restores the previous drawing tool. The press is then
                // forwarded to the first pane whose paint area contains the pointer, bounds
                // included, and crosshair handling is skipped.
                if (Keyboard.Modifiers == ModifierKeys.Control && _oldDrawingTool != null)
                {
                    SetDrawingTool(_oldDrawingTool);
                    var allPanes = AllPanes();
                    foreach (var pane in allPanes)
                    {
                        var leftTop = e.GetPosition(pane.PaintArea);
                        if (leftTop.X >= 0 && leftTop.Y >= 0 &&
                            leftTop.X <= pane.PaintArea.ActualWidth &&
                            leftTop.Y <= pane.PaintArea.ActualHeight)
                        {
                            pane.SimulateDrawingMouseDown(sender, e);
                            break;
                        }
                    }
                    return;
                }

                // Without Ctrl, the double click starts the same capture and pan or crosshair
                // logic at once instead of waiting for the timer.
                _crossHairGrid.CaptureMouse();
                _crossFlag = true;

                if (PointerType == PointerType.Pan)
                {
                    _crossX = (float) e.GetPosition(_crossHairGrid).X;
                    _crossDateTime = DateScaler.DateFromX(_crossX);
                    return;
                }

                if (PointerType == PointerType.CursorWithData)
                {
                    _pointerPopup.IsOpen = true;
                }

                if (_crossHairGrid.Children.Count == 0)
                {
                    _crossHairGrid.Children.Add(_hline);
                    _crossHairGrid.Children.Add(_vline);
                }
                DrawingCross(e);
            }
        }

        /// <summary>
        /// Ends a press-and-hold crosshair or pan on release. In double-click mode the crosshair
        /// stays active, and only Escape, Up or Down or another double click ends it.
        /// </summary>
        private void CrossHairGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((CurrentGoods == null) || string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
            {
                return;
            }
            if (_crossFlag && _crossHairGrid_IsDoubleClick == false)
            {
                // Releasing capture also raises LostMouseCapture, whose handler runs the same
                // cleanup while _crossFlag is still set.
                _crossHairGrid.ReleaseMouseCapture();
                if (PointerType == PointerType.Pan)
                {
                    // In pan mode, the release applies the final drag position once more.
                    MoveChartPane(e);
                }
                else
                {
                    _crossHairGrid.Children.Clear();
                    var allPanes = AllPanes();
                    var allScaleLayers = allPanes.Select(p => p.AllScaleLayers)
                        .Where(p => p != null && p.Any())
                        .SelectMany(p => p).ToList();
                    foreach (var scaleLayer in allScaleLayers)
                    {
                        // Unlike the LostMouseCapture handler, this loop calls BuildYList on both
                        // scale displays without a null check.
                        scaleLayer.GetRightValueScaleDisplay().BuildYList();
                        scaleLayer.GetLeftValueScaleDisplay().BuildYList();
                    }
                }
                _crossFlag = false;
                _pointerPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Releasing capture raises LostMouseCapture, which does the rest of the crosshair teardown
        /// when one is active.
        /// </summary>
        public void HiddenCrossHairGrid()
        {
            _crossHairGrid.ReleaseMouseCapture();
            _pointerPopup.IsOpen = false;
        }

        private void CrossHairGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse move over the crosshair grid clears the hidden cursor set by the arrow
            // keys, so each element's own cursor applies again.
            Mouse.OverrideCursor = null;

            if ((CurrentGoods == null) || string.IsNullOrWhiteSpace(CurrentGoods.Symbol))
            {
                return;
            }
            // In double-click mode the system pointer is hidden. Otherwise it is set to an arrow.
            if (_crossHairGrid_IsDoubleClick)
            {
                this.Cursor = Cursors.None;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }

            SetCursorImagePos(true, e);

            // While a press is active, pan mode moves the chart and the other modes redraw the
            // crosshair at the pointer.
            if (_crossFlag)
            {
                if (PointerType == PointerType.Pan)
                {
                    MoveChartPane(e);
                }
                else
                {
                    DrawingCross(e);
                }
            }
        }

        private void DownloadMoreButton_Click(object sender, RoutedEventArgs e)
        {
            // The button is hidden before the next block is requested. DrawingChart shows it again
            // through ShowDownloadButton according to the scaler's start index.
            _downloadMoreButton.Visibility = Visibility.Collapsed;
            DownloadNextDataBlock();
        }

        private void DownloadMoreButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // The tooltip is rebuilt on each hover, so it shows the current MaxLoadRecordCount.
            _downloadMoreButton.ToolTip = string.Format(LanguageManager.FindResource("ToolTip_DownloadMore"), MaxLoadRecordCount);
        }

        /// <summary>
        /// Lays out the date axis, slider and download button, then rebuilds each chart pane. It
        /// needs DateScaler to be an AllDateScaler, because the cast throws otherwise.
        /// </summary>
        private void DrawingChart(bool isUpdataSet)
        {
            if (_chartPanesGrid == null)
            {
                return;
            }

            // Time-sharing charts build their own scaler through DrawingTimeShareChart and skip
            // the rest of this method.
            if (CycleType == CycleType.TimeSharing)
            {
                DrawingTimeShareChart();
                return;
            }

            var dateScaler = (AllDateScaler)DateScaler;

            var width = (int)GetChartPaneWidth();
            // A negative width, for example -5 while the control is still unmeasured, is clamped
            // to 0 so the scaler never gets a negative plot width.
            width = Math.Max(0, width);
            var left = (float)GetChartPanelOffset();

            dateScaler.SetPlotInfo(width, left);

            _dateScaleDisplay.BuildCanvas(dateScaler, left, width, false);

            _downloadMoreButtonPlaceHolder.Width = left;

            DateChartSlider.BuildDateChartSlider();

            // The download button is offered only when the visible range starts at the first
            // loaded point, index 0.
            ShowDownloadButton(dateScaler.StartDateIndex == 0);

            var chartPanes = _chartPanesGrid.Children.OfType<ChartPane>();
            var chartPaneCount = chartPanes.Count();
            var i = 0;
            if (CycleType == CycleType.MultiDay)
            {
                foreach (var chartPaneObj in _chartPanesGrid.Children)
                {
                    var chartPane = chartPaneObj as ChartPane;
                    if (chartPane != null)
                    {
                        // Multi-day charts flag every pane for refresh and build them as
                        // time-share panes.
                        chartPane.RefreshChartFlag = true;
                        chartPane.BuildTimeShareChartPane(dateScaler, _dateScaleDisplay);
                    }
                }
            }
            else
            {
                foreach (var chartPane in chartPanes)
                {
                    i++;
                    if (chartPane != null)
                    {
                        // Otherwise only the last ChartPane gets RefreshChartFlag true. For
                        // example, with three panes the flags are false, false, true.
                        chartPane.RefreshChartFlag = i == chartPaneCount;
                        chartPane.BuildChartPane(dateScaler, _dateScaleDisplay, isUpdataSet);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh scaler from the trading sessions and stores it in DateScaler before the
        /// axis and panes use it.
        /// </summary>
        private void DrawingTimeShareChart()
        {
            if (_chartPanesGrid == null)
            {
                return;
            }

            var width = (int)GetChartPaneWidth();
            width = Math.Max(0, width);
            var left = (float)GetChartPanelOffset();

            var dateScaler = CreateDateScaler(width, left);

            DateScaler = dateScaler;

            _dateScaleDisplay.BuildTimeShareCanvas(dateScaler, left, width, false, CurrentGoods == null ? null : CurrentGoods.OpenCloseTimes, this);

            var i = 0;
            foreach (var chartPaneObj in _chartPanesGrid.Children)
            {
                var chartPane = chartPaneObj as ChartPane;
                if (chartPane != null)
                {
                    // The counter only counts ChartPane children, so the flag is true only for the
                    // second such pane.
                    chartPane.RefreshChartFlag = i == 1;
                    chartPane.BuildTimeShareChartPane(dateScaler, _dateScaleDisplay);
                    i += 1;
                }
            }
        }

        /// <summary>
        /// Builds a minute-based scaler for the time-sharing view. NumBars comes from
        /// SetCountPoint, and the desired end date is today's midnight plus that many minutes.
        /// </summary>
        private AllDateScaler CreateDateScaler(int width, float left)
        {
            int numBars = SetCountPoint();
            var dateScaler = new AllDateScaler(this)
                                 {
                                     NumBars = numBars,
                                     DesiredEndDate = DateTime.Today.AddMinutes(numBars)
                                 };
            dateScaler.SetPlotInfo(width, left);

            var dataPoints = new List<ILineDataPoint>();

            // Without goods or session times, the scaler is returned with its plot info set but no
            // dates.
            if ((CurrentGoods == null) || (CurrentGoods.OpenCloseTimes == null))
            {
                return dateScaler;
            }

            var ts = TimeSpan.Zero;
            foreach (var openCloseTime in CurrentGoods.OpenCloseTimes)
            {
                ts = openCloseTime.CloseTime - openCloseTime.OpenTime;
                // Each session adds one zero-valued point per minute, both ends included. For
                // example, a 09:00 to 11:30 session spans 150 minutes and adds 151 points.
                for (int i = 0; i <= ts.TotalMinutes; i++)
                {
                    dataPoints.Add(new BarDataPoint(openCloseTime.OpenTime.AddMinutes(i), 0));
                }
            }
            dateScaler.SetDates(dataPoints, CurrentTimeFrame, false);
            return dateScaler;
        }
    }
}
