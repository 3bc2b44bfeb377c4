/*
 * A WindowBase window for intermediate bin declaration that only loads its XAML and sets no
 * DataContext in code.
 */
using Zalrilia.WPF.Controls.Windows;
using System.Windows;

namespace Zalrilia.ClientTerminal.NewDelivery.Views
{
    /// <summary>
    /// IntermediateBinDeclarationView.xaml 的交互逻辑
    /// </summary>
    public partial class IntermediateBinDeclarationView : WindowBase
    {
        public IntermediateBinDeclarationView()
        {
            InitializeComponent();
        }

    }
}
