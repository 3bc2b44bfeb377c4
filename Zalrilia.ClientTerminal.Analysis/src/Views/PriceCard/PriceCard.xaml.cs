/*
 * Hosts a price card with a disk element in DiskHost above a TabControl of named pages. On the
 * first Loaded event it starts the view model's history fetch in the background. After that fetch,
 * and on every tab switch, it hands a copy of the view model's AllSource, plus the page height, to
 * the selected page's SubViewModelBase. Dispose tears down the disk, each disposable page and the
 * view model, then drops the DataContext.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 价格牌：上方盘口，下方分笔/分价页（数据来自 PriceCardViewModel）
    /// </summary>
    public partial class PriceCard : UserControl, IDisposable
    {
        public PriceCard()
        {
            InitializeComponent();
            // The DataContext is read in the Loaded handler rather than here, because a
            // DataContext the host assigns after construction is not yet set in the constructor.
            Loaded += PriceCard_Loaded;
        }

        /// <summary>
        /// 设置盘口
        /// </summary>
        public void AddDisk(FrameworkElement disk)
        {
            DiskHost.Content = disk;
        }

        /// <summary>
        /// 添加一页，第一页默认选中
        /// </summary>
        public void AddItem(FrameworkElement item, string header)
        {
            tabControl.Items.Add(new TabItem { Header = header, Content = item });
            // SelectedIndex stays -1 until something is selected, so only the first page added is
            // selected here. Later pages leave the selection alone. Setting the index raises the
            // TabControl's SelectionChanged.
            if (tabControl.SelectedIndex < 0)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        private void PriceCard_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaching first makes the history fetch run once. WPF raises Loaded again every time
            // the card is put back into a visual tree.
            Loaded -= PriceCard_Loaded;
            var viewModel = DataContext as PriceCardViewModel;
            if (viewModel == null)
                return;
            // 历史明细在后台取，取完后装入当前页
            Task.Factory.TryStartNew(viewModel.GetHistoryTikWay, InitSelectedItem);
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 子页列表的选中变化也会冒泡到这里
            if (e.OriginalSource == tabControl)
            {
                // Without the source check, changing the selection in a page's own list would
                // reload the whole data set into that page.
                InitSelectedItem();
            }
        }

        /// <summary>
        /// 把已取到的明细装入当前页
        /// </summary>
        private void InitSelectedItem()
        {
            var viewModel = DataContext as PriceCardViewModel;
            var tabItem = tabControl.SelectedItem as TabItem;
            var content = tabItem == null ? null : tabItem.Content as FrameworkElement;
            var subViewModel = content == null ? null : content.DataContext as SubViewModelBase;
            // Any missing link makes this a no-op: no PriceCardViewModel, AllSource not yet set,
            // no selected tab, or tab content without a SubViewModelBase. So it can run after the
            // history fetch and on tab switches, in either order.
            if (viewModel == null || viewModel.AllSource == null || subViewModel == null)
                return;
            // ToList gives the page its own list rather than the view model's sequence.
            // ActualHeight is 0 while the page hasn't been laid out yet.
            subViewModel.InitDataDataSourse(viewModel.AllSource.ToList(), content.ActualHeight);
        }

        public void Dispose()
        {
            var disk = DiskHost.Content as IDisposable;
            if (disk != null)
            {
                disk.Dispose();
            }
            foreach (TabItem tabItem in tabControl.Items)
            {
                var item = tabItem.Content as IDisposable;
                if (item != null)
                {
                    item.Dispose();
                }
            }
            var viewModel = DataContext as PriceCardViewModel;
            if (viewModel != null)
            {
                // The pages and the disk are disposed before the view model is cleaned up. The
                // DataContext is cleared last so bindings let go of the cleaned-up view model.
                viewModel.Cleanup();
            }
            DataContext = null;
        }
    }
}
