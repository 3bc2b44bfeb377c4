/*
 * Builds a flat toolbar button from an image and a text block inside a bordered stack, with an
 * optional separator. Hovering draws a one-pixel border in the highlight brush. Pressing the left
 * mouse button raises Click while the button is enabled. Enabled switches the text between black
 * and gray, and Orientation reorders the image and text inside the stack.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace ZalriLia.Chart.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for FlatToolbatTextAndImageButton.xaml
    /// </summary>
    public partial class FlatToolbatTextAndImageButton : UserControl
    {
        /// <summary>
        /// Read by the mouse handlers; when false, presses neither raise Click nor are marked
        /// handled, so they keep bubbling to parent elements.
        /// </summary>
        private bool _enabled;
        private string _toolTip;

        #region Properties & delegate


        /// <summary>
        /// Handlers receive only the mouse arguments, not the sender.
        /// </summary>
        public delegate void ClickEventHandler(MouseEventArgs e);



        #endregion

        #region constructor

        public FlatToolbatTextAndImageButton()
        {
            this._toolTip = "";
            this._enabled = true;

            this.InitializeComponent();
        }


        #endregion

        #region event

        public event ClickEventHandler Click;

        #endregion

        #region public properms

        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                // The body runs only when the value actually changes, so setting the same value
                // twice touches nothing. Enabling makes the image visible and the text black;
                // disabling only grays the text and leaves the image's visibility as it is.
                if (!value == this._enabled)
                {
                    this._enabled = value;
                    if (this._enabled)
                    {
                        this.theImage.Visibility = Visibility.Visible;
                        this.theText.Foreground = new SolidColorBrush(Colors.Black);
                    }
                    else
                    {
                        this.theText.Foreground = new SolidColorBrush(Colors.Gray);
                    }
                }
            }
        }


        /// <summary>
        /// The brush only shows while the pointer is over the button, because the border thickness
        /// is zero otherwise.
        /// </summary>
        public Brush HighlightBrush
        {
            get { return this.theBorder.BorderBrush; }
            set { this.theBorder.BorderBrush = value; }
        }

        public ImageSource Image
        {
            get { return theImage.Source; }
            set { theImage.Source = value; }
        }

        public Stretch ImageStretch
        {
            get { return this.theImage.Stretch; }
            set { this.theImage.Stretch = value; }
        }

        public TextAlignment Orientation
        {
            // Reports Left whenever the image is the first child and Center in any other order.
            get { return ((theStack.Children[0] == theImage) ? TextAlignment.Left : TextAlignment.Center); }
            set
            {
                // Right puts the image before the text and Center puts the text first; any other
                // value leaves the children as they are. Each case clears the stack first because
                // an element can have only one parent, so adding it again without clearing would
                // throw.
                switch (value)
                {
                    case TextAlignment.Right:
                        {
                            this.theStack.Children.Clear();
                            this.theStack.Children.Add(this.theImage);
                            this.theStack.Children.Add(this.theText);
                            break;
                        }

                    case TextAlignment.Center:
                        {
                            this.theStack.Children.Clear();
                            this.theStack.Children.Add(this.theText);
                            this.theStack.Children.Add(this.theImage);
                            break;
                        }
                }
            }
        }

        public bool ShowSeperator
        {
            get
            {
                // Only Visible counts as shown, so Hidden also reads as false; the setter uses
                // Collapsed so a hidden separator takes no space.
                return this.Seperator.Visibility == Visibility.Visible;
            }
            set
            {
                if (value)
                {
                    this.Seperator.Visibility = Visibility.Visible;

                }
                else
                {
                    this.Seperator.Visibility = Visibility.Collapsed;
                }

            }
        }

        public string Text
        {
            get { return this.theText.Text; }
            set { this.theText.Text = value; }
        }

        /// <summary>
        /// Hands out the inner TextBlock itself, so callers can style it beyond what Text offers.
        /// </summary>
        public TextBlock TheTextBlock
        {
            get { return this.theText; }
        }



        #endregion

        #region protect virtual methods

        /// <summary>
        /// Copying to a local first means a handler removed between the null check and the call
        /// cannot leave a null to invoke.
        /// </summary>
        protected virtual void OnClick(MouseEventArgs e)
        {
            ClickEventHandler handler = Click;
            if (handler != null)
            {
                handler(e);
            }
        }

        #endregion

        #region privte methods

        private void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            // Border plus padding adds up to one pixel in both hover states, so the content does
            // not shift when the border appears or disappears.
            this.theBorder.BorderThickness = new Thickness(1);
            this.theBorder.Padding = new Thickness(0);
        }

        private void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            this.theBorder.BorderThickness = new Thickness(0);
            this.theBorder.Padding = new Thickness(1);
        }

        /// <summary>
        /// Click fires on press rather than release, and marking the press handled stops it from
        /// bubbling to containing elements.
        /// </summary>
        private void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this._enabled)
            {
                this.OnClick(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The release is also marked handled while enabled, so parents do not see a lone mouse-up
        /// after a press they never received.
        /// </summary>
        private void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this._enabled)
            {
                e.Handled = true;
            }
        }
        #endregion


    }
}
