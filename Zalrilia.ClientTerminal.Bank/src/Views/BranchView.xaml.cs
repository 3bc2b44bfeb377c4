/*
 * Code-behind for the branch window that only loads its XAML markup and adds no behaviour of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Bank.Views
{
    /// <summary>
    /// BranchView.xaml 的交互逻辑
    /// </summary>
    public partial class BranchView : TradeAccountWindow
    {
        public BranchView()
        {
            InitializeComponent();
        }
    }
}
