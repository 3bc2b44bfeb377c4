/*
 * Builds the placing-order query page and gives each instance a fresh view model of its own as
 * binding source.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Sale.ViewModels;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 配售单查询页面
    /// </summary>
    public partial class PlacingOrderView : UserControl
    {
        public PlacingOrderView()
        {
            InitializeComponent();
            DataContext = new PlacingOrderViewModel();
        }
    }
}
