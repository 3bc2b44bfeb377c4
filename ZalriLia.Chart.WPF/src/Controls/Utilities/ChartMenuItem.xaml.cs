/*
 * A clickable row for a PopupMenu. It shows a text label with an optional 16×16 icon and a hover
 * layer while the pointer is over it. A left press followed by a release on the row runs the
 * supplied handler and then closes the owning menu. The owner is set through SetPopupMenu, which
 * every PopupMenu.AddItem overload calls before adding the row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Utilities
{
    /// <summary>
    /// Interaction logic for ChartMenuItem.xaml
    /// </summary>
    public partial class ChartMenuItem : UserControl
    {
        public ChartMenuItem(string txt, EventHandler onClick):this(txt,null,onClick)
        {
            
        }

        public ChartMenuItem(string txt,ImageSource image, EventHandler onClick)
        {
            // On a newly built instance these removals find nothing, so each handler ends up
            // attached exactly once.
            MouseEnter -= ChartMenuItem_MouseEnter;
            MouseLeave -= ChartMenuItem_MouseLeave;
            MouseLeftButtonDown -= ChartMenuItem_MouseLeftButtonDown;
            MouseLeftButtonUp -= ChartMenuItem_MouseLeftButtonUp;

            MouseEnter += ChartMenuItem_MouseEnter;
            MouseLeave += ChartMenuItem_MouseLeave;
            MouseLeftButtonDown += ChartMenuItem_MouseLeftButtonDown;
            MouseLeftButtonUp += ChartMenuItem_MouseLeftButtonUp;

            _isMouseDown = false;
            // lblMenu, imgMenu and Hover are assigned inside InitializeComponent, so it must run
            // before they are used.
            this.InitializeComponent();
            lblMenu.Text = txt;
            _onClick = onClick;

            if (image != null)
            {
                imgMenu.Source = image;
                imgMenu.Width = 16;
                imgMenu.Height = 16;
            }
        }

        public object theItem;
        private bool _isMouseDown;
        private System.EventHandler _onClick;
        private PopupMenu _popupMenu;

        internal void HideHover()
        {
            Hover.Visibility = Visibility.Collapsed;
        }
        
        internal void SetPopupMenu(PopupMenu aPop)
        {
            _popupMenu = aPop;
        }


        private void ChartMenuItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // bActive is true while the row has zero width or height. Hover shows only for a
            // laid-out row with a click handler, so rows built with a null onClick never
            // highlight.
            bool bActive = (this.ActualHeight.Equals(0) || this.ActualWidth.Equals(0));
            if ((!bActive) && (_onClick != null))
            {
                Hover.Visibility = Visibility.Visible;
            }
        }

        private void ChartMenuItem_MouseLeave(object sender, MouseEventArgs e)
        {
            Hover.Visibility = Visibility.Collapsed;
        }

        private void ChartMenuItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isMouseDown = true;
        }

        private void ChartMenuItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown)
            {
                // This runs only after a press that began on this row. The menu closes even
                // without a handler, so _popupMenu must already be set.
                if (_onClick != null)
                    _onClick(this, e);

                _popupMenu.ClosePopup();
            }
            _isMouseDown = false;
        }
    }
}
