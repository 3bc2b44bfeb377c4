/*
 * Draws a thin navigator strip for a chart: a shaded area trend of the data across the full date
 * range, a highlighted window marking the bars currently shown, and grip handles on the window's
 * two edges. BuildDateChartSlider sizes the strip from the chart, collects every element in a
 * list, then swaps that list into Children and records the window's pixel rectangle, which the
 * mouse handlers hit-test. Pressing on an edge or inside the window captures the mouse. Each move
 * or release maps the pointer x back to a bar index and writes NumBars or DesiredEndDate on the
 * chart's DateScaler, calling Refresh(false) only when one of them changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
    public class DateChartSlider : Canvas
    {
        private Chart _chart;
        /// <summary>
        /// Cache keys for BuildMiniTrendPath: the data list instance and the DateScaler count seen
        /// on the last full rebuild.
        /// </summary>
        private IList<Data.Interfaces.ILineDataPoint> _dataPoints;
        private int _dataPointsCount;

        /// <summary>
        /// Pointer position from the previous mouse event, used by the two-pixel movement threshold
        /// for centre drags.
        /// </summary>
        private Point _oldPosition;
        private bool _isDarkBackground;
        /// <summary>
        /// Whole strip area in pixels; DragSliderTo divides by its width to turn a pointer x into a
        /// fraction of the date range.
        /// </summary>
        private Rect _miniAreaRect;
        private UIElement _miniTrendPath;
        /// <summary>
        /// Current drag mode; Outer means no drag is in progress.
        /// </summary>
        private MouseLocationType _mouseLocation;
        private Rect _oldMiniAreaRect;
        private Rectangle _selectedArea;
        /// <summary>
        /// Pixel bounds of the selected window, refreshed only when the scaler has more than one
        /// bar; GetMouseLocationType hit-tests against it.
        /// </summary>
        private Rect _selectedAreaRec;
        /// <summary>
        /// StartDateIndex captured at button press, so a right-edge drag keeps the left edge fixed
        /// even if the scaler's start moves during the drag.
        /// </summary>
        private int _startIndex;
        private int _xRight;

        private enum MouseLocationType
        {
            Left,
            Right,
            Center,
            Outer
        }

        public DateChartSlider(Chart aChart)
        {
            // Removing each handler before adding it is a no-op on a fresh instance and guarantees
            // each event is subscribed exactly once.
            LostMouseCapture -= DateChartSlider_LostMouseCapture;
            MouseLeftButtonDown -= DateChartSlider_MouseLeftButtonDown;
            MouseLeftButtonUp -= DateChartSlider_MouseLeftButtonUp;
            MouseMove -= DateChartSlider_MouseMove;

            LostMouseCapture += DateChartSlider_LostMouseCapture;
            MouseLeftButtonDown += DateChartSlider_MouseLeftButtonDown;
            MouseLeftButtonUp += DateChartSlider_MouseLeftButtonUp;
            MouseMove += DateChartSlider_MouseMove;

            _mouseLocation = MouseLocationType.Outer;
            // Dark styling is the default until BuildDateChartSlider reads the chart's setting.
            _isDarkBackground = true;

            _chart = aChart;
        }

        internal void BuildDateChartSlider()
        {
            float newHeight = 0;
            if (_chart != null)
            {
                _isDarkBackground = _chart.IsDarkBackground;
                // Strip height is 3% of the chart height, clamped to 18..35 pixels; an 800-pixel
                // chart gives 24, a 2000-pixel chart gives 60, which is clamped to 35.
                newHeight = (float) (_chart.ActualHeight*0.03);
            }
            newHeight = newHeight > 35 ? 35 : newHeight < 18 ? 18 : newHeight;
            if (!ActualHeight.Equals(newHeight))
                Height = newHeight;

            var toAdd = new List<UIElement>();
            double mainChartPaneWidth = _chart == null ? 0 : _chart.GetChartPaneWidth();
            mainChartPaneWidth = mainChartPaneWidth < 0 ? 0 : mainChartPaneWidth;

            if (_isDarkBackground)
                BuildRectangle(0, 0, mainChartPaneWidth, ActualHeight, Color.FromArgb(255, 40, 40, 40),
                               Colors.Transparent, toAdd);
            else
            {
                if(_chart != null)
                    BuildRectangle(0, 0, mainChartPaneWidth, ActualHeight, _chart.ChartBackgroundColor,
                               Colors.Transparent, toAdd);
                // In light mode a gray outline is added; it starts at x = -1 and is 2 pixels
                // taller so that only the right side of the border shows inside the clip.
                BuildRectangle(-1, 0, mainChartPaneWidth, ActualHeight+2, Colors.Transparent, 
                    Colors.Gray, toAdd);
            }

            _miniAreaRect = new Rect(0, 0, mainChartPaneWidth, ActualHeight);

            if (_chart != null && _chart.DateScaler != null)
            {
                int barCount = _chart.DateScaler.Count();
                if (barCount > 1)
                {
                    // Window edges map bar indices linearly onto the pane width, with index
                    // barCount-1 at the right end. For width 600, 301 bars and StartDateIndex 100:
                    // 600*100/300 = 200, giving 200.5. Adding 0.5 puts the one-pixel edge lines on
                    // a pixel centre.
                    double left = (int) Math.Round((mainChartPaneWidth*_chart.DateScaler.StartDateIndex)/(barCount - 1)) +
                                  0.5;
                    double right = (int) Math.Round((mainChartPaneWidth*_chart.DateScaler.EndDateIndex)/(barCount - 1)) +
                                   0.5;
                    _selectedArea = BuildRectangle(left, 0, right - left, ActualHeight,
                                                   !_isDarkBackground ? Colors.SlateGray : Colors.DimGray,
                                                   Colors.Transparent, toAdd);
                    _selectedAreaRec = new Rect(left, 0, right - left, ActualHeight);

                    // The trend path is added after the window fill so it draws on top of it, and
                    // the edge lines and handles are added last so they stay above both.
                    toAdd.Add(BuildMiniTrendPath());
                    BuildLine(left, 0, left, ActualHeight, !_isDarkBackground ? Colors.LightGray : Colors.DarkGray,
                              toAdd);
                    BuildLine(right, 0, right, ActualHeight, !_isDarkBackground ? Colors.LightGray : Colors.DarkGray,
                              toAdd);

                    BuildSliderHandle(left, ActualHeight/2, toAdd);
                    BuildSliderHandle(right, ActualHeight/2, toAdd);
                }
                // Clipping to the control's own bounds hides anything drawn outside the strip,
                // such as trend points that fall below the bottom edge.
                var rectGeom = new RectangleGeometry();
                rectGeom.Rect = new Rect(0, 0, ActualWidth, ActualHeight);
                Clip = rectGeom;

                // Children are replaced only when a DateScaler exists; otherwise the collected
                // elements are discarded and the previous content stays.
                Children.Clear();
                foreach (UIElement element in toAdd)
                    Children.Add(element);
            }
        }

        private void BuildLine(double x1, double y1, double x2, double y2, Color aColor, List<UIElement> toAdd)
        {
            if (toAdd == null)
                return;

            toAdd.Add(new Line
                          {
                              X1 = x1,
                              X2 = x2,
                              Y1 = y1,
                              Y2 = y2,
                              Stroke = new SolidColorBrush(aColor)
                          });
        }

        private UIElement BuildMiniTrendPath()
        {
            // Reuses the cached path when the strip rectangle, the data list instance and the
            // scaler count all match the last build, so repeated refreshes do not rebuild the
            // geometry.
            if (_miniAreaRect.Equals(_oldMiniAreaRect) && _miniTrendPath != null &&
                _chart != null && _chart.DataSet != null && _chart.DataSet.DataPoints != null && 
                ReferenceEquals(_dataPoints, _chart.DataSet.DataPoints)
                && _dataPointsCount == _chart.DateScaler.Count())
                return _miniTrendPath;
            // The rectangle is recorded before the data check, so an empty data set still updates
            // it but caches no path.
            _oldMiniAreaRect = _miniAreaRect;
            var width = (float) _miniAreaRect.Width;

            var miniTrendBrush = new SolidColorBrush
                                     {
                                         Color =
                                             !_isDarkBackground ? ColorHelper.SteelBlue : Colors.DarkGray,
                                         Opacity = 0.5
                                     };

            var pane = new Path
                           {
                               Stroke = miniTrendBrush,
                               StrokeThickness = 1,
                               Fill =
                                   !_isDarkBackground
                                       ? new SolidColorBrush(Color.FromArgb(100, 155, 155, 155))
                                       : new SolidColorBrush(Color.FromArgb(100, 100, 100, 100))
                           };

            // Without data, an empty styled path is returned and nothing is cached.
            if (_chart == null || _chart.DataSet == null || _chart.DataSet.DataPoints == null || !_chart.DataSet.DataPoints.Any())
                return pane;
            IDateScaler dateScaler = _chart.DateScaler;
            var dataCopy = new List<Data.Interfaces.ILineDataPoint>();
            _dataPoints = _chart.DataSet.DataPoints;
            _dataPointsCount = _chart.DateScaler.Count();
            dataCopy.AddRange(_dataPoints);


            var data = new PathFigure {StartPoint = new Point(0, ActualHeight)};

            var pathGeo = new PathGeometry();
            pathGeo.Figures.Add(data);
            pane.Data = pathGeo;

            // Values are normalised between the largest value (top edge) and the smallest positive
            // value (bottom edge). If no value is positive, the minimum falls back to the maximum,
            // which takes the flat mid-height branch.
            float tPartSize = dataCopy.Max(z => z.Value);
            float zeroX = dataCopy.Where(z => z.Value > 0).Select(z => z.Value).DefaultIfEmpty(tPartSize).Min();

            //get x axis
            int xCount = dateScaler.Count() - 1;
            xCount = xCount > 0 ? xCount : 1;

            // With more than 8 points only every fifth point is plotted, and the data index is
            // used directly as the x position. For max 50, min 10, value 30 and height 24, y =
            // 24*(1-20/40) = 12.
            if (dataCopy.Count > 8)
            {
                for (int i = 0; i <= dataCopy.Count - 1; i += 5)
                {
                    var ls1 = new LineSegment();
                    float x = width*i/xCount;
                    float y;
                    if (tPartSize.Equals(zeroX))
                        y = (float) (ActualHeight*0.5);
                    else
                        y = (float) (ActualHeight*(1 - ((dataCopy[i].Value - zeroX)/(tPartSize - zeroX))));

                    ls1.Point = new Point(x, y);
                    data.Segments.Add(ls1);
                }
            }
            // The last point is always plotted, with its x taken from the scaler index of its
            // date. The path then drops to the bottom edge and returns to x = 0, closing the
            // filled area.
            LineSegment ls = new LineSegment();
            int xValue = dateScaler.IndexFromDate(dataCopy[dataCopy.Count - 1].Date);
            float x1 = width*xValue/xCount;
            float y1;
            if (tPartSize.Equals(zeroX))
                y1 = (float) (ActualHeight*0.5);
            else
                y1 = (float) (ActualHeight*(1 - ((dataCopy[dataCopy.Count - 1].Value - zeroX)/(tPartSize - zeroX))));

            ls.Point = new Point(x1, y1);
            data.Segments.Add(ls);

            ls = new LineSegment {Point = new Point(x1, ActualHeight)};
            data.Segments.Add(ls);

            ls = new LineSegment {Point = new Point(0, ActualHeight)};
            data.Segments.Add(ls);

            _miniTrendPath = pane;

            return pane;
        }

        private Rectangle BuildRectangle(double x, double y, double width, double height, Color fill, Color border,
                                         List<UIElement> toAdd)
        {
            Rectangle result = null;
            // Zero or negative sizes produce no element and a null result, so _selectedArea is
            // null when both edges round to the same pixel.
            if (width > 0 && height > 0)
            {
                var repRect = new Rectangle {Height = height, Width = width};

                repRect.SetValue(LeftProperty, x);
                repRect.SetValue(TopProperty, y);

                // Transparent means no brush at all, rather than a transparent brush.
                if (!fill.Equals(Colors.Transparent)) repRect.Fill = new SolidColorBrush(fill);

                if (!border.Equals(Colors.Transparent)) repRect.Stroke = new SolidColorBrush(border);

                toAdd.Add(repRect);
                result = repRect;
            }
            return result;
        }

        private Rectangle BuildSliderHandle(double x, double y, List<UIElement> toAdd)
        {
            // A 10x16 rounded grip centred on (x, y), with three 6-pixel vertical strokes at x-2,
            // x and x+2.
            var handle = new Rectangle
                                        {
                                            Height = 16,
                                            Width = 10,
                                            Fill =
                                                !_isDarkBackground ?
                                                new SolidColorBrush(Colors.LightGray) :
                                                new SolidColorBrush(Colors.DarkGray),
                                            RadiusX = 4,
                                            RadiusY = 4
                                        };

            handle.SetValue(TopProperty, y - 8);
            handle.SetValue(LeftProperty, x - 5);

            toAdd.Add(handle);

            for (int i = -2; i <= 2; i += 2)
            {
                var line = new Line
                               {
                                   X1 = x + i,
                                   X2 = x + i,
                                   Y1 = y - 3,
                                   Y2 = y + 3,
                                   Stroke = new SolidColorBrush(Color.FromArgb(255, 130, 130, 130))
                               };
                toAdd.Add(line);
            }
            return handle;
        }

        private void DateChartSlider_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Losing capture, for example when another window takes the mouse, ends any drag, so
            // later moves only update the cursor.
            _mouseLocation = MouseLocationType.Outer;
        }

        private void DateChartSlider_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Point position = e.GetPosition(this);
            _oldPosition = position;
            _mouseLocation = GetMouseLocationType(position);
            // Left-edge drags read EndDateIndex live, but right-edge drags need the start as it
            // was at press time.
            _xRight = (int) Math.Round(_selectedAreaRec.Right - position.X);
            _startIndex = _chart.DateScaler.StartDateIndex;
            switch (_mouseLocation)
            {
                case MouseLocationType.Left:
                case MouseLocationType.Right:
                    Cursor = Cursors.SizeWE;
                    // Capturing keeps move and release events arriving while the pointer is
                    // outside the strip, so a drag can run to the ends of the range.
                    CaptureMouse();
                    break;
                case MouseLocationType.Center:
                    Cursor = Cursors.Hand;
                    CaptureMouse();
                    break;
                case MouseLocationType.Outer:
                    Cursor = Cursors.Arrow;
                    break;
            }
        }

        private void DateChartSlider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Point position = e.GetPosition(this);
            if (_mouseLocation != MouseLocationType.Outer)
            {
                // The release position is applied once more before the drag ends, so the final
                // pointer location is not lost.
                DragSliderTo(position);
                _mouseLocation = MouseLocationType.Outer;
                ReleaseMouseCapture();
            }
        }

        private void DateChartSlider_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(this);

            if (_mouseLocation != MouseLocationType.Outer)
            {
                DragSliderTo(position);
            }
            else
            {
                switch (GetMouseLocationType(position))
                {
                    case MouseLocationType.Left:
                    case MouseLocationType.Right:
                        Cursor = Cursors.SizeWE;
                        break;
                    case MouseLocationType.Center:
                        Cursor = Cursors.Hand;
                        break;
                    case MouseLocationType.Outer:
                        Cursor = Cursors.Arrow;
                        break;
                }
            }
            // Updated on every move, including during drags, so the centre threshold compares
            // against the previous event, not the press point.
            _oldPosition = position;
        }

        private void DragSliderTo(Point pos)
        {
            // Centre drags ignore steps smaller than 2 pixels, which avoids refreshing the chart
            // for tiny movements.
            if (_mouseLocation == MouseLocationType.Center && Math.Abs(pos.X - _oldPosition.X) < 2)
                return;

            bool needsRedraw = false;

            int paneCount = _chart.DateScaler.Count();
            // Pointer x becomes a bar index: for width 600, 301 bars and x 200, 200/600*301-1 =
            // 99.33, which rounds to 99. A zero-width strip yields infinity or NaN, which the next
            // check rejects.
            double selected = ((pos.X - _miniAreaRect.X)/_miniAreaRect.Width);
            selected = selected*paneCount - 1;
            if (double.IsInfinity(selected) || double.IsNaN(selected))
                return;

            switch (_mouseLocation)
            {
                case MouseLocationType.Left:
                    var xL = (int) Math.Round(selected);
                    xL = xL >= 0 ? xL : 0;
                    // The left edge stays at or above 0 and at least 3 bars before the end; only
                    // NumBars changes, so the end date stays put.
                    if (xL > _chart.DateScaler.EndDateIndex - 3)
                        xL = _chart.DateScaler.EndDateIndex - 3;

                    if (_chart.DateScaler.NumBars != _chart.DateScaler.EndDateIndex - xL)
                    {
                        _chart.DateScaler.NumBars = _chart.DateScaler.EndDateIndex - xL;
                        needsRedraw = true;
                    }
                    break;
                case MouseLocationType.Right:
                    var xR = (int) Math.Round(selected);
                    // The right edge stays at least 3 bars past the press-time start. Reaching the
                    // last index sets DesiredEndDate to DateTime.MaxValue instead of a concrete
                    // date; otherwise the date at the pointer index is used.
                    xR = xR >= _startIndex + 3 ? xR : _startIndex + 3;
                    if (xR >= paneCount - 1)
                    {
                        if (DateTime.Compare(_chart.DateScaler.DesiredEndDate, DateTime.MaxValue) != 0)
                        {
                            _chart.DateScaler.DesiredEndDate = DateTime.MaxValue;
                            needsRedraw = true;
                        }
                        xR = paneCount - 1;
                    }
                    else
                    {
                        if (DateTime.Compare(_chart.DateScaler.DesiredEndDate, _chart.DateScaler.DateValue(xR)) != 0)
                        {
                            _chart.DateScaler.DesiredEndDate = _chart.DateScaler.DateValue(xR);
                            needsRedraw = true;
                        }
                    }

                    // The width is measured from the press-time start, so the left edge does not
                    // move while the right edge is dragged.
                    int newWidth = xR - _startIndex;

                    if (_chart.DateScaler.NumBars != newWidth)
                    {
                        _chart.DateScaler.NumBars = newWidth;
                        needsRedraw = true;
                    }

                    break;
                case MouseLocationType.Center:
                    // The pointer index becomes the new end of the window while NumBars is left
                    // unchanged, which shifts the whole window. Raising the index to at least
                    // NumBars keeps the start from going below 0.
                    var xC = (int) Math.Round(selected);

                    xC = xC - _chart.DateScaler.NumBars >= 0 ? xC : _chart.DateScaler.NumBars;

                    if (xC >= paneCount - 1)
                    {
                        if (DateTime.Compare(_chart.DateScaler.DesiredEndDate, DateTime.MaxValue) != 0)
                        {
                            _chart.DateScaler.DesiredEndDate = DateTime.MaxValue;
                            needsRedraw = true;
                        }
                        xC = paneCount - 1;
                    }
                    else
                    {
                        if (DateTime.Compare(_chart.DateScaler.DesiredEndDate, _chart.DateScaler.DateValue(xC)) != 0)
                        {
                            _chart.DateScaler.DesiredEndDate = _chart.DateScaler.DateValue(xC);
                            needsRedraw = true;
                        }
                    }

                    break;
            }

            // Refreshes only when a scaler value actually changed, so moves that land on the same
            // bar cost nothing.
            if (needsRedraw)
                _chart.Refresh(false);
        }

        private MouseLocationType GetMouseLocationType(Point pos)
        {
            // Each edge has a 6-pixel grab band, 3 pixels either side. The left edge is tested
            // first, so it wins when the window is narrower than the bands.
            if (pos.X > _selectedAreaRec.Left - 3 && pos.X < _selectedAreaRec.Left + 3)
                return MouseLocationType.Left;
            if (pos.X > _selectedAreaRec.Right - 3 && pos.X < _selectedAreaRec.Right + 3)
                return MouseLocationType.Right;
            if (_selectedAreaRec.Contains(pos))
                return MouseLocationType.Center;
            return MouseLocationType.Outer;
        }
    }
}
