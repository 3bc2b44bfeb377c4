/*
 * Turns arrow keys pressed in the list box into chart commands. Up and Down hide the crosshair and
 * change the chart's RecordCount by LeftRightKeyToAcceleration, clamped to MaxRecordCount and
 * MinRecordCount. Left and Right hide the mouse cursor and call DrawingCross.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalriLia.Chart.WPF.Controls.QuickTimeSpan
{
    public partial class QuickTimeSpan : UserControl
    {
        private readonly Chart _chart;

        public QuickTimeSpan(Chart chart)
        {
            InitializeComponent();
            _chart = chart;
        }

        private void qtsListBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard.IsKeyDown reads the current key state rather than e.Key, so several held
            // arrow keys can each act in one event.
            if (Keyboard.IsKeyDown(Key.Up))
            {
                _chart._crossHairGrid_IsDoubleClick = false;
                _chart.HiddenCrossHairGrid();

                // With RecordCount 95, a step of 10 and a maximum of 100, 105 is not below 100, so
                // the count becomes 100.
                if (_chart.RecordCount + _chart.LeftRightKeyToAcceleration < _chart.MaxRecordCount)
                    _chart.RecordCount += _chart.LeftRightKeyToAcceleration;
                else
                    _chart.RecordCount = _chart.MaxRecordCount;
            }

            if (Keyboard.IsKeyDown(Key.Down))
            {
                _chart._crossHairGrid_IsDoubleClick = false;
                _chart.HiddenCrossHairGrid();
                if (_chart.RecordCount - _chart.LeftRightKeyToAcceleration > _chart.MinRecordCount)
                    _chart.RecordCount -= _chart.LeftRightKeyToAcceleration;
                else
                    _chart.RecordCount = _chart.MinRecordCount;
            }

            if (Keyboard.IsKeyDown(Key.Left))
            {
                Mouse.OverrideCursor = Cursors.None;
                _chart.DrawingCross(false);
            }

            if (Keyboard.IsKeyDown(Key.Right))
            {
                Mouse.OverrideCursor = Cursors.None;
                _chart.DrawingCross(true);
            }

            // Every key is marked handled, so the list box never acts on keys itself.
            e.Handled = true;
        }
    }
}
