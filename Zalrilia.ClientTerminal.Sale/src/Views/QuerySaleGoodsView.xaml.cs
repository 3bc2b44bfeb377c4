using System;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Sale.ViewModels;
using Zalrilia.WPF.Controls.DataGrid;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 发售市场的商品列表，放在行情列表窗体里
    /// </summary>
    public partial class QuerySaleGoodsView : UserControl
    {
        public EventHandler ScrollButtonClicked;

        public QuerySaleGoodsView()
        {
            InitializeComponent();
            DataContext = new QuerySaleGoodsViewModel();
            CurrentDataGrid = SaleGoodsDataGrid;
            // The hosting quote list keeps its outer scroll bar in step after every layout pass.
            SaleGoodsDataGrid.LayoutUpdated += (s, e) =>
            {
                if (ScrollButtonClicked != null)
                {
                    ScrollButtonClicked(null, null);
                }
            };
        }

        /// <summary>
        /// 当前的交易DataGrid
        /// </summary>
        public ZalriliaDataGrid CurrentDataGrid { get; set; }
    }
}
