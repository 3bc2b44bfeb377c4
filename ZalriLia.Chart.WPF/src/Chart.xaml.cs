/*
 * Handles the pointer crosshair, the quote popup, dragging the visible range, cycle-type changes,
 * history loading and minute ticks for the Chart control. The mouse overload of DrawingCross saves
 * the pointer position in currentX and currentY and resets _offSetNum to zero. The stepping
 * overload then moves the crosshair one date at a time from that saved position. Both overloads
 * place the lines, refresh the popup through ShowQuoteBoard and update each pane's value scales.
 * Cycle and data changes are queued on the Dispatcher at Background priority. History comes from
 * the LoadHistoryCycleDataByCycleType handler and is returned sorted by date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Infrastructure.Helpers;
using System.Windows.Threading;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Infrastructure.Data;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart : Control
    {
        private string _currentConfigFileName;

        #region 方法

        /// <summary>
        /// Snaps the crosshair to a date under the pointer and redraws it. Afterwards _currentX
        /// holds the shifted x and ShowQuoteBoard compares it against the popup width.
        /// </summary>
        private void DrawingCross(System.Windows.Input.MouseEventArgs e)
        {
            Point currentPosition = e.GetPosition(_crossHairGrid);
            _currentX = currentPosition.X;
            _currentY = currentPosition.Y;

            #region 记录当前十字架方法执行前的坐标
            // The unshifted pointer position is kept here so the stepping overload can start from
            // the same spot.
            currentX = _currentX;
            currentY = _currentY;
            #endregion 

            // A fresh mouse position cancels any earlier steps made by the stepping overload.
            _offSetNum = 0;

            // The date at StartDateIndex acts as the lower bound and the date at EndDateIndex as
            // the upper bound in the clamps below.
            DateTime lastOriginalDate = DateScaler.OriginalDateValue(DateScaler.StartDateIndex);
            DateTime firstOriginalDate = DateScaler.OriginalDateValue(DateScaler.EndDateIndex);
            double C = DateScaler.DistanceBetweenDates();
            // The x is shifted back by half the date spacing, so the snapped date changes halfway
            // between bars. For example, with C = 10 and a pointer at 57, _currentX becomes 52 and
            // the date is looked up at 47.
            _currentX = _currentX - ((float)C) / 2;
            DateTime dateForCross;

            // An x that is not positive or is less than one date spacing takes the lower-bound
            // date. With C = 10 and a pointer at 3, the shifted x is -2, so this branch is
            // skipped.
            if (_currentX > 0 && _currentX >= C)
            {
                dateForCross = DateScaler.OriginalDateFromX(_currentX - 5);
            }
            else
            {
                dateForCross = lastOriginalDate;
            }
            // A MinValue lookup or a date past the upper bound falls back to the upper-bound date.
            // The next check then raises anything below the lower bound.
            if (dateForCross.Equals(DateTime.MinValue) || dateForCross > firstOriginalDate)
            {
                dateForCross = firstOriginalDate;
            }

            if (dateForCross.Equals(DateTime.MinValue) || dateForCross < lastOriginalDate)
            {
                dateForCross = lastOriginalDate;
            }

            ShowQuoteBoard(dateForCross);
            // The date's x is rounded to a whole pixel. The 5 removed before the lookup is added
            // back, 0.5 places the line on a pixel center, and the panel offset moves it into
            // crosshair-grid coordinates.
            float _x = (int)Math.Round(DateScaler.XforDate(dateForCross));
            _x = _x + 5 + 0.5f + (float)GetChartPanelOffset();


            // A negative y is clamped to zero so the horizontal line stays inside the grid.
            double _y = _currentY < 0 ? 0 : _currentY;
            double _width = _crossHairGrid.ActualWidth;
            double _height = _crossHairGrid.ActualHeight;
            var _shareBrush = IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black);

            _hline.X1 = 0.0f;
            _hline.X2 = _width;
            _hline.Y1 = _y;
            _hline.Y2 = _y;
            _hline.Stroke = _shareBrush;

            _vline.X1 = _x;
            _vline.X2 = _x;
            _vline.Y1 = 0.0f;
            _vline.Y2 = _height;
            _vline.Stroke = _shareBrush;
            //遍历所有panneSerger
            List<ChartPane> AllChartPanes = AllPanes();

            foreach (ChartPane item in AllChartPanes)
            {
                // The pointer is measured against each pane in turn, and only the pane that
                // contains it vertically receives a y value.
                Point pane1Position = e.GetPosition(item);
                bool isCurrentY = (pane1Position.Y >= 0) && (pane1Position.Y <= item.ActualHeight);

                List<ScaleLayer> allScaleLayer = item.AllScaleLayers;

                if (allScaleLayer != null && allScaleLayer.Any())
                {
                    foreach (ScaleLayer scaleItem in allScaleLayer)
                    {

                        ValueScaleDisplay leftValueScale = scaleItem.GetLeftValueScaleDisplay();
                        ValueScaleDisplay rightValueScale = scaleItem.GetRightValueScaleDisplay();

                        // Scales of the pane under the pointer get the pointer's y. Scales of
                        // every other pane use the overload without a y.
                        if (isCurrentY)
                        {
                            if (leftValueScale != null)
                            {
                                leftValueScale.BuildYList((float)pane1Position.Y);
                            }
                            if (rightValueScale != null)
                            {
                                rightValueScale.BuildYList((float)pane1Position.Y);
                            }
                        }
                        else
                        {
                            if (leftValueScale != null)
                            {
                                leftValueScale.BuildYList();
                            }
                            if (rightValueScale != null)
                            {
                                rightValueScale.BuildYList();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the crosshair one date forward or back from the position saved by the mouse
        /// overload. _offSetNum accumulates the steps; _currentX and _currentY are not changed
        /// here.
        /// </summary>
        public void DrawingCross(bool isAddTime = true)
        {
            _offSetNum += isAddTime ? 1 : -1;
            DateTime dateNow = DateScaler.OriginalDateFromX(currentX - 5, _offSetNum);

            // When the stepped date falls left of zero or beyond the panes grid width, the step is
            // undone and nothing is redrawn. The crosshair therefore stops at either edge instead
            // of leaving the chart.
            if (DateScaler.XforDate(dateNow) < 0)
            {
                _offSetNum += isAddTime ? -1 : 1;
                return;
            }
            if (DateScaler.XforDate(dateNow) > _chartPanesGrid.ActualWidth)
            {
                _offSetNum += isAddTime ? -1 : 1;
                return;
            }

            ShowQuoteBoard(dateNow);

            float _x = (int)Math.Round(DateScaler.XforDate(dateNow));
            _x = _x + 5 + 0.5f + (float)GetChartPanelOffset();

            // _currentY still holds the y from the last mouse call, so the horizontal line stays
            // where the pointer left it.
            double _y = _currentY < 0 ? 0 : _currentY;
            double _width = _crossHairGrid.ActualWidth;
            double _height = _crossHairGrid.ActualHeight;
            var _shareBrush = IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black);

            _hline.X1 = 0.0f;
            _hline.X2 = _width;
            _hline.Y1 = _y;
            _hline.Y2 = _y;
            _hline.Stroke = _shareBrush;

            _vline.X1 = _x;
            _vline.X2 = _x;
            _vline.Y1 = 0.0f;
            _vline.Y2 = _height;
            _vline.Stroke = _shareBrush;

            //遍历所有panneSerger
            List<ChartPane> AllChartPanes = AllPanes();

            foreach (ChartPane item in AllChartPanes)
            {
                // Here the saved crosshair-grid position is translated into each pane's own
                // coordinates, as in the mouse overload.
                Point panePosition = _crossHairGrid.TranslatePoint(new Point(currentX, currentY), item);
                bool isCurrentY = (panePosition.Y >= 0) && (panePosition.Y <= item.ActualHeight);

                List<ScaleLayer> allScaleLayer = item.AllScaleLayers;

                if (allScaleLayer != null && allScaleLayer.Any())
                {
                    foreach (ScaleLayer scaleItem in allScaleLayer)
                    {

                        ValueScaleDisplay leftValueScale = scaleItem.GetLeftValueScaleDisplay();
                        ValueScaleDisplay rightValueScale = scaleItem.GetRightValueScaleDisplay();

                        if (isCurrentY)
                        {
                            if (leftValueScale != null)
                            {
                                leftValueScale.BuildYList((float)panePosition.Y);
                            }
                            if (rightValueScale != null)
                            {
                                rightValueScale.BuildYList((float)panePosition.Y);
                            }
                        }
                        else
                        {
                            if (leftValueScale != null)
                            {
                                leftValueScale.BuildYList();
                            }
                            if (rightValueScale != null)
                            {
                                rightValueScale.BuildYList();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads comparison data ending at the latest date in the main data set, with the same
        /// cycle, time frame and record limit. This keeps both series aligned on their last bar. It
        /// returns null when there is no main data.
        /// </summary>
        private List<ILineDataPoint> LoadComparisonDataSet(ComparisonGoods comparisonGoods)
        {

            if (this.DataSet == null || this.DataSet.DataPoints == null || !this.DataSet.DataPoints.Any())
            {
                return null;
            }

            DateTime maxTime = this.DataSet.DataPoints.Max(p => p.Date);

            // Max is used instead of the last element, so the end time does not depend on the list
            // being sorted.
            return this.OnLoadHistoryCycleData(comparisonGoods, this.CycleType, this.CurrentTimeFrame, this.MaxLoadRecordCount, maxTime);
        }

        private void LoadConfigsFromXml(string configName)
        {
      
        }

        /// <summary>
        /// With an active drawing tool, the tool is re-applied through SetDrawingTool, which also
        /// runs DrawingToolExecute and notifies each pane. Without a tool, only DrawingToolExecute
        /// runs. MouseMove below does the same.
        /// </summary>
        private void MainGrid_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (CurrentDrawingTool != null)
            {
                SetDrawingTool(CurrentDrawingTool);
            }
            else
            {
                DrawingToolExecute();
            }
        }

        private void MainGrid_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (CurrentDrawingTool != null)
            {
                SetDrawingTool(CurrentDrawingTool);
            }
            else
            {
                DrawingToolExecute();
            }
        }

        /// <summary>
        /// Drags the visible range by turning the pointer's horizontal distance from
        /// _crossDateTime's x into whole bars. The end index moves against the drag.
        /// </summary>
        private void MoveChartPane(System.Windows.Input.MouseEventArgs e)
        {

            DateTime oldDateTime = DateScaler.DesiredEndDate;

            float v_x = DateScaler.XforDate(_crossDateTime);
            // Bar width is the grid width divided by the visible bar count, so a zero NumBars
            // gives an infinite width.
            float barWidth = (float)(_crossHairGrid.ActualWidth / DateScaler.NumBars);
            Point currentPos = e.GetPosition(_crossHairGrid);
            float CurrentMove = (float)(currentPos.X - v_x);

            // For example, with barWidth 8, a drag of +24 and EndDateIndex 200, the index becomes
            // 197 and earlier data comes into view. checked makes a result outside the int range
            // throw an OverflowException instead of wrapping.
            int indexStep = checked((int)Math.Round(DateScaler.EndDateIndex - (float)CurrentMove /
                barWidth));

            int barCount = DateScaler.Count();

            // An index at or beyond the bar count sets the end date to DateTime.MaxValue.
            DateScaler.DesiredEndDate = indexStep < barCount ? DateScaler.DateValue(indexStep) : DateTime.MaxValue;

            // 在数据为空的时候那么当前时间将会被定位到原有的点上，将会出现点击停止的情况
            if (DateScaler.DesiredEndDate.Equals(oldDateTime))
            {
                return;
            }

            // Refresh runs only when the end date actually moved, so small drags under half a bar
            // cost nothing.
            Refresh(false);
        }

 

        /// <summary>
        /// The pane list, the grid's children and its rows are cleared together, so no stale row
        /// definitions remain for the next set of panes.
        /// </summary>
        private void ChangePanesClear()
        {
            _chartPanes.Clear();
            _chartPanesGrid.Children.Clear();
            _chartPanesGrid.RowDefinitions.Clear();
        }

        /// <summary>
        /// The current cycle, time frame, goods and record limit are copied into the
        /// CycleTypeChange object now. Later property changes before the Dispatcher runs it do not
        /// alter this request. Without current goods nothing is queued.
        /// </summary>
        private void OnCycleTypeChanged(bool refreshNow, bool isFromTimesharing = false)
        {
            if (this.CurrentGoods == null)
            {
                return;
            }

            var cycleType = this.CycleType;
            var timeSpan = this.CurrentTimeFrame;
            var goods = this.CurrentGoods;
            var maxLoadRecordCount = this.MaxLoadRecordCount;

            var x = new CycleTypeChange { chart = this, cycleType = cycleType, timeSpan = timeSpan, goods = goods, maxLoadRecordCount = maxLoadRecordCount, refreshNow = refreshNow, isFromTimesharing = isFromTimesharing };
            this.Dispatcher.BeginInvoke((Action)x.Apply, DispatcherPriority.Background);
        }

        private void SetDatesAndRefresh(bool refreshNow, bool isupdateBar = true)
        {
            // Background priority lets pending input and layout run before the dates are rebuilt
            // and the chart refreshed.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                SetDates(isupdateBar);

                if (refreshNow)
                {
                    Refresh(true);
                }
            }), DispatcherPriority.Background);
        }

        /// <summary>
        /// Gives the date scaler the current data; with isupdateBar the visible bar count is reset
        /// to the record count.
        /// </summary>
        private void SetDates(bool isupdateBar)
        {
            // The cast throws InvalidCastException if DateScaler is any other scaler type.
            AllDateScaler scaler = (AllDateScaler)DateScaler;
            scaler.SetDates(DataSet.DataPoints, CurrentTimeFrame, false);
            if (isupdateBar)
            {
                // For example, 120 records give 119 visible bars.
                scaler.NumBars = RecordCountInternal - 1;
            }
        }

        /// <summary>
        /// Queues a CycleTypePropertyChange at Background priority, like OnCycleTypeChanged, but
        /// carries only the time-sharing flag.
        /// </summary>
        private void CycleTypePropertyChanged(bool isFromTimesharing)
        {
            var x = new CycleTypePropertyChange { chart = this, isFromTimesharing = isFromTimesharing };
            this.Dispatcher.BeginInvoke((Action)x.Apply, DispatcherPriority.Background);
        }

        private List<ILineDataPoint> OnLoadHistoryCycleData(GoodsInfo goods, CycleType cycleType, TimeSpan timeSpan, int totalCount, DateTime endTime)
        {
            List<ILineDataPoint> lineDataPoints = null;
            // The handler is copied to a local first, so the null check and the call use the same
            // delegate even if the event is changed in between.
            LoadHistoryCycleDataByCycleTypeEventHandler handler = this.LoadHistoryCycleDataByCycleType;
            if (handler != null)
            {
                // DateTime.MinValue as the start leaves the range bounded only by endTime and
                // totalCount.
                lineDataPoints = handler(goods.ExchangeCode, goods.GoodsCode, cycleType, timeSpan, DateTime.MinValue, endTime, totalCount);
            }

            if (lineDataPoints != null)
            {
                // The result is a new list sorted ascending by date. Null is returned when there
                // is no handler or the handler returned null.
                return lineDataPoints.OrderBy(p => p.Date).ToList();
            }

            return null;
        }

        /// <summary>
        /// Uses the same load handler but always asks for CycleType.TimeSharing, with the current
        /// time frame and an explicit start time.
        /// </summary>
        private List<ILineDataPoint> OnLoadHistoryTimeSpaningCycleData(GoodsInfo goods, int totalCount, DateTime startTime, DateTime endTime)
        {
            List<ILineDataPoint> lineDataPoints = null;
            LoadHistoryCycleDataByCycleTypeEventHandler handler = this.LoadHistoryCycleDataByCycleType;
            if (handler != null)
            {
                lineDataPoints = handler(goods.ExchangeCode, goods.GoodsCode, CycleType.TimeSharing, this.CurrentTimeFrame, startTime, endTime, totalCount);
            }

            if (lineDataPoints != null)
            {
                return lineDataPoints.OrderBy(p => p.Date).ToList();
            }

            return null;
        }

        private void OnTimeSpanChanged(CycleType cycleType)
        {
            // The end date is reset to MaxValue before CycleType is assigned.
            this.DateScaler.DesiredEndDate = DateTime.MaxValue;
            this.CycleType = cycleType;
        }

        private void SetDrawingTool(IDrawingTool aDrawing)
        {
            CurrentDrawingTool = aDrawing;

            DrawingToolExecute();

            var allPanes = this.AllPanes();

            foreach (ChartPane item in allPanes)
            {
                item.OnDrawing();
            }
        }

        /// <summary>
        /// Rebuilds the popup rows for a date only while the popup is open. A MinValue date leaves
        /// the popup as it is.
        /// </summary>
        private void ShowQuoteBoard(DateTime aDate)
        {
            if (_pointerPopup.IsOpen && !aDate.Equals(DateTime.MinValue))
            {
                List<ControlPair> _controlPairs = new List<ControlPair>();
                // _second holds a pending separator that is added only when a later pane
                // contributes rows. For panes A (rows), B (none) and C (rows), the popup shows the
                // date, A's rows, one separator, then C's rows. The separator created after the
                // last contributing pane is never added.
                ControlPair _second = null;

                ControlPair _dateControlPair = new ControlPair();

                TextBlock _datetimeTxtBlock = new TextBlock
                {
                    Text = aDate.ToString("yyyy-MM-dd ddd HH:mm:ss"),
                    Foreground = IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black),
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center
                };

                _dateControlPair.ControlLeft = _datetimeTxtBlock;
                _controlPairs.Add(_dateControlPair);

                List<ChartPane> AllChartPanes = AllPanes();
                foreach (ChartPane item in AllChartPanes)
                {
                    bool isWithinSelectedChartPane = false;
                    List<ScaleLayer> allScaleLayer = item.AllScaleLayers;

                    if (allScaleLayer != null && allScaleLayer.Any())
                    {
                        foreach (ScaleLayer scaleItem in allScaleLayer)
                        {
                            // Comparison formulas are appended after the pane's own formulas, so
                            // their rows come after them in the popup.
                            List<DisplayFormula> displayFormulas = new List<DisplayFormula>(scaleItem.AllDisplayFormula);
                            displayFormulas.AddRange(scaleItem.ComparisonFormulas);
                            if (displayFormulas.Any())
                            {
                                foreach (DisplayFormula displayItem in displayFormulas)
                                {
                                    List<ControlPair> leftControlPairs = displayItem.GetControlPairs(aDate, IsDarkBackground, CurrentGoods.MinUnit);
                                    if (leftControlPairs != null && leftControlPairs.Any())
                                    {
                                        isWithinSelectedChartPane = true;
                                        if (_second != null)
                                        {
                                            _controlPairs.Add(_second);
                                            _second = null;
                                        }
                                        _controlPairs.AddRange(leftControlPairs);
                                    }
                                }
                            }
                        }
                    }

                    if (isWithinSelectedChartPane)
                    {
                        _second = new ControlPair();
                        _second.ControlLeft = new Border
                        {
                            Margin = new Thickness(0d, 2d, 0d, 2d),
                            Height = 2,
                            BorderThickness = new Thickness(1.0d),
                            BorderBrush = new SolidColorBrush(ColorHelper.DimGray)
                        };
                    }
                }

                // Old rows and children are removed first, so each call builds the grid from
                // scratch.
                _pointerGrid.RowDefinitions.Clear();
                _pointerGrid.Children.Clear();
                Int32 currentRow = 0;
                // Every pair gets its own Auto-height row, including one with no left control,
                // whose row stays empty.
                foreach (ControlPair item in _controlPairs)
                {
                    RowDefinition rowDefinition = new RowDefinition
                    {
                        Height = new GridLength(1d, GridUnitType.Auto)
                    };
                    _pointerGrid.RowDefinitions.Add(rowDefinition);
                    if (item.ControlLeft != null)
                    {
                        item.ControlLeft.SetValue(System.Windows.Controls.Control.FontSizeProperty, ChartFontSize);
                        // A pair with only a left control spans both columns. Otherwise the left
                        // control stays in column 0 and the right one goes to column 1.
                        if (item.ControlRight == null)
                        {
                            item.ControlLeft.SetValue(Grid.RowProperty, currentRow);
                            item.ControlLeft.SetValue(Grid.ColumnSpanProperty, 2);
                            _pointerGrid.Children.Add(item.ControlLeft);
                        }
                        else
                        {

                            item.ControlRight.SetValue(System.Windows.Controls.Control.FontSizeProperty, ChartFontSize);

                            item.ControlLeft.SetValue(Grid.RowProperty, currentRow);
                            item.ControlRight.SetValue(Grid.RowProperty, currentRow);
                            item.ControlRight.SetValue(Grid.ColumnProperty, 1);
                            _pointerGrid.Children.Add(item.ControlLeft);
                            _pointerGrid.Children.Add(item.ControlRight);
                        }
                    }
                    currentRow = currentRow + 1;
                }

                double chartPanelOffset = GetChartPanelOffset();

                // ActualWidth here comes from the last completed layout pass, not the rows just
                // added. When the grid plus panel offset reaches past the crosshair x, the popup
                // is shifted by that width. Otherwise it sits at the panel offset.
                if (_pointerGrid.ActualWidth + chartPanelOffset > _currentX)
                {
                    _pointerPopup.HorizontalOffset = _pointerGrid.ActualWidth + chartPanelOffset;
                }
                else
                {
                    _pointerPopup.HorizontalOffset = chartPanelOffset;
                }
            }
        }

        /// <summary>
        /// On each tick, a time one minute past _goodsQuoteTime is built. If the last main point is
        /// at least 60 seconds older than that, a zero-volume bar carrying the last value is pushed
        /// at the new time. Comparison series are then handled the same way. The timer stops when
        /// there is no data.
        /// </summary>
        private void _timeSharingTimer_Tick(object sender, EventArgs e)
        {
            DateTime _nowTime = _goodsQuoteTime.AddMinutes(1);

            if (this.DataSet == null || this.DataSet.DataPoints == null || !this.DataSet.DataPoints.Any())
            {
                this._timeSharingTimer.Stop();
                return;
            }

            ILineDataPoint _oldLastLineDataPoint = this.DataSet.DataPoints[DataSet.DataPoints.Count - 1];
            // The last point is copied into a new BarDataPoint, so changing its date and volume
            // leaves the stored point untouched.
            BarDataPoint _oldLastBarDataPoint = new BarDataPoint(_oldLastLineDataPoint.Date, _oldLastLineDataPoint.Value);
            // For example, a last point at 10:05 and a quote time of 10:05 give a new time of
            // 10:06. The gap is 60 seconds, so a bar is added at 10:06.
            if ((_nowTime - _oldLastBarDataPoint.Date).TotalSeconds >= 60)
            {
                _oldLastBarDataPoint.Date = _nowTime;
                _oldLastBarDataPoint.Volume = 0;
                this.UpdateTimeShareData(_oldLastBarDataPoint,CurrentGoods.GoodsCode);
            }

            this.UpdateTimerComparisonShareing(_nowTime);
        }

        /// <summary>
        /// 更新对比分时图的方法
        /// </summary>
        private void UpdateTimerComparisonShareing(DateTime updateTime)
        {
            if (this.ComparisionTimeShareDic != null)
            {
                // The keys are copied to a list, so the loop is not enumerating the dictionary's
                // live key collection while UpdateComparisonData runs.
                List<string> keyCodes = this.ComparisionTimeShareDic.Keys.ToList();
                foreach (string comparisonKey in keyCodes)
                {
                    // Empty comparison series are skipped, since they have no last value to carry
                    // forward.
                    if (this.ComparisionTimeShareDic[comparisonKey].Any())
                    {
                        ILineDataPoint _oldLastLineDataPoint = this.ComparisionTimeShareDic[comparisonKey][ComparisionTimeShareDic[comparisonKey].Count - 1];
                        BarDataPoint _oldLastBarDataPoint = new BarDataPoint(_oldLastLineDataPoint.Date, _oldLastLineDataPoint.Value);

                        if ((updateTime - _oldLastBarDataPoint.Date).TotalSeconds >= 60)
                        {
                            _oldLastBarDataPoint.Date = updateTime;
                            this.UpdateComparisonData(comparisonKey, _oldLastBarDataPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Truncates the point's time to the whole minute, then queues the update for the
        /// Dispatcher. A null point is ignored.
        /// </summary>
        public void UpdateTimeShareData(IBarDataPoint barDataPoint, string goodsCode)
        {
            if (barDataPoint == null)
            {
                return;
            }
            var _barPoint = barDataPoint;
            // _barPoint refers to the same object as barDataPoint, so the caller's point gets the
            // truncated time. For example, 09:31:45 gives TotalMinutes 571.75, the cast makes it
            // 571, and the date becomes 09:31:00.
            _barPoint.Date = barDataPoint.Date.Date.AddMinutes((int)barDataPoint.Date.TimeOfDay.TotalMinutes);
            this.Dispatcher.BeginInvoke(new Action(new GoodsUpdate { chart = this, barDataPoint = barDataPoint, goodsCode = goodsCode }.Apply));
        }
        #endregion
    }
}
