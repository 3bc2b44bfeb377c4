/*
 * Builds the tab contents of a quote price window from its QuotePriceViewModel data context. The
 * load handler runs at load and again on every later data-context change. It clears the tab
 * control, passes the view model the control's height, and creates two fresh sub view models. It
 * registers both with the view model's UpdateSubList and hosts them in two tabs: SubPen first and
 * selected, SubPrice second. When the data context is not a QuotePriceViewModel, the existing tabs
 * are left as they are.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// QuotePriceView.xaml 的交互逻辑
    /// </summary>
    public partial class QuotePriceView : UnloadCleanWindow
    {
        public QuotePriceView()
        {
            InitializeComponent();
            // A new card view model (the form chart's change goods) is set up as at load.
            DataContextChanged += (s, e) => { if (IsLoaded) QuotePriceView_OnLoaded(s, null); };
        }

        private void QuotePriceView_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is QuotePriceViewModel viewmodel)
            {
                tabControl.SetResourceReference(Control.StyleProperty, "QuoteTabControlStyle");
                // Clearing first keeps a rerun after a data-context change from adding a second
                // pair of tabs.
                tabControl.Items.Clear();

                viewmodel.UiInitQuotePriceView(tabControl.ActualHeight);

                var subPriceViewModel = new SubPriceViewModel();

                var subPenViewModel = new SubPenViewModel();
                // The same instances go into UpdateSubList and into the SubPen and SubPrice
                // controls below, so the parent view model holds the objects the tabs display.
                viewmodel.UpdateSubList.Add(subPenViewModel);
                viewmodel.UpdateSubList.Add(subPriceViewModel);

                TabItem tabQuoteListDetail = new TabItem()
                {
                    Header = Zalrilia_Resource.Models_DistributionShares,
                    Content = new SubPen(subPenViewModel, viewmodel.Goods),
                    IsSelected = true,
                };

                tabQuoteListDetail.SetResourceReference(Control.StyleProperty, "QuoteTabItemStyle");

                TabItem tabQuotePrice = new TabItem
                {
                    Header = Zalrilia_Resource.Model_SubPrice,
                    Content = new SubPrice(subPriceViewModel, viewmodel.Goods),
                };
                tabQuotePrice.SetResourceReference(Control.StyleProperty, "QuoteTabItemStyle");

                tabControl.Items.Add(tabQuoteListDetail);
                tabControl.Items.Add(tabQuotePrice);
            }
        }
    }
}
