using System.Windows;
using GalaSoft.MvvmLight.Messaging;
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
            Messenger.Default.Register<int>(this, MessengerTokens.ResetPriceCardPosition, position => ResetPriceCard());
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

        /// <summary>
        /// 切换商品: the price card and the chart follow the new goods (the message reaches every form
        /// chart; only the one whose card shows other goods than its chart is changed)
        /// </summary>
        private void ResetPriceCard()
        {
            var viewModel = DataContext as FormChartViewModel;
            if (viewModel != null && viewModel.PriceViewModel.Goods != viewModel.CurrentQuoteGoods)
            {
                viewModel.ResetPriceCard();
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
