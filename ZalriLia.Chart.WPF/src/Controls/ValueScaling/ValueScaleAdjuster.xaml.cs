/*
 * Provides a draggable strip that sets how much extra room the arithmetic value scales leave above
 * or below the plotted values. SetValues must be called before a drag; it supplies the chart, the
 * left and right value scale displays, and whether this strip is the top one. A left press
 * captures the mouse. Each move and the release then read the pointer's y relative to the right
 * display, turn it into a percentage, write it to both scalers, and refresh the chart. A center
 * line is shown while the strip is hovered or dragged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF.Controls.ValueScaling
{
    public partial class ValueScaleBufferAdjuster
    {
        private Chart _chart;
        private bool _isTopAdjuster;
        private bool _mouseEnterFlag;
        private bool _mouseLeftFlag;

        private ValueScaleDisplay _rightValueScaleDisplay;
        private ValueScaleDisplay _leftValueScaleDisplay;

        public ValueScaleBufferAdjuster()
        {
            // Removing before adding keeps exactly one subscription.
            SizeChanged -= ValueScaleBufferAdjuster_SizeChanged;
            SizeChanged += ValueScaleBufferAdjuster_SizeChanged;
            
            _isTopAdjuster = false;
            _mouseLeftFlag = false;
            _mouseEnterFlag = false;

            InitializeComponent();
            
            // Shows a vertical resize cursor, since dragging only changes the y position.
            Cursor = Cursors.SizeNS;

            CenterLine.Visibility = Visibility.Collapsed;
        }

        public void SetValues(Chart chart, ValueScaleDisplay leftValueScaleDisplay,
                              ValueScaleDisplay rightValueScaleDisplay, bool isTop)
        {
            _leftValueScaleDisplay = leftValueScaleDisplay;
            _rightValueScaleDisplay = rightValueScaleDisplay;
            _isTopAdjuster = isTop;
            _chart = chart;
        }

        /// <summary>
        /// When capture is lost outside a normal release, the drag state ends without a final scale
        /// update.
        /// </summary>
        private void Layout_LostMouseCapture(object sender, MouseEventArgs e)
        {
            _mouseLeftFlag = false;

            SetCenterLineVisibility();
        }

        private void Layout_MouseEnter(object sender, MouseEventArgs e)
        {
            _mouseEnterFlag = true;

            SetCenterLineVisibility();
        }

        private void Layout_MouseLeave(object sender, MouseEventArgs e)
        {
            _mouseEnterFlag = false;

            SetCenterLineVisibility();
        }

        private void Layout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _mouseLeftFlag = true;
            Layout.CaptureMouse();

            SetCenterLineVisibility();
        }

        private void Layout_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a release that follows a press on this strip applies a value; a release that
            // began elsewhere is ignored.
            if (_mouseLeftFlag)
            {
                _mouseLeftFlag = false;
                Layout.ReleaseMouseCapture();

                // The y position relative to the right display is used for both displays.
                double y = e.GetPosition(_rightValueScaleDisplay).Y;

                RefreshChart(y);

                SetCenterLineVisibility();
            }
        }

        private void Layout_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseLeftFlag)
            {
                double y = e.GetPosition(_rightValueScaleDisplay).Y;

                RefreshChart(y);
            }
        }

        /// <summary>
        /// The top strip sets MaxAddPercent to 100 minus the display percentage, and the bottom
        /// strip sets MinAddPercent to the percentage itself. For example, 0.8 for y on the top
        /// gives 20, and 0.1 on the bottom gives 10.
        /// </summary>
        private void RefreshChart(double y)
        {
            bool fresh = false;

            if (_isTopAdjuster)
            {
                // Whether the chart is refreshed depends only on the left display having a scaler,
                // even if neither scaler is arithmetic.
                if (_leftValueScaleDisplay != null && _leftValueScaleDisplay.CurrentValueScaler != null)
                {
                    fresh = true;
                    // Scalers that are not ValueScalerArithmetic are left unchanged.
                    var leftScaler = _leftValueScaleDisplay.CurrentValueScaler as ValueScalerArithmetic;
                    if (leftScaler != null)
                    {
                        leftScaler.MaxAddPercent = (float)(100 - 100 * _leftValueScaleDisplay.GetValuePercent(y));
                    }
                    var rightScaler = _rightValueScaleDisplay.CurrentValueScaler as ValueScalerArithmetic;
                    if (rightScaler != null)
                    {
                        rightScaler.MaxAddPercent = (float)(100 - 100 * _rightValueScaleDisplay.GetValuePercent(y));
                    }
                }
            }
            else if (_leftValueScaleDisplay != null && _leftValueScaleDisplay.CurrentValueScaler != null)
            {
                fresh = true;
                var leftScaler = _leftValueScaleDisplay.CurrentValueScaler as ValueScalerArithmetic;
                if (leftScaler != null)
                {
                    leftScaler.MinAddPercent = (float)(100 * _leftValueScaleDisplay.GetValuePercent(y));
                }
                var rightScaler = _rightValueScaleDisplay.CurrentValueScaler as ValueScalerArithmetic;
                if (rightScaler != null)
                {
                    rightScaler.MinAddPercent = (float)(100 * _rightValueScaleDisplay.GetValuePercent(y));
                }
            }

            if (fresh)
            {
                _chart.Refresh(false);
            }
        }

        private void SetCenterLineVisibility()
        {
            // The line stays visible while the pointer is over the strip or a drag is in progress,
            // and hides only when both have ended.
            if (_mouseEnterFlag || _mouseLeftFlag)
                CenterLine.Visibility = Visibility.Visible;
            else
                CenterLine.Visibility = Visibility.Collapsed;
        }

        private void ValueScaleBufferAdjuster_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stretches the center line across the first column whenever the control is resized.
            CenterLine.X2 = FirstColumn.ActualWidth;
        }
    }
}
