/*
 * Builds the chart's drawing toolbar once, in the constructor: four pointer-mode buttons, a
 * separator, then one button per drawing tool. The buttons are kept in the same order in both the
 * panel and the lists. Buttons reach the chart through the internal Chart property and then call
 * ButtonPress, which works out again from the chart's state which button looks pressed.
 * UpdateLayout turns the panel and the separators together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Drawing.SideToolbarButtons;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Controls.Drawing
{
    /// <summary>
    /// The chart's drawing toolbar: the pointer modes, a separator, then one button per drawing
    /// tool. The pressed button shows the chart's current mode or tool.
    /// </summary>
    public class ChartDrawingToolbar : UserControl
    {
        public delegate void VisibleChangedEventHandler();
        public event VisibleChangedEventHandler VisibleChanged;

        private readonly Chart _chart;
        private readonly StackPanel _panel = new StackPanel();
        /// <summary>
        /// Holds every button, pointer and tool alike, in panel order; ButtonPress and
        /// GetToolbarButton search only this list.
        /// </summary>
        private readonly List<ChartDrawingToolbarButton> _buttons = new List<ChartDrawingToolbarButton>();
        /// <summary>
        /// Separators sit in the panel but not in _buttons, so UpdateLayout reaches them through
        /// this list.
        /// </summary>
        private readonly List<ChartDrawingToolbarSeparator> _separators = new List<ChartDrawingToolbarSeparator>();

        public ChartDrawingToolbar(Chart chart)
        {
            _chart = chart;
            FontSize = chart.ChartFontSize;
            // Brush and font size are read once here, so a later change of the chart's background
            // does not recolour the toolbar.
            Foreground = chart.IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black);
            Content = _panel;

            AddButton(new ChartDrawingToolbarButton(this, DrawingToolType.Plain, PointerType.Cursor, LanguageConst.DrawingTool_Title_Plain, LanguageConst.DrawingTool_Title_PlainToolTip, null));
            AddButton(new ChartDrawingToolbarButton(this, DrawingToolType.Cross, PointerType.CursorWithData, LanguageConst.DrawingTool_Title_Cross, LanguageConst.DrawingTool_Title_CrossToolTip, null));
            AddButton(new ChartDrawingToolbarButton(this, DrawingToolType.Pan, PointerType.Pan, LanguageConst.DrawingTool_Title_Pan, LanguageConst.DrawingTool_Title_PanToolTip, null));
            // Only Erase gets an icon; the other three mode buttons show their localized title
            // text.
            AddButton(new ChartDrawingToolbarButton(this, DrawingToolType.Erase, PointerType.Erase, LanguageConst.DrawingTool_Title_Erase, LanguageConst.DrawingTool_Title_EraseToolTip, ImageHelper.GetImage("Eraser.png")));

            var separator = new ChartDrawingToolbarSeparator();
            _separators.Add(separator);
            _panel.Children.Add(separator);

            // Each instance is a prototype: a click hands the chart a Clone of it rather than the
            // instance itself.
            IDrawingTool[] tools =
            {
                new DrawingTrendLine(), new DrawingHorizontalLine(), new DrawingVerticalLine(), new DrawingRectangle(),
                new DrawingEllipse(), new DrawingText(), new DrawingArrow(), new DrawingFibFan(), new DrawingFibRetracement(),
                new DrawingFibTimeZones(), new DrawingGannFann(), new DrawingGannBox(), new DrawingQuadrantLines(),
                new DrawingSpeedLines(), new DrawingTironeLevels(), new DrawingErrorChannel()
            };
            foreach (IDrawingTool tool in tools)
            {
                AddButton(new ChartDrawingToolbarButton(this, tool));
            }

            // Sets the initial pressed state from the chart's current tool or pointer type.
            ButtonPress();
        }

        internal Chart Chart
        {
            get { return _chart; }
        }

        /// <summary>
        /// Shows or hides the tool buttons; the expander header follows through VisibleChanged.
        /// </summary>
        public bool Visible
        {
            get { return Visibility == Visibility.Visible; }
            set
            {
                // Returning on an unchanged value keeps VisibleChanged from firing when nothing
                // changed.
                if (value == Visible)
                {
                    return;
                }
                // Collapsed rather than Hidden, so the hidden toolbar takes no layout space.
                Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                VisibleChangedEventHandler handler = VisibleChanged;
                if (handler != null)
                {
                    handler();
                }
            }
        }

        public void UpdateLayout(Orientation orientation)
        {
            _panel.Orientation = orientation;
            foreach (ChartDrawingToolbarSeparator separator in _separators)
            {
                separator.UpdateLayout(orientation);
            }
        }

        /// <summary>
        /// Marks the button of the chart's current tool, or of its pointer mode when no tool is
        /// being drawn.
        /// </summary>
        public void ButtonPress()
        {
            IDrawingTool tool = _chart.CurrentDrawingTool;
            foreach (ChartDrawingToolbarButton button in _buttons)
            {
                // A tool being drawn wins: while a trend line is in progress only the trend-line
                // button is pressed, even if the chart's PointerType is Cursor. With no tool, the
                // pressed button is the mode button whose PointerType equals the chart's.
                button.IsPressed = tool != null
                    ? button.DrawingTool != null && button.ToolType == tool.ToolType()
                    : button.DrawingTool == null && button.PointerType == _chart.PointerType;
            }
        }

        public ChartDrawingToolbarButton GetToolbarButton(DrawingToolType toolType)
        {
            // Returns the first match or null; the mode buttons carry the Plain, Cross, Pan and
            // Erase types, so they are found too.
            return _buttons.FirstOrDefault(b => b.ToolType == toolType);
        }

        private void AddButton(ChartDrawingToolbarButton button)
        {
            _buttons.Add(button);
            _panel.Children.Add(button);
        }
    }
}
