/*
 * Code-behind for a trade-account window that loads its XAML layout, then binds it to a newly
 * created UpdateSignNumViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// 更改保证金账号视图
    /// </summary>
    public partial class UpdateSignNumView : TradeAccountWindow
    {
        public UpdateSignNumView()
        {
            InitializeComponent();
            // Each window instance gets its own view model.
            DataContext = new UpdateSignNumViewModel();
        }
    }
}
