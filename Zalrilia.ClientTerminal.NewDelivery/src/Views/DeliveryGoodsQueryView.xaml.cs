/*
 * Loads the goods query view's XAML and binds it to a new PickingGoodsQueryViewModel for each view
 * created.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    public partial class DeliveryGoodsQueryView
    {
        public DeliveryGoodsQueryView()
        {
            InitializeComponent();
            DataContext = new PickingGoodsQueryViewModel();
        }
    }
}
