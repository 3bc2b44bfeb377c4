/*
 * Builds the placing query page with a fresh view model per instance, assigned after
 * InitializeComponent has created the controls.
 */
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Sale.ViewModels;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 配售查询页面
    /// </summary>
    public partial class QueryPlacingView : UserControl
    {
        public QueryPlacingView()
        {
            InitializeComponent();
            DataContext = new QueryPlacingViewModel();
        }
    }
}
