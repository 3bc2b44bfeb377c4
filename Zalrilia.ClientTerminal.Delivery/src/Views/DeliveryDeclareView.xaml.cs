/*
 * Loads the XAML, then gives the window a new DeliveryDeclareViewModel of its own, so each window
 * opened starts with fresh state.
 */
using Zalrilia.ClientTerminal.Delivery.ViewModels;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Delivery.Views
{
    /// <summary>
    /// 交收申报：选择交收持仓与收货地址，地址可增、改、删
    /// </summary>
    public partial class DeliveryDeclareView : WindowBase
    {
        public DeliveryDeclareView()
        {
            InitializeComponent();
            DataContext = new DeliveryDeclareViewModel();
        }
    }
}
