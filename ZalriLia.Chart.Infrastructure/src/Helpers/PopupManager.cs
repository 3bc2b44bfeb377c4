using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;


namespace ZalriLia.Chart.Infrastructure.Helpers
{ 
    /// <summary>
    /// This class can be used to create a popup that takes advantage of the full application visible area
    /// to avoid those pesky off screen popups on your windows...
    /// </summary>
    public class PopupManager
    {
        #region Private Variables
        #endregion

        #region Constructor
        #endregion

        #region Private, internal and protected member functions

        /// <summary>
        /// Creates a transparent popup placed relative to its target.
        /// </summary>
        /// <returns></returns>
        private static Popup CreatePopup()
        {
            Popup _popup = new Popup();

            // Transparency lets the popup content draw with no opaque window backing.
            _popup.AllowsTransparency = true;
            // Relative placement makes HorizontalOffset and VerticalOffset measure from the
            // placement target's top-left corner.
            _popup.Placement = PlacementMode.Relative;

            return _popup;
        }

        /// <summary>
        /// Creates a popup with an overlay that uses the appropriate necessary input device events to ensure 
        /// proper processing of generic popups.
        /// </summary>
        public static Popup CreateAppOverlay(Panel popupRoot)
        {
            Popup popup = CreatePopup();
            AppOverlayPopup handler = new AppOverlayPopup();
            handler.BuildPopup(popup, popupRoot);

            return popup;
        }

        /// <summary>
        /// Creates a popup with an overlay that uses the appropriate necessary input device events to ensure 
        /// proper processing of generic popups.
        /// </summary>
        public static Popup CreateAppOverlay(MouseEventArgs position, Panel popupRoot)
        {
            Popup popup = CreatePopup();
            AppOverlayPopup handler = new AppOverlayPopup();
            handler.BuildPopup(popup, popupRoot);

            if (position != null)
            {
                // The mouse position is taken relative to popupRoot, the panel that the popup is
                // added to, so the offsets match that coordinate space.
                Point _xy = position.GetPosition(popupRoot);

                popup.HorizontalOffset = _xy.X;
                popup.VerticalOffset = _xy.Y;
            }

            return popup;
        }

        /// <summary>
        /// Creates a popup with an overlay that uses the appropriate necessary input device events to ensure 
        /// proper processing of generic popups.
        /// </summary>
        /// <returns></returns>
        public static Popup CreateOverlay(Panel popupRoot)
        {
            Popup _popup = CreatePopup();
            OverlayPopup _handler = new OverlayPopup();
            _handler.BuildPopup(_popup, popupRoot);

            return _popup;
        }

        /// <summary>
        /// Creates a popup with an overlay that uses the appropriate necessary input device events to ensure 
        /// proper processing of generic popups.
        /// </summary>
        /// <returns></returns>
        public static Popup CreateOverlay(MouseEventArgs position, Panel popupRoot)
        {
            Popup _popup = CreatePopup();
            OverlayPopup _handler = new OverlayPopup();
            _handler.BuildPopup(_popup, popupRoot);

            if (position != null)
            {
                Point _xy = position.GetPosition(popupRoot);

                _popup.HorizontalOffset = _xy.X;
                _popup.VerticalOffset = _xy.Y;
            }

            return _popup;
        }

        /// <summary>
		/// Controls how the popup will be aligned with respect to the control 
		/// that launches it
		/// </summary>
		public enum RelativePositionHoriz { Left, FlushRights, FlushLefts, Right }
        /// <summary>
        /// Controls how the popup will be aligned with respect to the control 
        /// that launches it
        /// </summary>
        public enum RelativePositionVert { Above, FlushBottoms, FlushTops, Below }

        /// <summary>
        /// Moves a popup to a position relative to a element.
        /// </summary>
        /// <param name="aPop"></param>
        /// <param name="relativeTo"></param>
        /// <param name="positionLeft"></param>
        /// <param name="positionTop"></param>
        public static void MovePopup(Popup aPop, FrameworkElement relativeTo, RelativePositionHoriz positionLeft,
                                                                              RelativePositionVert positionTop,
                                                                                    Panel popupRoot)
        {
            // ActualWidth and ActualHeight are stale until layout runs, and the alignment below
            // depends on them.
            aPop.UpdateLayout();

            if (aPop.Child != null)
            {
                aPop.Child.UpdateLayout();
            }

            Point aPnt = GeometryHelper.PositionOfControlRelative(relativeTo, popupRoot);

            switch (positionLeft)
            {
                case RelativePositionHoriz.Left:
                    aPnt.X = aPnt.X - aPop.ActualWidth;
                    break;
                case RelativePositionHoriz.FlushRights:
                    // Example: popup 200 wide, target 50 wide at x 100; the popup moves to x -50
                    // so both right edges sit at 150.
                    aPnt.X = aPnt.X - (aPop.ActualWidth - relativeTo.ActualWidth);
                    break;
                case RelativePositionHoriz.FlushLefts:
                    // No nothing is already flush left
                    break;
                case RelativePositionHoriz.Right:
                    aPnt.X = aPnt.X + relativeTo.ActualWidth;
                    break;
                default:
                    break;
            }

            switch (positionTop)
            {
                case RelativePositionVert.Above:
                    aPnt.Y = aPnt.Y - aPop.ActualHeight;
                    break;
                case RelativePositionVert.FlushBottoms:
                    // Moves up by the height difference so the popup's bottom edge lines up with
                    // the target's bottom edge.
                    aPnt.Y = aPnt.Y - (aPop.ActualHeight - relativeTo.ActualHeight);
                    break;
                case RelativePositionVert.FlushTops:
                    // Noting, since the y position of the window is correct.
                    break;
                case RelativePositionVert.Below:
                    aPnt.Y = aPnt.Y + relativeTo.ActualHeight;
                    break;
                default:
                    break;
            }

            aPop.HorizontalOffset = aPnt.X;
            aPop.VerticalOffset = aPnt.Y;
        }

