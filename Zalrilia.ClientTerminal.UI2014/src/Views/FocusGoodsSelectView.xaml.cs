/*
 * Code-behind for a WindowBase window that loads its XAML layout and binds it to a newly created
 * FocusGoodsSelectViewModel.
 */
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.WPF.Controls.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.UI2014.Views
{
    /// <summary>
    /// FocusGoodsSelectView.xaml 的交互逻辑
    /// </summary>
    public partial class FocusGoodsSelectView : WindowBase
    {
        public FocusGoodsSelectView()
        {
            InitializeComponent();

            this.DataContext = new FocusGoodsSelectViewModel();
        }
    }
}
