using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// 提货预约
    /// </summary>
    public partial class DeliveryGoodsBespeak : WindowBase
    {
        public DeliveryGoodsBespeak()
        {
            InitializeComponent();
            DataContext = new DeliveryGoodsBespeakViewModel();
        }

        /// <summary>
        /// Only a change the user makes reloads the goods list; the first selection, made when the
        /// DataContext is bound, comes while the receipts are still loading.
        /// </summary>
        private void ReceiveType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                ((DeliveryGoodsBespeakViewModel)DataContext).ReceiveTypeSelectionChanged.Execute(null);
            }
        }

        private void DeliveryGoodses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((DeliveryGoodsBespeakViewModel)DataContext).DeliveryGoodsesSelectionChanged.Execute(null);
        }

        /// <summary>
        /// 查看当前提货品种的配置
        /// </summary>
        private void GoodsClassDetail_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = (DeliveryGoodsBespeakViewModel)DataContext;
            if (viewModel.CurDeliveryGoods != null)
            {
                new DeliveryGoodsClassConfigDetail { Owner = this, DataContext = viewModel.CurDeliveryGoods }.ShowDialog();
            }
        }
    }
}
