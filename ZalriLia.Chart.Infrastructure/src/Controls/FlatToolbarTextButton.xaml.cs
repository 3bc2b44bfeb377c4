/*
 * Provides a flat toolbar button whose text, optional second line and optional right-hand
 * separator can change at runtime. The second line and the separator are created only when
 * requested and removed again when cleared, so whether each exists is tracked by whether its
 * backing field is null. Hovering shows a thin highlight border, and a left press raises Click and
 * marks the mouse events handled.
 */
namespace ZalriLia.Chart.Infrastructure.Controls
{
    using Helpers;
    using Microsoft.Win32;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using Utilities;

    public partial class FlatToolbarTextButton : UserControl
    {
        /// <summary>
        /// Non-null exactly while the separator is in LayoutRoot.
        /// </summary>
        private Border _seperatorBorder;
        /// <summary>
        /// Non-null exactly while a second text line is in stackText.
        /// </summary>
        private TextBlock _textLine2TextBlock;
        private string _toolTip;

        #region Public Events

        public event ClickEventHandler Click;

        #endregion Public Events

        #region Public Members

        #region Constructors

        public FlatToolbarTextButton()
        {
            this._toolTip = string.Empty;
            this._textLine2TextBlock = null;

            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public System.Windows.Media.Brush HighlightBrush
        {
            get
            {
                System.Windows.Media.Brush lResult = this.theBorder.BorderBrush;

                return lResult;
            }
            set
            {
                this.theBorder.BorderBrush = value;
            }
        }

        public bool ShowSeperator
        {
            get
            {
                bool lResult = _seperatorBorder != null;

                return lResult;
            }
            set
            {
                // Creating a separator only when none exists stops repeated true assignments from
                // adding a second one.
                bool lToShow = value && _seperatorBorder == null;

                if (lToShow)
                {
                    _seperatorBorder = new Border();
                    // Not hit-testable, so the separator never takes mouse input.
                    _seperatorBorder.IsHitTestVisible = false;
                    _seperatorBorder.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    _seperatorBorder.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                    _seperatorBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(ColorHelper.DarkGray);
                    _seperatorBorder.BorderThickness = new Thickness(1, 0, 0, 0);
                    _seperatorBorder.Margin = new Thickness(3, 4, 3, 4);

                    // Placed in the third grid column and aligned right; its one-unit left edge is
                    // the visible line.
                    _seperatorBorder.SetValue(Grid.ColumnProperty, 2);
                    LayoutRoot.Children.Add(_seperatorBorder);
                }
                else if (!value && _seperatorBorder != null)
                {
                    LayoutRoot.Children.Remove(_seperatorBorder);
                    _seperatorBorder = null;
                }
            }
        }

        public string Text
        {
            get
            {
                string lResult = theText.Text;

                return lResult;
            }
            set
            {
                theText.Text = value;
            }
        }

        public string TextLine2
        {
            get
            {
                // Returns an empty string, not null, when there is no second line.
                string lResult = _textLine2TextBlock == null ? "" : _textLine2TextBlock.Text;

                return lResult;
            }
            set
            {
                // Null, empty or whitespace-only text removes the second line entirely rather than
                // keeping an empty block.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (_textLine2TextBlock == null)
                    {
                        _textLine2TextBlock = new TextBlock();
                        // Negative vertical margins pull the second line closer to the first.
                        _textLine2TextBlock.Margin = new Thickness(3, -2, 3, -1);
                        stackText.Children.Add(_textLine2TextBlock);
                    }
                    _textLine2TextBlock.Text = value;
                }
                else if (_textLine2TextBlock != null)
                {
                    stackText.Children.Remove(_textLine2TextBlock);
                    _textLine2TextBlock = null;
                }
            }
        }

        public TextWrapping TextWrapping
        {
            get
            {
                TextWrapping lResult = theText.TextWrapping;

                return lResult;
            }
            set
            {
                theText.TextWrapping = value;
            }
        }

        /// <summary>
        /// Exposes the inner text block so callers can style it beyond the properties offered here.
        /// </summary>
        public TextBlock theTextBlock
        {
            get
            {
                TextBlock lResult = this.theText;

                return lResult;
            }
        }

        #endregion Properties

        #endregion Public Members

        protected virtual void OnClick(MouseEventArgs e)
        {
            if (Click != null)
            {
                Click(e);
            }
        }

        private void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            // Border and padding trade one unit so the content stays put: at rest 0+1 = 1, on
            // hover 1+0 = 1.
            this.theBorder.BorderThickness = new Thickness(1);
            this.theBorder.Padding = new Thickness(0);
        }

        private void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            this.theBorder.BorderThickness = new Thickness(0);
            this.theBorder.Padding = new Thickness(1);
        }

        private void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnClick(e);
            // Marking the press handled stops it from bubbling to containing elements, so they do
            // not also react to it.
            e.Handled = true;
        }

        private void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The matching release is also marked handled, for the same reason.
            e.Handled = true;
        }

        /// <summary>
        /// Handlers receive only the mouse arguments, with no sender.
        /// </summary>
        public delegate void ClickEventHandler(MouseEventArgs e);
    }
}
