/*
 * A popup menu built from a vertical stack of ChartMenuItem rows and separators. It is shown in a
 * Popup that PopupManager creates over the root panel given to the constructor. A static field
 * remembers the most recently shown Popup across all instances, so each Show closes that one
 * before opening its own. When a Popup closes, Popup_Closed raises PopupClosed for listeners such
 * as MainMenuButton, clears the static cache if it still points at that Popup, and detaches from
 * it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using ZalriLia.Chart.Infrastructure.Helpers;

namespace ZalriLia.Chart.WPF.Controls.Utilities
{
    public partial class PopupMenu : UserControl
    {
        
        public PopupMenu(Panel popupRoot)
        {
            _popupRoot = popupRoot;
            this.InitializeComponent();
            this.Padding = new Thickness(5);
            this.MouseLeftButtonDown -= PopupMenu_MouseLeftButtonDown;
            this.MouseLeftButtonDown += new MouseButtonEventHandler(PopupMenu_MouseLeftButtonDown);
        }

        public delegate void PopupClosedEventHandler();
        
        public event PopupClosedEventHandler PopupClosed;

        /// <summary>
        /// Shared by every instance. It is non-null from a Show until that Popup's Closed handler
        /// runs, which is what MenuIsUp reports.
        /// </summary>
        private static System.Windows.Controls.Primitives.Popup _cachPopup;
        private System.Windows.Controls.Primitives.Popup _Popup;

        private System.Windows.Controls.Panel _popupRoot;

        public virtual System.Windows.Controls.Primitives.Popup Popup
        {
            get
            {
                return _Popup;
            }
            set
            {
                // A new delegate for the same method equals the one added earlier, so replacing or
                // clearing the Popup detaches its Closed handler.
                System.EventHandler cClosed = new System.EventHandler(Popup_Closed);
                if (_Popup != null)
                {
                    _Popup.Closed -= cClosed;
                }
                _Popup = value;
                if (_Popup != null)
                {
                    _Popup.Closed += cClosed;
                }
            }
        }

        public static bool MenuIsUp()
        {
            return (_cachPopup != null);
        }

        public void AddItem(string txt, ImageSource image, EventHandler onClick)
        {
            ChartMenuItem anItem = new ChartMenuItem(txt, image, onClick);
            anItem.SetPopupMenu(this);
            MainStack.Children.Add(anItem);
        }

        public void AddItem(string txt, EventHandler onClick)
        {
            ChartMenuItem anItem = new ChartMenuItem(txt, onClick);
            anItem.SetPopupMenu(this);
            MainStack.Children.Add(anItem);
        }

        public void AddItem(ChartMenuItem item)
        {
            item.SetPopupMenu(this);
            MainStack.Children.Add(item);
        }

        public void AddSeperator()
        {
            ChartMenuSeperator anItem = new ChartMenuSeperator();
            MainStack.Children.Add(anItem);
        }

        public void Show(MouseEventArgs aPos)
        {
            Point theOffset = new Point(0, 0);
            this.Show(aPos, theOffset);
        }

        public void Show(Point aPos)
        {
            if (_cachPopup != null)
            {
                _cachPopup.IsOpen = false;
            }
            this.Popup = PopupManager.CreateOverlay(_popupRoot);
            this.Popup.Child = this;
            this.Popup.HorizontalOffset = aPos.X;
            this.Popup.VerticalOffset = aPos.Y;
            this.Popup.IsOpen = true;
            // Forcing arrange and a layout pass gives the menu its measured size before
            // GeometryHelper.EnsureControlInApplication adjusts the Popup against the root panel.
            this.InvalidateArrange();
            this.UpdateLayout();
            GeometryHelper.EnsureControlInApplication(this.Popup, _popupRoot);
            // The Popup is cached only after it opens, so the next Show of any menu closes this
            // one.
            _cachPopup = this.Popup;
            MoveLeaveMenuItem();
        }

        public void Show(System.Windows.FrameworkElement relativeTo)
        {
            if (_cachPopup != null)
            {
                _cachPopup.IsOpen = false;
            }
            this.Popup = PopupManager.CreateOverlay(_popupRoot);
            // The Popup is placed relative to relativeTo using the Left and Below positions before
            // the menu is attached as its child.
            PopupManager.MovePopup(this.Popup, relativeTo,
                PopupManager.RelativePositionHoriz.Left, PopupManager.RelativePositionVert.Below, _popupRoot);
            this.Popup.Child = this;
            this.Popup.IsOpen = true;
            this.InvalidateArrange();
            this.UpdateLayout();
            GeometryHelper.EnsureControlInApplication(this.Popup, _popupRoot);
            _cachPopup = this.Popup;
            MoveLeaveMenuItem();
        }

        public void Show(MouseEventArgs aPos, Point offset)
        {
            if (_cachPopup != null)
            {
                _cachPopup.IsOpen = false;
            }
            // Here the position comes from the mouse event through CreateOverlay rather than from
            // explicit offsets.
            this.Popup = PopupManager.CreateOverlay(aPos, _popupRoot);
            this.Popup.Child = this;
            this.Popup.IsOpen = true;
            this.InvalidateArrange();
            this.UpdateLayout();
            GeometryHelper.EnsureControlInApplication(this.Popup, _popupRoot);
            _cachPopup = this.Popup;
            MoveLeaveMenuItem();
        }

        internal void ClosePopup()
        {
            // This does nothing when the menu is not shown. Otherwise, closing raises the Popup's
            // Closed event, which runs Popup_Closed.
            if (this.Popup != null)
            {
                Popup.IsOpen = false;
            }
        }

        protected virtual void OnPopupClosed()
        {
            PopupClosedEventHandler aClose = PopupClosed;
            if (aClose != null)
            {
                aClose();
            }
        }

        //
        // 消除 UI 的悬浮
        //
        private void MoveLeaveMenuItem() 
        {
            UIElementCollection theItems = this.MainStack.Children;
            if ((theItems == null) || (theItems.Count == 0))
                return;
            foreach (object item in theItems)
            {
                // Separators fail this type check, and only ChartMenuItem rows have a hover layer
                // to hide.
                ChartMenuItem aChart = item as ChartMenuItem;
                if (aChart != null)
                {
                    aChart.HideHover();
                }
            }
        }

        private void PopupMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it bubbling past the menu. A ChartMenuItem still
            // receives it first because it is a child of the menu.
            e.Handled = true;
        }

        private void Popup_Closed(object sender, System.EventArgs e)
        {
            this.OnPopupClosed();
            // Checked before clearing, so a Popup that closes after a newer menu was shown does
            // not wipe the newer cache entry.
            if (_cachPopup == this.Popup)
            {
                _cachPopup = null;
            }
            this.Popup = null;
        }
    }
}
