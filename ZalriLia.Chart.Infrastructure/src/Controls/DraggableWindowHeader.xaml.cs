/*
 * Acts as a title bar for content hosted inside a Popup: dragging the grab area moves that popup,
 * and an optional delete glyph raises DeleteClicked. A left press finds the nearest Popup ancestor
 * and records the mouse position in RootPanel along with the popup's offsets. Each move then
 * shifts the offsets by the mouse delta, and a release or lost capture ends the drag. A drag is
 * active while _popup is non-null, which the move and release handlers test. The host must set
 * RootPanel, since every position is measured against it.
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

    public partial class DraggableWindowHeader : UserControl
    {
        /// <summary>
        /// Mouse position relative to RootPanel when the drag began.
        /// </summary>
        private Point _currentPoint;
        /// <summary>
        /// The popup being dragged; null whenever no drag is in progress.
        /// </summary>
        private Popup _popup;
        /// <summary>
        /// The popup's horizontal and vertical offsets when the drag began.
        /// </summary>
        private Point _popupPoint;

        #region Public Events

        public event DeleteClickedEventHandler DeleteClicked;

        #endregion Public Events

        #region Public Members

        #region Constructors

        public DraggableWindowHeader()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public CornerRadius CornerRadius
        {
            get
            {
                CornerRadius lResult = this.borderMain.CornerRadius;

                return lResult;
            }
            set
            {
                this.borderMain.CornerRadius = value;
            }
        }

        public Brush DeleteButtonForeColor
        {
            get
            {
                Brush lResult = this.borderDelete.BorderBrush;

                return lResult;
            }

            // The border brush also serves as the resting text color, which
            // borderDelete_MouseLeave reads back, so both are set together.
            set
            {
                this.borderDelete.BorderBrush = value;
                this.txtDelete.Foreground = value;
            }
        }

        public System.Windows.Media.Brush HeaderBackGround
        {
            get
            {
                System.Windows.Media.Brush lResult = this.borderMain.Background;

                return lResult;
            }
            set
            {
                this.borderMain.Background = value;
            }
        }

        public System.Windows.Media.Brush HeaderBorderColor
        {
            get
            {
                System.Windows.Media.Brush lResult = this.borderMain.BorderBrush;

                return lResult;
            }
            set
            {
                this.borderMain.BorderBrush = value;
            }
        }

        public double HeaderBorderThickness
        {
            get
            {
                // Reads only the left side because the setter applies one value to the left, top
                // and right sides and sets the bottom to 0.
                double lResult = this.borderMain.BorderThickness.Left;

                return lResult;
            }
            set
            {
                this.borderMain.BorderThickness = new Thickness(value, value, value, 0);
            }
        }

        public System.Windows.Media.ImageSource HeaderImage
        {
            get
            {
                System.Windows.Media.ImageSource lResult = this.headerIcon.Source;

                return lResult;
            }
            set
            {
                // A null image collapses the icon so it takes no space instead of leaving an empty
                // gap.
                bool lDontShow = value == null;

                if (lDontShow)
                {
                    this.headerIcon.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.headerIcon.Visibility = System.Windows.Visibility.Visible;
                }

                headerIcon.Source = value;
            }
        }

        public Panel RootPanel { get; set; }

        public string HeaderText
        {
            get
            {
                string lResult = txtHeader.Text;

                return lResult;
            }
            set
            {
                txtHeader.Text = value;
            }
        }

        public bool ShowDeleteButton
        {
            get
            {
                bool lResult = borderDelete.Visibility == System.Windows.Visibility.Visible;

                return lResult;
            }
            set
            {
                borderDelete.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        #endregion Properties

        #endregion Public Members

        protected virtual void OnDeleteClicked()
        {
            if (DeleteClicked != null)
            {
                DeleteClicked();
            }
        }

        private void borderDelete_MouseEnter(object sender, MouseEventArgs e)
        {
            this.txtDelete.Foreground = new SolidColorBrush(ColorHelper.Firebrick);
        }

        private void borderDelete_MouseLeave(object sender, MouseEventArgs e)
        {
            // After the hover color, returns the text to the resting color kept in the border
            // brush.
            this.txtDelete.Foreground = this.borderDelete.BorderBrush;
        }

        private void borderDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnDeleteClicked();
        }

        private void borderGrab_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Ends the drag whenever capture is lost, including the release done in
            // MouseLeftButtonUp.
            _popup = null;
        }

        private void borderGrab_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _popup = GetPopup(this);

            if (_popup != null)
            {
                _currentPoint = e.GetPosition(RootPanel);
                _popupPoint = new Point(_popup.HorizontalOffset, _popup.VerticalOffset);
                // Capture keeps move events coming to the grab area even when the pointer leaves
                // it during a fast drag.
                borderGrab.CaptureMouse();
            }
        }

        private void borderGrab_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_popup != null)
            {
                // Applies the final position before the drag state is cleared.
                ShowPopup(e);
                _popup = null;
                borderGrab.ReleaseMouseCapture();
            }
        }

        private void borderGrab_MouseMove(object sender, MouseEventArgs e)
        {
            if (_popup != null)
            {
                ShowPopup(e);
            }
        }

        /// <summary>
        /// Walks up the Parent chain recursively and returns the first Popup found. It returns null
        /// once a parent is missing or is not a FrameworkElement, and with null the press starts no
        /// drag.
        /// </summary>
        private Popup GetPopup(FrameworkElement aControl)
        {
            Popup lResult;
            bool lIsPopup = aControl.Parent != null && aControl.Parent is Popup;

            if (lIsPopup)
            {
                Popup lPopup = (Popup)aControl.Parent;

                lResult = lPopup;
            }
            else
            {
                bool lIsELement = aControl.Parent != null && aControl.Parent is FrameworkElement;
                Popup lPopup = lIsELement ? GetPopup((FrameworkElement)aControl.Parent) : null;

                lResult = lPopup;
            }

            return lResult;
        }

        private void ShowPopup(MouseEventArgs e)
        {
            Point lCurrentPoint = e.GetPosition(this.RootPanel);
            // The new offset is the starting offset plus the mouse movement since the press:
            // pressed at (100, 50) with the popup at (20, 30), a move to (130, 45) gives (20+30,
            // 30-5) = (50, 25).
            Point lNewPoint = new Point((lCurrentPoint.X - _currentPoint.X + _popupPoint.X), (lCurrentPoint.Y - _currentPoint.Y + _popupPoint.Y));

            _popup.VerticalOffset = lNewPoint.Y;
            _popup.HorizontalOffset = lNewPoint.X;

            // After every move, the popup with its new offsets is passed with RootPanel to
            // GeometryHelper.EnsureControlInApplication.
            GeometryHelper.EnsureControlInApplication(_popup, this.RootPanel);
        }

        public delegate void DeleteClickedEventHandler();
    }
}
