/*
 * Sets up a window for closing a position, built on the TradeAccountWindow base.
 */
using System.Windows;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Trade.ViewModels;

namespace Zalrilia.ClientTerminal.Trade.Views
{
    /// <summary>
    /// Interaction logic for CoolBackCloseWindow.xaml
    /// </summary>
    public partial class CoolBackCloseWindow : TradeAccountWindow
    {
        /// <summary>
        /// Only builds the visual tree; unlike OpenOrderWindow, this constructor takes no arguments
        /// and assigns no DataContext itself.
        /// </summary>
        public CoolBackCloseWindow()
        {
            InitializeComponent();
        }

      
    }
}
