/*
 * Loads the delivery-apply view's XAML and binds it to a new DeliveryApllyViewModels instance, so
 * each view gets its own view model.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryApllyView 
    {
        public DeliveryApllyView()
        {
            InitializeComponent();
            DataContext = new DeliveryApllyViewModels();
        }

    }
}
