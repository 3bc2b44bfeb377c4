/*
 * Code-behind for the account panel. It is built on ContentWindow with an AccountWindowItem, and
 * takes AccountManagerViewModel from SimpleIoc as its DataContext. The header and tree menu can be
 * detached with RemoveTreeMenuHead and put back with AddTreeMenuHead, so they can be hosted
 * elsewhere. Refresh and CurrentGoods forward to the view model.
 */
using System.Collections.Generic;
using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// 账户面板：交易头、功能菜单与各列表页；ShowWindow 把它放进 Home 的账户区（AccountWindowItem）
    /// </summary>
    public partial class AccountManagerView : ContentWindow
    {
        private readonly AccountManagerViewModel _viewModel;

        public AccountManagerView()
            : base(new AccountWindowItem("账户"))
        {
            InitializeComponent();
            // The same container instance supplies the page objects that CurrentContent is
            // compared against.
            _viewModel = SimpleIoc.Default.GetInstance<AccountManagerViewModel>();
            DataContext = _viewModel;
            // Set locally, so the header and menu keep their data when Home moves them out of this view.
            HeadPanel.DataContext = _viewModel.TradeHeader;
            TreeMenuPanel.DataContext = _viewModel;
        }

        public override void Refresh()
        {
            // Only the current page is reloaded, not every page.
            _viewModel.RefrashCurrentContent();
        }

        /// <summary>
        /// 取出功能菜单和交易头（放到 Home 的经典布局里）
        /// </summary>
        public FrameworkElement RemoveTreeMenuHead(out FrameworkElement headContainer)
        {
            // If the child is not a FrameworkElement, the as-cast gives null. The child is cleared
            // from its border so it has no parent and can be placed into another container.
            headContainer = HeadBorder.Child as FrameworkElement;
            HeadBorder.Child = null;
            FrameworkElement treeContent = TreeMenuBorder.Child as FrameworkElement;
            TreeMenuBorder.Child = null;
            return treeContent;
        }

        /// <summary>
        /// 放回功能菜单和交易头
        /// </summary>
        public void AddTreeMenuHead(FrameworkElement menuContainer, FrameworkElement headContent)
        {
            // The menu comes first and the header second, the reverse of how RemoveTreeMenuHead
            // hands them out. A null argument leaves that border's current child in place.
            if (menuContainer != null)
                TreeMenuBorder.Child = menuContainer;
            if (headContent != null)
                HeadBorder.Child = headContent;
        }

        /// <summary>
        /// 持仓商品（行情订阅用）
        /// </summary>
        public IEnumerable<QuoteGoods> CurrentGoods()
        {
            return _viewModel.CurrentGoods();
        }
    }
}
