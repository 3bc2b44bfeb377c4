/*
 * A confirmation window that builds its own OrderConfirmViewModel from the order and direction
 * passed to its constructor.
 */
using System.Windows;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Trade.ViewModels;

namespace Zalrilia.ClientTerminal.Trade.Views
{
    /// <summary>
    /// OrderConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class OrderConfirmView : Window
    {
        public OrderConfirmView(OpenOrderViewModel openOrderViewModel, Direction direction)
        {
            InitializeComponent();
            // The DataContext is assigned after InitializeComponent, so the XAML bindings resolve
            // against this view model.
            DataContext = new OrderConfirmViewModel(openOrderViewModel, direction);
        }
    }
}
