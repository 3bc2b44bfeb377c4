/*
 * Loads the detail confirmation window's XAML and closes the window when its close button is
 * clicked, returning no result.
 */
using Zalrilia.WPF.Controls.Windows;
using System.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryGoodsDetailConfirm
    {
        public DeliveryGoodsDetailConfirm()
        {
            InitializeComponent();
        }

        private void Btn_Close_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
