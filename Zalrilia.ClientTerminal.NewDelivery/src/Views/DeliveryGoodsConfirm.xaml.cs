/*
 * A confirmation dialog whose OK button sets DialogResult to true and whose Cancel button sets it
 * to false for the caller to read.
 */
using System.Windows;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryGoodsConfirm
    {
        public DeliveryGoodsConfirm()
        {
            InitializeComponent();
        }
        private void Btn_OK_OnClick(object sender, RoutedEventArgs e)
        {
            base.DialogResult = true;
        }

        private void Btn_Cancel_OnClick(object sender, RoutedEventArgs e)
        {
            base.DialogResult = false;
        }
    }
}
