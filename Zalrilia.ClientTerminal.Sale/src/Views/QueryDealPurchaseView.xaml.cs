using System.Windows.Controls;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Sale.ViewModels;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 申购单查询页面
    /// </summary>
    public partial class QueryDealPurchaseView : UserControl
    {
        public QueryDealPurchaseView()
        {
            InitializeComponent();
            // The view model is the locator's shared instance; it queries once the view is shown.
            var viewModel = ServiceLocator.Current.GetInstance<QueryDealPurchaseViewModel>();
            DataContext = viewModel;
            Loaded += (s, e) => viewModel.RegisterMessage();
        }
    }
}
