/*
 * Code-behind for a window that loads its XAML layout and binds it to a new SelectGoodsViewModel.
 */
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.WPF.Controls.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.Analysis.Views
{
    /// <summary>
    /// SelectGoodsView.xaml 的交互逻辑
    /// </summary>
    public partial class SelectGoodsView : WindowBase
    {
        public SelectGoodsView()
        {
            InitializeComponent();
            // Each window instance gets its own view model, and the bindings declared in XAML
            // resolve against it.
            DataContext = new SelectGoodsViewModel();
        }

    }
}
