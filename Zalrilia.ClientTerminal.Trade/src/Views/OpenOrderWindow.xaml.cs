/*
 * Opens an order window whose bindings come from an OpenOrderViewModel built from the quoted goods
 * and the order type.
 */
using System.Windows;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Trade.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.Trade.Views
{
    /// <summary>
    /// Interaction logic for OpenOrderWindow.xaml
    /// </summary>
    public partial class OpenOrderWindow : TradeAccountWindow
    {
        public OpenOrderWindow(QuoteGoods quoteGoods, OrderType orderType)
            : base()
        {
            this.InitializeComponent();
            // Each window gets its own new view model; it is assigned after InitializeComponent so
            // the bindings created there pick it up.
            this.DataContext = new OpenOrderViewModel(quoteGoods, orderType);
        }
    }
}
