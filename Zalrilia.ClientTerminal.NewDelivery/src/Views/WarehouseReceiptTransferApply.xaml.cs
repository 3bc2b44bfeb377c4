using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// 仓单转让申请（WarehouseReceiptTransferView.xaml.cs holds the transferee page, so this
    /// window's files are named after what it does）
    /// </summary>
    public partial class WarehouseReceiptTransferView : WindowBase
    {
        public WarehouseReceiptTransferView()
        {
            InitializeComponent();
        }
    }
}
