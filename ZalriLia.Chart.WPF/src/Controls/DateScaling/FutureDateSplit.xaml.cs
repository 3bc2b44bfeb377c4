/*
 * Shows the last date of the scaled range as a label beside two arrows, and can be dragged to
 * change the share of chart width kept for future space after the last bar. BuildFutureDateSplit
 * must run first, since it stores the scaler and colour that the mouse handlers and FutureEnter
 * use. A press saves the pointer X, the scaler's split percent and its desired end date. Each move
 * and the release recompute from those saved values through RefreshChart, which writes the scaler
 * and refreshes the chart.
 */
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Primitives;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Colors = System.Windows.Media.Colors;

namespace ZalriLia.Chart.WPF.Controls.DateScaling
{
    /// <summary>
    /// Interaction logic for FutureDateSplit.xaml
    /// </summary>
    public partial class FutureDateSplit : UserControl
    {
        private AllDateScaler _allDateScaler;
        private Canvas _canvas;
        private Chart _chart;
        private Color _color;
        private DateTime _endDate;
        /// <summary>
        /// Starts false; a press begins a drag only while it is true, and mouse-enter styling also
        /// waits on it.
        /// </summary>
        private bool _isDragEnabled;
        private bool _isMouseDown;
        private float _splitPercent;
        private double _x;

        public FutureDateSplit(Canvas aParent, Chart aChart)
        {
            _isDragEnabled = false;
            _splitPercent = 0;
            _isMouseDown = false;
            InitializeComponent();
            _canvas = aParent;
            _chart = aChart;
        }

        internal void BuildFutureDateSplit(AllDateScaler aScaler, Color aColor, double aFontSize, bool isForex)
        {
            _allDateScaler = aScaler;
            _color = aColor;

            var lastDate = _allDateScaler.DateValue(_allDateScaler.EndDateIndex);
            var firstDate = _allDateScaler.DateValue(_allDateScaler.StartDateIndex);
            var duration = lastDate - firstDate;

            // The format depends on the span from the first to the last shown bar: under 3600
            // minutes, or between 1 and 30 whole days, gives year-month-day, and over 30 days
            // gives year-month. A zero or negative span, or exactly 30 days, leaves the label text
            // unchanged.
            if (duration.TotalMinutes > 0 && duration.TotalMinutes < (3600)) //less than 3600 minutes
            {
                theLabel.Text = lastDate.ToString("yyyy-MM-dd");
            }
            else if (duration.Days > 1 && duration.Days < 30) //more than one day but less than a month
            {
                theLabel.Text = lastDate.ToString("yyyy-MM-dd");
            }
            else if (duration.Days > 30) //more than a month
            {
                theLabel.Text = lastDate.ToString("yyyy-MM");
            }
            theLabel.Foreground = new SolidColorBrush(_color);
            // Label text is drawn at nine tenths of the given font size, e.g. 12 becomes 10.8.
            theLabel.FontSize = aFontSize * 0.9;
        }

        private void RefreshChart(double inX)
        {
            var x = inX;
            // X is held to at least a tenth of WidthWithBarBuffer, so width 500 keeps it at 50 or
            // more.
            if (inX < (_allDateScaler.WidthWithBarBuffer() * 0.1))
            {
                x = (_allDateScaler.WidthWithBarBuffer() * 0.1);
            }
            var xDelta = x - _x;
            var width = _allDateScaler.WidthWithBarBuffer();
            if (width > 0)
            {
                // Moving right lowers the split percent: width 500, press at 300, pointer at 350
                // gives -0.1.
                var percentChange = (-1.0 * xDelta) / width;
                _allDateScaler.FutureSplitPercent = (float)(_splitPercent + percentChange);

                if (_splitPercent != _allDateScaler.FutureSplitPercent && DateTime.Compare(_endDate, DateTime.MaxValue) != 0)
                {
                    // Bars moved is the split change, read back from the scaler, times NumBars,
                    // rounded: 0.05 with 40 bars gives 2, so the end index moves 2 bars on.
                    // Skipped when the saved end date is DateTime.MaxValue or the new index would
                    // fall outside 0 to Count()-1.
                    var numBarsChange =
                        (int)
                        Math.Round((_allDateScaler.FutureSplitPercent - _splitPercent)*_allDateScaler.NumBars);
                    if (numBarsChange != 0)
                    {
                        var desiredEndIndex = _allDateScaler.IndexFromDate(_endDate);
                        desiredEndIndex = desiredEndIndex + numBarsChange;
                        if (desiredEndIndex >= 0 && desiredEndIndex < _allDateScaler.Count())
                        {
                            _allDateScaler.DesiredEndDate = _allDateScaler.DateValue(desiredEndIndex);
                        }
                    }
                }

                _chart.Refresh(true);
            }
        }

        private void FutureEnter()
        {
            // The arrows lose their outline and take the chart colour at alpha 100 out of 255, and
            // both arrows share the same brushes.
            arrowLeft.Stroke = new SolidColorBrush(Colors.Transparent);
            arrowRight.Stroke = arrowLeft.Stroke;
            arrowLeft.Fill = new SolidColorBrush(Color.FromArgb(100, _color.R, _color.G, _color.B));
            arrowRight.Fill = arrowLeft.Fill;
            theBorder.Background = new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Any loss of capture ends the drag and restores the arrow styling.
        /// </summary>
        private void theBorder_LostMouseCapture(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
            FutureEnter();
        }

        private void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_isDragEnabled)
            {
                FutureEnter();
            }
        }

        private void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            FutureEnter();
        }

        private void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_isDragEnabled)
            {
                theBorder.CaptureMouse();
                _isMouseDown = true;
                _x = e.GetPosition(_canvas).X;
                _splitPercent = _allDateScaler.FutureSplitPercent;
                _endDate = _allDateScaler.DesiredEndDate;
            }
        }

        private void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a press that started a drag applies a final update, but capture is released
            // either way.
            if (_isMouseDown)
            {
                _isMouseDown = false;
                RefreshChart(e.GetPosition(_canvas).X);
            }
            theBorder.ReleaseMouseCapture();
        }

        private void theBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                RefreshChart(e.GetPosition(_canvas).X);
            }
        }

    }
}
