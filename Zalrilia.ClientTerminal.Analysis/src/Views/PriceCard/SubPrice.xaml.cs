/*
 * A window that shows one QuoteGoods, with a SubPriceViewModel as its DataContext. Any
 * double-click on its list other than a right-button one is passed to the handler assigned to
 * MouseDoubleClick, along with the stored goods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class SubPrice : UnloadCleanWindow
    {
        public SubPrice(SubPriceViewModel subPriceViewModel, QuoteGoods goods)
        {
            InitializeComponent();
            this.DataContext = subPriceViewModel;
            this.Goods = goods;
        }

        /// <summary>
        /// 为了索引方便
        /// </summary>
        public QuoteGoods Goods { get; set; }
        /// <summary>
        /// This hides the inherited MouseDoubleClick event with a plain delegate field, so callers
        /// attach a handler that takes the goods instead of mouse arguments.
        /// </summary>
        public new MouseDoubleClickDelegate MouseDoubleClick;

        public delegate void MouseDoubleClickDelegate(QuoteGoods goods);

        private void lbx_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Right-button double-clicks are ignored; left, middle and extra buttons all reach the
            // handler.
            if (e.ChangedButton == MouseButton.Right) return;
            if (MouseDoubleClick != null) MouseDoubleClick(Goods);
        }

        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is a boxed bool, and Equals compares its value, so this branch runs only
            // when the window becomes visible.
            if (Equals(e.NewValue, true))
            {
                var viewModel = DataContext as SubPriceViewModel;
            }
        }
    }
}
