/*
 * Builds the purchase-application page and passes the selected goods, the full goods list and the
 * strategic investors straight to a new view model, which becomes the binding source.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.Sale.ViewModels;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 申购页面
    /// </summary>
    public partial class ApplyBuyView
    {
        public ApplyBuyView(SaleGoods purchaseGood, ObservableCollection<SaleGoods> saleGoods, List<StrategicInvestor> strategicInvestors)
        {
            InitializeComponent();
            DataContext = new ApplyBuyViewModel(purchaseGood, saleGoods, strategicInvestors);
        }
    }
}
