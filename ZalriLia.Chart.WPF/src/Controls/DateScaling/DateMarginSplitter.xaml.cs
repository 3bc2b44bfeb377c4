/*
 * Lets the user drag a vertical splitter to set how much of the chart's width is kept after the
 * last bar, and so which date the chart ends at. A left press captures the mouse and saves the
 * pointer X on the parent canvas, the scaler's split percent and its desired end date. Each move
 * and the release recompute both values from that saved state and refresh the chart. The centre
 * line shows while the pointer is over the splitter or a drag is under way.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data; using System.Windows.Input;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF.Controls.DateScaling
{
    /// <summary>
    /// Interaction logic for DateMarginSplitter.xaml
    /// </summary>
    public partial class DateMarginSplitter : UserControl
    {
        /// <summary>
        /// Set by BuildDateMarginSplitter; the press and RefreshChart read it, so it must be set
        /// before the user can drag.
        /// </summary>
        private AllDateScaler dataScalers;
        private Canvas parentCanvas;
        private Chart _chart;
        /// <summary>
        /// These hold the state at mouse-down, and each move is measured against them, so changes
        /// do not build up across move events.
        /// </summary>
        private double _parentPosition;
        private float _futureSplitPercent;
        private bool _isMouseDown;
        private DateTime _desiredEndDate;
        private bool _isMouseEnter;

        public DateMarginSplitter(Canvas aParent, Chart aChart)
        {
            SizeChanged += DateMarginSplitter_SizeChanged;
            _futureSplitPercent = 0;
            _isMouseDown = false;
            _isMouseEnter = false;
            InitializeComponent();
            parentCanvas = aParent;
            _chart = aChart;
            Cursor = Cursors.SizeWE;
        }

        internal void BuildDateMarginSplitter(AllDateScaler aScaler)
        {
            dataScalers = aScaler;
            SetCenterLineVisibility();
        }

        private void SetCenterLineVisibility()
        {
            centerLine.Visibility = (_isMouseEnter || _isMouseDown) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Losing capture for any reason ends the drag, so later moves stop changing the chart.
        /// </summary>
        private void theBorder_LostMouseCapture(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
            SetCenterLineVisibility();
        }

        private void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _isMouseEnter = true;
            SetCenterLineVisibility();
        }

        private void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            _isMouseEnter = false;
            SetCenterLineVisibility();
        }

        private void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // No drag starts while the chart's pointer is locked, so move and release then do
            // nothing but release capture.
            if (_chart.PointerType != PointerType.Locked)
            {
                theBorder.CaptureMouse();
                _isMouseDown = true;
                _parentPosition = e.GetPosition(parentCanvas).X;
                _futureSplitPercent = dataScalers.FutureSplitPercent;
                _desiredEndDate = dataScalers.DesiredEndDate;
            }
        }

        private void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown)
            {
                _isMouseDown = false;
                RefreshChart(e.GetPosition(parentCanvas).X);
            }
            theBorder.ReleaseMouseCapture();
        }

        private void theBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                RefreshChart(e.GetPosition(parentCanvas).X);
            }
        }

        private void RefreshChart(double inX)
        {
            var newX = inX;
            // The pointer X is held to at least a tenth of the scaler width, e.g. width 800 keeps
            // X at 80 or more.
            if (inX < (dataScalers.WidthWithBarBuffer() * 0.1))
            {
                newX = (dataScalers.WidthWithBarBuffer() * 0.1);
            }
            var newXDelta = newX - _parentPosition;
            var width = dataScalers.WidthWithBarBuffer();
            if (width > 0)
            {
                // Dragging right shrinks the split: width 1000, press at 600, pointer at 700 gives
                // -0.1, so a saved 0.25 becomes 0.15.
                var percentChange = (-1.0 * newXDelta) / width;
                dataScalers.FutureSplitPercent = (float)(_futureSplitPercent + percentChange);

                if (_futureSplitPercent != dataScalers.FutureSplitPercent && DateTime.Compare(_desiredEndDate, DateTime.MaxValue) != 0)
                {
                    // Shifts the end date by the split change in bars, read back from the scaler
                    // after setting it: -0.1 with 50 bars moves the end index back 5. Skipped when
                    // the saved end date is DateTime.MaxValue or the new index falls outside 0 to
                    // Count()-1.
                    var numBarsChange = (int)Math.Round((dataScalers.FutureSplitPercent - _futureSplitPercent) * dataScalers.NumBars);
                    if (numBarsChange != 0)
                    {
                        int desiredEndIndex = dataScalers.IndexFromDate(_desiredEndDate);
                        desiredEndIndex = desiredEndIndex + numBarsChange;
                        if (desiredEndIndex >= 0 && desiredEndIndex < dataScalers.Count())
                        {
                            dataScalers.DesiredEndDate = dataScalers.DateValue(desiredEndIndex);
                        }
                    }
                }

                _chart.Refresh(true);
            }
        }

        private void DateMarginSplitter_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the centre line as tall as its grid row whenever the control resizes.
            centerLine.Y2 = lineRowDef.ActualHeight;
        }
    }
}
