/*
 * Loads the storage detail view's XAML and assigns no DataContext here, so its bindings resolve
 * against whatever context is set from outside.
 */
using System.Windows;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// DeliveryStoragaDetailView.xaml 的交互逻辑
    /// </summary>
    public partial class DeliveryStoragaDetailView 
    {
        public DeliveryStoragaDetailView()
        {
            InitializeComponent();
         
        }
    }
}
