/*
 * Code-behind for the sign-number manager window: it loads the XAML and sets a fresh
 * BankSignNumManagerViewModel as its DataContext.
 */
using Zalrilia.ClientTerminal.Bank.ViewModels;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// BankSignNumManagerView.xaml 的交互逻辑
    /// </summary>
    public partial class BankSignNumManagerView
    {
        public BankSignNumManagerView()
        {
            InitializeComponent();
            DataContext = new BankSignNumManagerViewModel();
        }
    }
}
