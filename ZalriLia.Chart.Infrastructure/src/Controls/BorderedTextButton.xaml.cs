/*
 * Provides a clickable bordered text element. Text and the two brush properties pass straight
 * through to the inner text block and border, hovering thickens the border, and pressing the left
 * mouse button raises Click with the mouse arguments.
 */
namespace ZalriLia.Chart.Infrastructure.Controls
{
    using Helpers;
    using Microsoft.Win32;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using Utilities;

    public partial class BorderedTextButton : UserControl
    {

        #region Public Events

        /// <summary>
        /// Raised when the left button is pressed, not when it is released; handlers receive the
        /// original mouse event arguments.
        /// </summary>
        public event ClickEventHandler Click;

        #endregion Public Events

        #region Public Members

        #region Constructors

        public BorderedTextButton()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public System.Windows.Media.Brush ButtonBackground
        {
            get
            {
                System.Windows.Media.Brush lResult = this.borderButton.Background;

                return lResult;
            }
            set
            {
                this.borderButton.Background = value;
            }
        }

        public System.Windows.Media.Brush ButtonBorderBrush
        {
            get
            {
                System.Windows.Media.Brush lResult = this.borderButton.BorderBrush;

                return lResult;
            }
            set
            {
                this.borderButton.BorderBrush = value;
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

        #endregion Properties

        #endregion Public Members

        protected virtual void OnClick(MouseEventArgs e)
        {
            // With no subscribers the press is ignored.
            if (Click != null)
            {
                Click(e);
            }
        }

        private void borderButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // The border grows by 1 while the padding shrinks by 1, so the content does not shift:
            // horizontally 2+6 = 8 becomes 3+5 = 8, and vertically 2+4 = 6 becomes 3+3 = 6.
            this.borderButton.BorderThickness = new System.Windows.Thickness(3);
            this.borderButton.Padding = new System.Windows.Thickness(5, 3, 5, 3);
        }

        private void borderButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the resting border and padding, which MouseEnter offsets against each
            // other.
            this.borderButton.BorderThickness = new System.Windows.Thickness(2);
            this.borderButton.Padding = new System.Windows.Thickness(6, 4, 6, 4);
        }

        private void borderButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Unlike the standard routed handler, it carries no sender, only the mouse arguments.
        /// </summary>
        public delegate void ClickEventHandler(MouseEventArgs e);
    }
}
