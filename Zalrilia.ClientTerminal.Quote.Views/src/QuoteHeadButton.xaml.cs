/*
 * Shows a title on a drop-down button and, on click, opens the context menu given at construction
 * directly beneath that button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Zalrilia.ClientTerminal.Quote.Views
{
    /// <summary>
    /// 带下拉列表按钮的标题行
    /// </summary>
    public partial class QuoteHeadButton
    {
        /// <summary>
        /// 按钮上下文菜单
        /// </summary>
        public ContextMenu ButtonContextMenu { get; private set; }

        /// <summary>
        /// 带下拉列表按钮的标题行
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="contextMenu">菜单</param>
        public QuoteHeadButton(string title, ContextMenu contextMenu)
        {
            // Must run first, because it creates DropDownButton from the XAML.
            InitializeComponent();
            DropDownButton.Content = title;

            ButtonContextMenu = contextMenu;
        }

        private void DropDownButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The constructor accepts a null menu, and clicking then does nothing.
            if (ButtonContextMenu == null)
                return;
            // Set the anchor before opening so the menu appears under the button, not at the
            // pointer.
            ButtonContextMenu.PlacementTarget = DropDownButton;
            ButtonContextMenu.Placement = PlacementMode.Bottom;
            ButtonContextMenu.IsOpen = true;
        }
    }
}
