/*
 * Builds a row of image buttons from the toolbar groups supplied by the ISystemService registered
 * in the SimpleIoc container, and dispatches their clicks to window commands. Groups are sorted by
 * Order, and only leaf items (those with no children) become buttons. Each button carries its
 * ToolbarItem in Tag, so the shared click handler can recover it. A click queues two dispatcher
 * actions: the first resets the buttons' checked state and the second runs the command mapped from
 * the item's CommandType.
 */
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Sale;
using Zalrilia.ClientTerminal.UI2014.Utilities;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Button;
using Zalrilia.WPF.Controls.DataGrid;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
    /// <summary>
    /// ToolbarList.xaml 的交互逻辑
    /// </summary>
    public partial class ToolbarList : UserControl
    {
        public ToolbarList()
        {
            InitializeComponent();
            // Buttons are built once, at construction; this class never rebuilds them if the
            // service's groups change later.
            BuildToolbars();
        }

        void BuildToolbars()
        {
            var systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            // When the service or its groups are missing, the panel keeps whatever the XAML
            // defined, because the Clear below is never reached.
            if (systemService == null)
                return;

            var groups = systemService.GetToolbarGroups();
            if (groups == null || !groups.Any())
                return;

            // An item with Order 1 appears before one with Order 5 regardless of the service's
            // sequence; OrderBy is stable, so equal orders keep the sequence the service returned.
            var tmp = groups.OrderBy(z => z.Order).ToList();
            var groupsCount = tmp.Count();
            RootStackPanel.Children.Clear();
            var style = ResourceHelper.GetFromeResource<Style>("ToolbarImageButtonStyle");
            for (int index = 0; index < groupsCount; index++)
            {
                var group = tmp[index];
                if (group.Items == null || !group.Items.Any())
                    continue;

                foreach (var item in group.Items)
                {
                    // Items that have children are skipped, and so are their children; only leaves
                    // become buttons.
                    if (item.Children == null || !item.Children.Any())
                    {
                        var button = CreateToolbarButton(item, style);
                        if (button == null)
                            continue;

                        RootStackPanel.Children.Add(button);
                    }
                }
            }
        }

        ImageButton CreateToolbarButton(ToolbarItem item, Style style)
        {
            // An item with no icon name, or whose icon is not found in resources, yields null, and
            // the caller then adds no button for it.
            if (item == null || string.IsNullOrWhiteSpace(item.IconName))
                return null;

            var source = ResourceHelper.GetFromeResource<ImageSource>(item.IconName);
            if (source == null)
                return null;

            // One image serves every state, so the button looks the same when hovered, pressed or
            // disabled. IsEnabled is true only when Type shares a set bit with
            // ToolbarButtonType.Default.
            var button = new ImageButton
            {
                NormalImageSource = source,
                HoverImageSource = source,
                PressedImageSource = source,
                DisabledImageSource = source,
                ToolTip = item.ToolTip,
                Visibility = item.Visible? Visibility.Visible:Visibility.Collapsed,
                Tag = item,
                IsEnabled = (item.Type & ToolbarButtonType.Default) != 0
            };

            if (style != null)
                button.Style = style;

            button.Click += Button_Click;
            return button;
        }
    

    
        void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as ImageButton;
            if (button == null)
                return;

            var toolbarItem = button.Tag as ToolbarItem;
            if (toolbarItem == null)
                return;

            // Only items without children act on a click.
            if (toolbarItem.Children == null || !toolbarItem.Children.Any())
            {
                // Both actions are queued at the same dispatcher priority, so the checked-state
                // reset runs before the command, and both run after this click handler returns.
                this.Dispatcher.BeginInvoke(new Action(() => UpdateToolbars(toolbarItem)));
                this.Dispatcher.BeginInvoke(new Action(() => ExecuteToolbarCommand(toolbarItem.CommandType, button)));
            }
        }

        private void ExecuteToolbarCommand(MenuCommandType commandType, ImageButton sender)
        {
            var obj1 = WindowHelper.GetFocusGoods();

            // Command types not listed here do nothing.
            switch (commandType)
            {
                case MenuCommandType.CloseWindow:
                    BackManager.BackOff();
                    break;

                case MenuCommandType.QuotationView:
                    WindowHelper.OpenDefaultQuoteListView(false);
                    break;

                case MenuCommandType.OrderCloseView:
                    WindowHelper.OpenPlaceOrderDialog();
                    break;

                case MenuCommandType.Close:
                    WindowHelper.OpenWarningDialog();
                    break;

                case MenuCommandType.Refresh:
                    Refresh();
                    break;

                case MenuCommandType.ZoomIn:
                    ChartViewZoom(true);
                    break;

                case MenuCommandType.ZoomOut:
                    ChartViewZoom(false);
                    break;
            }
        }

        void UpdateToolbars(ToolbarItem toolbarItem)
        {
            if (toolbarItem == null)
                return;

            var children = RootStackPanel.Children;
            // Every ImageButton in the panel ends up unchecked, the clicked one included.
            foreach (var obj in children)
            {
                var button = obj as ImageButton;
                if (button != null)
                {
                    if (button.Tag == toolbarItem)
                        button.IsChecked = false;
                    else
                        button.IsChecked =false;
                }
            }
        }

        void ChartViewZoom(bool isIn)
        {
        }

        void Refresh()
        {
            // Refresh is reached from an action that is already queued, so this adds one more
            // queued step before the home page is looked up.
            this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var homePage = SimpleIoc.Default.GetInstance<Home>();
            if (homePage == null)
                return;

            // Only the first child of the home page's main panel is refreshed, and only when it is
            // a ContentWindow; an empty panel or any other control type does nothing.
            if (homePage.MainPanel.Children.Count == 0)
                return;

            var contentContainer = homePage.MainPanel.Children[0] as Infrastructure.Windows.ContentWindow;

            if (contentContainer == null)
                return;
            contentContainer.Refresh();
                }));
        }
    }

}