        #endregion

        #region Public events, constructor, destructor, operators

        #endregion

        #region Private members

        #endregion

        #region AppOverlayPopup
        /// <summary>
        /// Closes its popup on any left click or focus change in the root panel, and re-clamps it
        /// into the root whenever its size changes.
        /// </summary>
        private sealed class AppOverlayPopup
        {
            private Popup _popup;
            private Panel _panel;

            private Popup Popup
            {
                get
                {
                    return _popup;
                }
                set
                {
                    // A new delegate to the same instance method compares equal, so -= detaches
                    // the handler attached earlier.
                    SizeChangedEventHandler _sizeHandler = new SizeChangedEventHandler(Popup_SizeChanged);
                    System.EventHandler _closeHandler = new System.EventHandler(Popup_Closed);

                    if (_popup != null)
                    {
                        _popup.SizeChanged -= _sizeHandler;
                        _popup.Closed -= _closeHandler;
                    }
                    _popup = value;

                    if (_popup != null)
                    {
                        _popup.SizeChanged += _sizeHandler;
                        _popup.Closed += _closeHandler;
                    }
                }
            }

            private Panel Root
            {
                get
                {
                    return _panel;
                }
                set
                {
                    MouseButtonEventHandler _mouseHandler = new MouseButtonEventHandler(Panel_MouseLeftButtonDown);
                    RoutedEventHandler _gotFocusHandler = new RoutedEventHandler(Panel_GotFocus);

                    if (_panel != null)
                    {
                        _panel.MouseLeftButtonDown -= _mouseHandler;
                        _panel.GotFocus -= _gotFocusHandler;
                    }

                    _panel = value;

                    if (_panel != null)
                    {
                        _panel.MouseLeftButtonDown += _mouseHandler;
                        _panel.GotFocus += _gotFocusHandler;
                    }

                }
            }

            internal void BuildPopup(Popup aPop, Panel root)
            {
                // Root is set before Popup so a size change raised by the popup finds Root to
                // clamp against.
                Root = root;
                Popup = aPop;

                // The popup is put into the root's children so it joins the visual tree and its
                // position can be measured against the root.
                root.Children.Add(Popup);
            }

            /// <summary>
            /// Cleans up the popup when it is closed
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Popup_Closed(object sender, System.EventArgs e)
            {
                // Order matters: the children and the handlers are detached while Root and Popup
                // still refer to them, then both are cleared.
                Root.Children.Remove(Popup);
                Popup.Child = null;
                Root = null;
                Popup = null;
            }

            void Panel_GotFocus(object sender, RoutedEventArgs e)
            {
                Popup.IsOpen = false;
            }

            void Panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                Popup.IsOpen = false;
            }

            /// <summary>
            /// Once the size of the control is known it will attempt to position the window.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Popup_SizeChanged(object sender, SizeChangedEventArgs e)
            {
                // A size change is the first time the content's real size is known, so this is
                // where it can be kept on screen.
                GeometryHelper.EnsureControlInApplication(Popup, Root);
            }
        }
        #endregion

        #region OverlayPopup 
        /// <summary>
        /// Closes its popup on either mouse button over the root; unlike AppOverlayPopup it does
        /// not react to focus or re-clamp on size change.
        /// </summary>
        private sealed class OverlayPopup
        {
            private Popup _popup;
            private Panel _panel;

            /// <summary>
            /// Gets and sets the popup that this overlay will work with
            /// </summary>
            private Popup Popup
            {
                get
                {
                    return _popup;
                }
                set
                {
                    System.EventHandler _closeHandler = new System.EventHandler(Popup_Closed);

                    if (_popup != null)
                    {
                        _popup.Closed -= _closeHandler;
                    }
                    _popup = value;

                    if (_popup != null)
                    {
                        _popup.Closed += _closeHandler;
                    }
                }
            }

            /// <summary>
            /// Gets and sets the root control for the popup.
            /// </summary>
            private Panel Root
            {
                get
                {
                    return _panel;
                }
                set
                {
                    _panel = value;
                }
            }

            internal void BuildPopup(Popup popup, Panel root)
            {
                Root = root;
                Popup = popup;

                root.Children.Add(Popup);

                // Removing first keeps a second BuildPopup with this handler from attaching twice.
                Root.MouseLeftButtonDown -= Root_MouseLeftButtonDown;
                Root.MouseLeftButtonDown += Root_MouseLeftButtonDown;

                // The right button is wired to the same close handler as the left.
                Root.MouseRightButtonDown -= Root_MouseLeftButtonDown;
                Root.MouseRightButtonDown += Root_MouseLeftButtonDown;
            }

            /// <summary>
            /// Closes the overlay popup when the users left or right mouse button is clicked.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            void Root_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                if (Popup != null)
                {
                    Popup.IsOpen = false;
                }
            }

            /// <summary>
            /// Cleans up the popup when it is closed so that the overlay process handles the leak
            /// of memory and visual tree.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Popup_Closed(object sender, System.EventArgs e)
            {
                Root.Children.Remove(Popup);
                // The handlers come off here, while Root is still set, so the panel stops holding
                // this object once the popup closes.
                Root.MouseLeftButtonDown -= Root_MouseLeftButtonDown;
                Root.MouseRightButtonDown -= Root_MouseLeftButtonDown;
                Popup.Child = null;

                Root = null;
                Popup = null;
            }
        }
        #endregion
    }
}
