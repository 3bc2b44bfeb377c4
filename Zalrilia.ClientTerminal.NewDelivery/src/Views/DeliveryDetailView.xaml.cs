/*
 * Shows a DeliveryApplyDetail passed in by the caller, bound directly as the DataContext, and
 * closes the window when its button is clicked.
 */
using System.Windows;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryDetailView
    {
        public DeliveryDetailView(DeliveryApplyDetail deliveryApply)
        {
            InitializeComponent();
            // The caller's object is bound as is, so its current values are what the view shows.
            DataContext = deliveryApply;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
           Close();
        }
    }
}
