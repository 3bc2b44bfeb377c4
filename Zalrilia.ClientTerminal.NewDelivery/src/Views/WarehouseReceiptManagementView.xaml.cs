/*
 * A user control that loads its XAML, then binds a freshly created view model as its data context.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// 仓单管理
    /// </summary>
    public partial class WarehouseReceiptManagementView : UserControl
    {
        public WarehouseReceiptManagementView()
        {
            InitializeComponent();
            DataContext = new WarehouseReceiptManagementViewModel();
        }
    }
}
