/*
 * Builds the popup editor for one DrawingText: a text box whose edits are written back to the
 * drawing, rows of label and editor pairs for colour, font size and the SaveByPercent flag, an OK
 * button, and a drag handle that moves the drawing inside the popup's parent. Each text or font
 * size change re-measures the control and sets its Width and Height explicitly. _isInitialize is
 * true only while the constructor runs, so setting the initial text does not write back to the
 * drawing. OK deletes the drawing when its text is blank and closes the popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using System.Collections.Generic;
using System;

namespace ZalriLia.Chart.WPF.Controls.Editors
{
    public partial class DrawingTextEditor : UserControl
    {
        private readonly DrawingText _drawingText;
        private readonly Popup _popup;

        /// <summary>
        /// True from a left press on DragRect until the release or a loss of mouse capture.
        /// </summary>
        private bool _isMouseDown;
        /// <summary>
        /// Becomes true once the pointer has moved more than 8 units from the press point, and only
        /// then does MouseMove move the text.
        /// </summary>
        private bool _allowMove;
        /// <summary>
        /// Press position relative to the popup's parent. It stays fixed for the whole drag and is
        /// the start point passed to every MovePlot call.
        /// </summary>
        private Point _point;
        private bool _isInitialize;
        private Button _closeButton;
        private DrawingTextEditorGrid _grid;

        public DrawingTextEditor(DrawingText aDrawing, Popup aPop)
        {
            _isInitialize = true;
            // Assigning through the property hooks CloseButton_Click onto the new button.
            CloseButton = new Button();

            _isMouseDown = false;
            IsTabStop = true;
            _drawingText = aDrawing;
            _popup = aPop;
            InitializeComponent();

            CloseButton.ClickMode = ClickMode.Press;
            // Setting the text raises TextChanged while _isInitialize is still true, so
            // txtDrawing_TextChanged does not copy it back.
            txtDrawing.Text = _drawingText.Text;
            txtDrawing.AcceptsReturn = true;
            txtDrawing.FontSize = DrawFontSize;

            DragRect.Cursor = Cursors.Hand;

            IEnumerable<ControlPair> controlPairs = AddColorPairs();
            if (controlPairs != null)
                foreach (ControlPair controlPair in controlPairs)
                {
                    // A pair with both controls fills a two-column row, and a left-only pair spans
                    // both columns. A right-only pair sits right-aligned in column 1, and a pair
                    // with neither control adds nothing.
                    if (controlPair.ControlLeft != null && controlPair.ControlRight != null)
                        AddColorPair(controlPair.ControlLeft, controlPair.ControlRight);
                    else if (controlPair.ControlLeft != null)
                        AddLeftControl(controlPair.ControlLeft);
                    else if (controlPair.ControlRight != null)
                        AddRightControl((FrameworkElement)controlPair.ControlRight);
                }

            var b = new Border { Child = CloseButton, Padding = new Thickness(0, 8, 4, 4), HorizontalAlignment = HorizontalAlignment.Right };
            // The OK button goes last, in the right column of its own row, with an empty padded
            // border in the left column.
            AddColorPair(null, b);

            CloseButton.Content = LanguageManager.FindResource("DrawingTool_Edit_OK");
            CloseButton.MinWidth = 40;

            _isInitialize = false;
        }

        public Button CloseButton
        {
            get { return _closeButton; }
            // Detaches the click handler from the previous button before attaching it to the new
            // one, so replacing the button leaves one live handler; assigning null just removes
            // it.
            set
            {
                RoutedEventHandler theEvent = CloseButton_Click;
                if (_closeButton != null)
                {
                    _closeButton.Click -= theEvent;
                }

                _closeButton = value;

                if (_closeButton != null)
                {
                    _closeButton.Click += theEvent;
                }
            }
        }

        public Color Color
        {
            get { return _drawingText.Color; }
            set
            {
                // An unchanged colour is ignored. A new one is stored on the drawing and applied
                // to the text box brush.
                if (!value.Equals(_drawingText.Color))
                {
                    _drawingText.Color = value;
                    txtDrawing.Foreground = new SolidColorBrush(value);
                }
            }
        }

        public float DrawFontSize
        {
            get { return (float)_drawingText.FontSize; }
            set
            {
                if (!_drawingText.FontSize.Equals(value))
                {
                    _drawingText.FontSize = value;
                    txtDrawing.FontSize = value;
                }
            }
        }

        public void ShowIt()
        {
            // The chart's font size becomes the editor's own font size, while txtDrawing keeps the
            // size set explicitly in the constructor.
            FontSize = _drawingText.GetChartFontSize();
            txtDrawing.Focus();

            var defTxt = LanguageManager.FindResource("DrawingTool_Edit_DefaultText");
            // If the text matches the localized default text (ordinal comparison), all of it is
            // selected so typing replaces it. Any other text gets the caret at its end.
            if (string.CompareOrdinal(txtDrawing.Text, defTxt) == 0)
                txtDrawing.SelectAll();
            else
                txtDrawing.SelectionStart = txtDrawing.Text.Length;

            txtDrawing.Foreground = new SolidColorBrush(_drawingText.Color);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            var desireSize = new Size();
            // Each child of LayoutRoot is measured with the full constraint, and both its desired
            // width and its desired height are added to the totals.
            foreach (object o in LayoutRoot.Children)
            {
                var uiElement = o as UIElement;
                if (uiElement != null)
                {
                    uiElement.Measure(constraint);
                    desireSize.Width += uiElement.DesiredSize.Width;
                    desireSize.Height += uiElement.DesiredSize.Height;
                }
            }

            var left = (double)_drawingText.LabelBorder.GetValue(Canvas.LeftProperty);
            var top = (double)_drawingText.LabelBorder.GetValue(Canvas.TopProperty);

            // Width is clamped so the label's left offset plus the width stays inside the
            // drawing's scope. With left 300, scope width 400 and a summed width of 150, the width
            // becomes 100.
            if (desireSize.Width + left > _drawingText.ScopeRect.Width)
                desireSize.Width = _drawingText.ScopeRect.Width - left;

            return desireSize;
        }

        private void AddColorPair(UIElement ctlLeft, UIElement ctlRight)
        {
            // The row count before adding is the index of the new auto-height row.
            int rowIndex = TheGrid.RowDefinitions.Count;
            TheGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            var borderLeft = CreateBorder();
            borderLeft.Child = ctlLeft;
            borderLeft.SetValue(Grid.RowProperty, rowIndex);

            var borderRight = CreateBorder();
            borderRight.Child = ctlRight;
            borderRight.HorizontalAlignment = HorizontalAlignment.Right;
            borderRight.SetValue(Grid.RowProperty, rowIndex);
            borderRight.SetValue(Grid.ColumnProperty, 1);

            TheGrid.Children.Add(borderLeft);
            TheGrid.Children.Add(borderRight);
        }

        private IEnumerable<ControlPair> AddColorPairs()
        {
            var singleUpDown = new ChartSingleUpDown(this, "DrawFontSize", 5, 72, 0.5f);
            singleUpDown.ValueChanged -= singleUpDown_ValueChanged;
            singleUpDown.ValueChanged += singleUpDown_ValueChanged;

            return new List<ControlPair>
            {
                new ControlPair
                {
                    ControlLeft = new TextBlock {Text = LanguageManager.FindResource("DrawingTool_Edit_Color")},
                    ControlRight = new ColorOpacityEditor(this, "Color", "", "")
                },
                new ControlPair
                {
                    ControlLeft = new TextBlock {Text = LanguageManager.FindResource("DrawingTool_Edit_FontSize")},
                    ControlRight = singleUpDown
                },
                new ControlPair
                {
                    ControlLeft = new BooleanEditor(_drawingText, "SaveByPercent",LanguageManager.FindResource("DrawingTool_Edit_SaveByPercent"))
                }
            };
        }

        private void singleUpDown_ValueChanged(object sender, EventArgs e)
        {
            ResetWidthHeight();
        }

        private void ResetWidthHeight()
        {
            // Measuring with unbounded space gives the content's natural size. That size becomes
            // the explicit Width and Height, so the popup follows text and font size changes.
            Size size = MeasureOverride(new Size(double.MaxValue, double.MaxValue));
            Width = size.Width;
            Height = size.Height;
        }

        private void AddLeftControl(UIElement ctl)
        {
            int rowIndex = TheGrid.RowDefinitions.Count;
            TheGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            ctl.SetValue(Grid.RowProperty, rowIndex);
            // A lone left control spans both columns and has no padding border.
            ctl.SetValue(Grid.ColumnSpanProperty, 2);
            TheGrid.Children.Add(ctl);
        }

        private void AddRightControl(FrameworkElement ctl)
        {
            int rowIndex = TheGrid.RowDefinitions.Count;
            TheGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            var border = CreateBorder();
            border.Child = ctl;
            border.HorizontalAlignment = HorizontalAlignment.Right;
            border.SetValue(Grid.RowProperty, rowIndex);
            border.SetValue(Grid.ColumnProperty, 1);
            TheGrid.Children.Add(border);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Blank or whitespace-only text removes the drawing before the popup closes.
            if (string.IsNullOrWhiteSpace(txtDrawing.Text))
                _drawingText.Delete();
            // The popup is closed only when it is the control's direct parent.
            if (Parent != null && Parent is Popup)
                ((Popup)Parent).IsOpen = false;
        }

        private Border CreateBorder()
        {
            var border = new Border();
            border.Padding = new Thickness(4, 2, 4, 2);
            return border;
        }

        private void DragRect_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Losing capture ends a drag. A later release then finds _isMouseDown false and skips
            // the final move and PropertyChanged.
            _isMouseDown = false;
            _allowMove = false;
        }

        private void DragRect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _point = e.GetPosition((UIElement)_popup.Parent);
            _isMouseDown = true;
            _allowMove = false;
            // Capturing keeps MouseMove and MouseLeftButtonUp coming to DragRect while the pointer
            // is outside it.
            DragRect.CaptureMouse();
            _drawingText.PrepareToMove();
        }

        private void DragRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown)
            {
                // The release position is applied even if the 8-unit threshold was never passed,
                // and then the drawing is told that its properties changed.
                MoveText(e.GetPosition((UIElement)_popup.Parent));
                ((IDrawingTool)_drawingText).PropertyChanged();
                DragRect.ReleaseMouseCapture();
                _isMouseDown = false;
            }
            _allowMove = false;
        }

        private void DragRect_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                Point tmpPoint = e.GetPosition((UIElement)_popup.Parent);
                // Example: starting from (10,10), the pointer at (15,15) is about 7.1 away and
                // does not move the text. At (16,17) it is about 9.2 away, and from then on every
                // move applies, even back near the start.
                float delta = GeometryHelper.DistanceBetweenPoints(_point, tmpPoint);
                if (delta > 8)
                    _allowMove = true;
                if (_allowMove == true)
                    MoveText(tmpPoint);
            }
        }

        private void LayoutRoot_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void MoveText(Point curPos)
        {
            var ownner = (FrameworkElement)_popup.Parent;
            // The pointer is clamped to the parent's bounds, with 6 units taken off the height:
            // for a 500 by 300 parent, (-20, 310) becomes (0, 294). Negative limits are raised to
            // 0.
            var maxHeight = (float)(ownner.ActualHeight - 6);
            if (maxHeight < 0)
                maxHeight = 0;
            var maxWidth = (float)ownner.ActualWidth;
            if (maxWidth < 0)
                maxWidth = 0;

            if (curPos.X < 0)
                curPos.X = 0;
            if (curPos.Y < 0)
                curPos.Y = 0;
            if (curPos.X > maxWidth)
                curPos.X = maxWidth;
            if (curPos.Y > maxHeight)
                curPos.Y = maxHeight;

            // _point does not change during a drag, so every call passes the original press point
            // together with the current position.
            _drawingText.MovePlot(_point, curPos);

            _popup.InvalidateArrange();
            _popup.InvalidateMeasure();
            _popup.UpdateLayout();
        }

        private void txtDrawing_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the popup without confirming, so empty text is not deleted here.
            if (e.Key == Key.Escape)
            {
                _popup.IsOpen = false;
                e.Handled = true;
            }
        }

        private void txtDrawing_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignored during construction. After that, every edit goes straight to the drawing and
            // resizes the editor.
            if (!_isInitialize)
            {
                _drawingText.Text = txtDrawing.Text;
                ResetWidthHeight();
            }
        }
    }
}
