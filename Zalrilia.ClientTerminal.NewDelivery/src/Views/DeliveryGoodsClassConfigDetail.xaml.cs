/*
 * Loads this view's XAML only and assigns no DataContext in code.
 */
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryGoodsClassConfigDetail
    {
        public DeliveryGoodsClassConfigDetail()
        {
            InitializeComponent();
        }
    }
}
