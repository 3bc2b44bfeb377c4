/*
 * Implements a draggable handle for a channel drawing. Setup binds it to an IChannelDrawing and
 * the chart and sets its resting look, ShowChannelGrab places it at the channel's top or bottom
 * edge, and the mouse handlers turn a left-button drag into ChangeWidth calls. During a drag the
 * chart's LockPainting is held true and the mouse is captured. Button up, or loss of capture,
 * clears the drag flag, unlocks painting and refreshes the chart. Setup must run before any mouse
 * event, because the handlers use _channelDrawing without a null check.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Drawing
{
public partial class DrawingChannelGrab : UserControl
    {
        /// <summary>
        /// The channel being edited and the chart hosting it; both stay null until Setup runs.
        /// </summary>
        ZalriLia.Chart.WPF.Primitives.Interfaces.IChannelDrawing _channelDrawing;
        Chart _chart;
        /// <summary>
        /// _isMouseEnter tracks hover and _isMouseDown tracks an active drag; UpdateStroke shows
        /// the highlighted arrow while either is true.
        /// </summary>
        bool _isMouseEnter;
        bool _isMouseDown;

        public DrawingChannelGrab()
        {
            // Each handler is removed before it is added, so it ends up attached only once.
            MouseMove -= theBorder_MouseMove; 
            MouseMove += theBorder_MouseMove;
            MouseEnter -= theBorder_MouseEnter;
            MouseEnter += theBorder_MouseEnter;
            MouseLeave -= theBorder_MouseLeave;
            MouseLeave += theBorder_MouseLeave;

            LostMouseCapture -= DrawingPointGrab_LostMouseCapture;
            LostMouseCapture += DrawingPointGrab_LostMouseCapture;

            MouseLeftButtonDown -= theBorder_MouseLeftButtonDown; 
            MouseLeftButtonDown += theBorder_MouseLeftButtonDown;
            MouseLeftButtonUp -= theBorder_MouseLeftButtonUp; 
            MouseLeftButtonUp += theBorder_MouseLeftButtonUp;

            _isMouseEnter = false;
            _isMouseDown = false;

            InitializeComponent();
        }

        /// <summary>
        /// Sets the resting look: dot shown, arrow hidden, a translucent grey background, and a dot
        /// stroke at alpha 150 that is white on a dark chart and black on a light one.
        /// </summary>
        public void Setup(ZalriLia.Chart.WPF.Primitives.Interfaces.IChannelDrawing channelDrawing, Chart chart)
        {
            InitializeComponent();
            Cursor = Cursors.Hand;
            _channelDrawing = channelDrawing;
            _chart = chart;

            arrowPath.Visibility = Visibility.Hidden;
            dot.Visibility = Visibility.Visible;

            LayoutRoot.BorderBrush = new SolidColorBrush(Colors.Transparent);
            LayoutRoot.Background =  new SolidColorBrush(Color.FromArgb(50, 120, 120, 120));
            dot.Stroke = _chart.IsDarkBackground ? 
                new SolidColorBrush(Color.FromArgb(150, 255, 255, 255)) : 
                new SolidColorBrush(Color.FromArgb(150, 0, 0, 0));
        }

        #region Grab
        /// <summary>
        /// Places the grab at the x from ChanX, and at TopY for the top edge or BotY for the bottom
        /// one.
        /// </summary>
        internal void ShowChannelGrab(bool isTop)
        {
            if (isTop)
                ShowChannelGrab(_channelDrawing.ChanX(), _channelDrawing.TopY());
            else
                ShowChannelGrab(_channelDrawing.ChanX(), _channelDrawing.BotY());
        }

        /// <summary>
        /// Walks three Parent links up the tree and returns null as soon as the first or second
        /// link is missing or is not a FrameworkElement; the third link is returned as whatever
        /// DependencyObject it is.
        /// </summary>
        private DependencyObject GetGreatGrandparent()
        {
            var localParent = Parent as FrameworkElement;

            if (localParent == null)
                return null;

            var parent = localParent.Parent as FrameworkElement;

            return parent != null ? parent.Parent : null;
        }

        /// <summary>
        /// The -7 offsets put the given point 7 px in from the grab's top-left corner, so aX 100
        /// gives Canvas.Left 93. The position is set even when no ancestor is found, but then the
        /// visibility is left unchanged.
        /// </summary>
        void ShowChannelGrab(double aX, double aY)
        {
            SetValue(Canvas.LeftProperty, aX - 7);
            SetValue(Canvas.TopProperty, aY - 7);
            if (GetGreatGrandparent() == null || !(GetGreatGrandparent() is FrameworkElement))
                return;

            var thegreatgrandparent = (FrameworkElement)GetGreatGrandparent();

            // The grab is collapsed once the point is more than 10 px outside the ancestor's
            // bounds. With ActualHeight 400, aY 411 gives 401 > 400 and collapses, while aY 410
            // gives 400 and stays visible.
            bool flag = true;
            if (aY - 10 > thegreatgrandparent.ActualHeight)
                flag = false;
            else if (aY + 10 < 0)
                flag = false;
            else if (aX - 10 > thegreatgrandparent.ActualWidth)
                flag = false;
            else if (aX + 10 < 0)
                flag = false;

            Visibility = flag == false ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs whenever capture goes away. A drag that is still flagged is ended the same way as
        /// on button up, but without a final position update or a ToolChanged call.
        /// </summary>
        void DrawingPointGrab_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                _isMouseDown = false;
                _chart.LockPainting = false;
                _chart.Refresh(false);
                UpdateStroke();
            }
        }

        void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _isMouseEnter = true;
            UpdateStroke();
        }

        void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            _isMouseEnter = false;
            UpdateStroke();
        }

        /// <summary>
        /// Hover or drag hides the dot and shows the arrow, yellow on a dark chart and blue on a
        /// light one; otherwise the dot returns with its alpha-150 stroke.
        /// </summary>
        void UpdateStroke()
        {
            if (_isMouseEnter == true || _isMouseDown == true)
            {
                arrowPath.Visibility = Visibility.Visible;
                dot.Visibility = Visibility.Hidden;

                arrowPath.Stroke = _chart.IsDarkBackground ? 
                    new SolidColorBrush(Colors.Yellow) : 
                    new SolidColorBrush(Colors.Blue);
            }
            else
            {
                arrowPath.Visibility = Visibility.Hidden;
                dot.Stroke = _chart.IsDarkBackground ? 
                    new SolidColorBrush(Color.FromArgb((byte)150, 255, 255, 255)) : 
                    new SolidColorBrush(Color.FromArgb((byte)150, 0, 0, 0));
                dot.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// In erase mode a click deletes the channel and starts no drag. Otherwise painting is
        /// locked and the mouse captured, so moves off the grab keep reaching it. The first
        /// position is applied before the drag flag is set.
        /// </summary>
        void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_chart != null &&
                _chart.PointerType == ZalriLia.Chart.Data.EnumTypes.PointerType.Erase)
            {
                _channelDrawing.Delete();
                return;
            }
            
            _chart.LockPainting = true;
            CaptureMouse();
            BuildChannelGrab(e);
            _isMouseDown = true;
            UpdateStroke();
        }

        /// <summary>
        /// Acts only when a drag started here: it releases capture, applies the final position,
        /// notifies OwnerSpec if there is one, then clears the flag, unlocks painting and
        /// refreshes.
        /// </summary>
        void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown == true)
            {
                ReleaseMouseCapture();
                BuildChannelGrab(e);
                if (_channelDrawing.OwnerSpec != null)
                    _channelDrawing.OwnerSpec.ToolChanged(this._channelDrawing);
                _isMouseDown = false;
                _chart.LockPainting = false;
                _chart.Refresh(false);
                UpdateStroke();
            }
        }

        /// <summary>
        /// In erase mode the chart's cursor image follows the pointer; while dragging, every move
        /// updates the channel.
        /// </summary>
        void theBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (_chart != null &&
                _chart.PointerType == ZalriLia.Chart.Data.EnumTypes.PointerType.Erase)
                _chart.SetCursorImagePos(true, e);

            if (_isMouseDown == true)
                BuildChannelGrab(e);
        }
        #endregion      

        #region Methods 
        /// <summary>
        /// Clamps the pointer, measured relative to the ancestor from GetGreatGrandparent, into
        /// that ancestor's area, moves the grab there and passes the clamped Y to ChangeWidth. X is
        /// used only to position the grab.
        /// </summary>
        void BuildChannelGrab(MouseEventArgs e)
        {
            if (GetGreatGrandparent() != null && 
                GetGreatGrandparent() is FrameworkElement)
            {
                var pointInControl = e.GetPosition((UIElement)GetGreatGrandparent());
                var theCanvas = (FrameworkElement)GetGreatGrandparent();
                // The usable height is 6 px less than ActualHeight, floored at 0. For ActualHeight
                // 300, a pointer at Y 320 clamps to 294 and one at Y -5 clamps to 0.
                var height = (float)(theCanvas.ActualHeight - 6);
                if (height < 0)
                    height = 0;

                var width = (float)theCanvas.ActualWidth;
                if (width < 0)
                    width = 0;
                            
                if (pointInControl.X < 0.0)
                    pointInControl.X = 0.0;

                if (pointInControl.Y < 0.0)
                    pointInControl.Y = 0.0;

                if (pointInControl.X > width)
                    pointInControl.X = width;

                if (pointInControl.Y > height)
                    pointInControl.Y = height;

                ShowChannelGrab(pointInControl.X, pointInControl.Y);

                _channelDrawing.ChangeWidth((float)pointInControl.Y);
            }
        }
        #endregion 
    }
}
