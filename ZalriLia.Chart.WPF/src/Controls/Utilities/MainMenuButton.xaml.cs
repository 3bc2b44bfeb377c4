/*
 * A menu-bar style button: a text label over a border painted with a blue gradient while the
 * pointer is over it or its popup is flagged open, and transparent otherwise. The PopupMenu
 * property holds the attached menu and subscribes to its PopupClosed event. When that event fires,
 * the button drops the menu reference, clears its open flag and repaints. FillTheMenu lets
 * subscribers add items to a PopupMenu passed to OnFillTheMenu.
 */
using System.Windows.Controls;
using System.Windows.Input;
using ZalriLia.Chart.Infrastructure.Helpers;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Utilities
{
    public partial class MainMenuButton : UserControl
    {
        public delegate void FillTheMenuEventHandler(PopupMenu aMenu);

        public event FillTheMenuEventHandler FillTheMenu;

        private bool _isMouseEnter;
        private bool _isPopuOpen;

        private PopupMenu _popupMenu;
        
        public MainMenuButton()
        {
            _isMouseEnter = false;
            _isPopuOpen = false;
            this.InitializeComponent();
        }

        public virtual PopupMenu PopupMenu
        {
            get
            {
                return _popupMenu;
            }
            set
            {
                // Delegates built from the same target and method compare equal, so removing a
                // freshly created one detaches the delegate added earlier. Swapping menus
                // therefore moves the single subscription from the old menu to the new one.
                PopupMenu.PopupClosedEventHandler onClSed = new PopupMenu.PopupClosedEventHandler(OnPopup_Closed);
                if (_popupMenu != null)
                {
                    _popupMenu.PopupClosed -= onClSed;
                }
                _popupMenu = value;
                if (_popupMenu != null)
                {
                    _popupMenu.PopupClosed += onClSed;
                }
            }
        }

        public string Text
        {
            get
            {
                return lblMain.Text;
            }
            set
            {
                lblMain.Text = value;
            }
        }

        protected virtual void OnFillTheMenu(PopupMenu amenu)
        {
            // The event is copied to a local before the null check, so a handler removed between
            // the check and the call cannot cause a null invocation.
            FillTheMenuEventHandler aHandler = FillTheMenu;
            if (aHandler != null)
            {
                aHandler(amenu);
            }            
        }
        

        private void LayoutRoot_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _isMouseEnter = true;
            this.SetBorderHover();
            // PopupMenu here resolves to the static PopupMenu.MenuIsUp. It reports whether any
            // popup menu is cached as shown, not only this button's menu.
            if (PopupMenu.MenuIsUp())
            {
                this.ShowMenu();
            }
        }

        private void LayoutRoot_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _isMouseEnter = false;
            this.SetBorderHover();
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ShowMenu();
        }

        private void OnPopup_Closed()
        {
            // Assigning null goes through the setter, which unsubscribes from the menu that just
            // closed.
            this.PopupMenu = null;
            _isPopuOpen = false;
            this.SetBorderHover();
        }


        private void SetBorderHover()
        {
            if (_isMouseEnter || _isPopuOpen)
            {
                // The hover look is a gradient from LightBlue at offset 0 to SteelBlue at offset
                // 1, plus an opaque dark gray (34,34,34) border on the control itself.
                borderHover.Background = new LinearGradientBrush
                                         {
                                             GradientStops = new GradientStopCollection
                                                             {
                                                                 new GradientStop
                                                                 {
                                                                     Color = ColorHelper.LightBlue,
                                                                     Offset = 0
                                                                 },
                                                                 new GradientStop
                                                                 {
                                                                     Color = ColorHelper.SteelBlue,
                                                                     Offset = 1
                                                                 },
                                                             }
                                         };

                this.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 34, 34, 34));
            }
            else
            {
                borderHover.Background = new SolidColorBrush(Colors.Transparent);
                borderHover.BorderBrush = null;
            }
        }

        private void ShowMenu()
        {

        }
    }
}
