using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Controls.Drawing.SideToolbarButtons
{
    /// <summary>
    /// One toolbar button: either a pointer mode (shown by its title) or a drawing tool (shown by
    /// the tool's icon). A click puts the chart into that mode or starts that tool.
    /// </summary>
    public class ChartDrawingToolbarButton : Border
    {
        private readonly ChartDrawingToolbar _toolbar;
        private bool _isPressed;

        public ChartDrawingToolbarButton(ChartDrawingToolbar toolbar, DrawingToolType toolType, PointerType pointerType, string titleKey, string toolTipKey, ImageSource icon)
        {
            _toolbar = toolbar;
            ToolType = toolType;
            PointerType = pointerType;
            ToolTip = LanguageManager.FindResource(toolTipKey);
            if (icon != null)
            {
                Child = new Image { Source = icon, Width = 16, Height = 16 };
            }
            else
            {
                Child = new TextBlock { Text = LanguageManager.FindResource(titleKey), Foreground = toolbar.Foreground, FontSize = toolbar.FontSize };
            }
            Setup();
        }

        public ChartDrawingToolbarButton(ChartDrawingToolbar toolbar, IDrawingTool drawingTool)
        {
            _toolbar = toolbar;
            DrawingTool = drawingTool;
            ToolType = drawingTool.ToolType();
            PointerType = PointerType.Drawing;
            ToolTip = drawingTool.Description();
            Child = new Image { Source = drawingTool.Icon(), Width = 16, Height = 16 };
            Setup();
        }

        public DrawingToolType ToolType { get; private set; }

        public PointerType PointerType { get; private set; }

        /// <summary>
        /// The tool this button starts; null for a pointer-mode button.
        /// </summary>
        public IDrawingTool DrawingTool { get; private set; }

        public bool IsPressed
        {
            get { return _isPressed; }
            set
            {
                _isPressed = value;
                BorderBrush = value ? _toolbar.Foreground : Brushes.Transparent;
            }
        }

        /// <summary>
        /// Does what a click does: a tool button hands the chart a fresh copy of its tool, a mode
        /// button sets the chart's pointer type.
        /// </summary>
        public void ButtonClick()
        {
            Chart chart = _toolbar.Chart;
            if (DrawingTool != null)
            {
                chart.CurrentDrawingTool = DrawingTool.Clone();
            }
            else
            {
                chart.PointerType = PointerType;
            }
            chart.DrawingToolExecute();
            _toolbar.ButtonPress();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            ButtonClick();
            e.Handled = true;
        }

        private void Setup()
        {
            Margin = new Thickness(1);
            Padding = new Thickness(2);
            BorderThickness = new Thickness(1);
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
            IsPressed = false;
        }
    }
}
