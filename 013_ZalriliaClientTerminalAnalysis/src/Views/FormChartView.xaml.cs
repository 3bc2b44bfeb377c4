using System.Windows;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Analysis.Views
{
    /// <summary>
    /// 实时行情（QuotationProxy 为 1）下的K线图：公式引擎图形控件 + 报价卡
    /// </summary>
    public partial class FormChartView : ContentWindow
    {
        public FormChartView(ChartWindowItem item)
            : base(item)
        {
            InitializeComponent();
            if (item == null || item.Goods == null)
                return;
            DataContext = new FormChartViewModel(ChartWin, item.Goods);
            Unloaded += FormChartView_Unloaded;
        }

        public override ToolbarButtonType ToolbarType
        {
            get { return ToolbarButtonType.AnalysisChart; }
        }

        /// <summary>
        /// 重新加载当前商品
        /// </summary>
        public override void Refresh()
        {
            var viewModel = DataContext as FormChartViewModel;
            if (viewModel != null)
            {
                viewModel.SetCurrentGoods(viewModel.CurrentQuoteGoods);
            }
        }

        private void FormChartView_Unloaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as FormChartViewModel;
            if (viewModel != null)
            {
                viewModel.Dispose();
            }
        }
    }
}
