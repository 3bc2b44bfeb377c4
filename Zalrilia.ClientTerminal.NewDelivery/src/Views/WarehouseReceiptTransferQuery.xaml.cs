/*
 * Loads the warehouse receipt transfer query XAML and binds it to a new
 * WarehouseReceiptTransferQueryViewModel, so each view instance has its own state.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// WarehouseReceiptTransferQuery.xaml 的交互逻辑
    /// </summary>
    public partial class WarehouseReceiptTransferQuery
    {
        public WarehouseReceiptTransferQuery()
        {
            InitializeComponent();
            DataContext = new WarehouseReceiptTransferQueryViewModel();
        }
    }
}
