/*
 * Shows a blue text block that acts like a link, layered over an empty canvas in the same grid
 * cell. The text is underlined while the pointer is over the grid. Clicked is raised when a left
 * button press and the release that follows both happen on the grid. GetCanvas, GetTextBlock and
 * GetPoint give the enclosing code the two parts and the text block's bottom-centre point.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Editors
{
    public partial class DrawingTextEditor
    {
        public class DrawingTextEditorGrid : Grid
        {
            private Canvas _canvas;
            /// <summary>
            /// Set by a left press on the grid and cleared by every release, so only a release that
            /// follows a press here counts as a click.
            /// </summary>
            private bool _isMouseDown;
            private TextBlock _textBlock;

            public DrawingTextEditorGrid(string txt, Thickness padding)
            {
                // Removing each handler before adding it keeps every handler attached exactly
                // once.
                this.MouseEnter -= DrawingTextEditor_MouseEnter;
                this.MouseLeave -= DrawingTextEditor_MouseLeave;
                this.MouseLeftButtonDown -= DrawingTextEditor_MouseLeftButtonDown;
                this.MouseLeftButtonUp -= DrawingTextEditor_MouseLeftButtonUp;
                this.MouseEnter += DrawingTextEditor_MouseEnter;
                this.MouseLeave += DrawingTextEditor_MouseLeave;
                this.MouseLeftButtonDown += DrawingTextEditor_MouseLeftButtonDown;
                this.MouseLeftButtonUp += DrawingTextEditor_MouseLeftButtonUp;
                _textBlock = new TextBlock();
                _isMouseDown = false;
                _canvas = new Canvas();
                // The canvas is added before the text block, so in the shared cell the text is
                // drawn above it.
                this.Children.Add(_canvas);
                _textBlock.Text = txt;
                _textBlock.Foreground = new SolidColorBrush(Colors.Blue);
                _textBlock.Padding = padding;
                this.Children.Add(_textBlock);
                this.VerticalAlignment = VerticalAlignment.Center;
            }

            public event ClickedHandler Clicked;

            public Canvas GetCanvas()
            {
                return _canvas;
            }

            public Point GetPoint()
            {
                // Bottom centre of the text block in its own coordinates: an 80 by 20 block gives
                // (40, 20). Before layout has run, ActualWidth and ActualHeight are 0 and the
                // result is (0, 0).
                var pt = new Point(_textBlock.ActualWidth / 2, _textBlock.ActualHeight);
                return pt;
            }

            public TextBlock GetTextBlock()
            {
                return _textBlock;
            }

            protected virtual void OnClicked(MouseEventArgs e)
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot cause a null reference.
                var clicked = Clicked;
                if (clicked != null)
                    clicked(e);
            }

            private void DrawingTextEditor_MouseEnter(object sender, MouseEventArgs e)
            {
                _textBlock.TextDecorations = TextDecorations.Underline;
            }

            private void DrawingTextEditor_MouseLeave(object sender, MouseEventArgs e)
            {
                _textBlock.TextDecorations = null;
            }

            private void DrawingTextEditor_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                _isMouseDown = true;
            }

            private void DrawingTextEditor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                if (_isMouseDown)
                {
                    e.GetPosition(this);
                    OnClicked(e);
                }
                _isMouseDown = false;
            }

            #region Nested type: ClickedHandler

            public delegate void ClickedHandler(MouseEventArgs e);

            #endregion
        }
    }
}
