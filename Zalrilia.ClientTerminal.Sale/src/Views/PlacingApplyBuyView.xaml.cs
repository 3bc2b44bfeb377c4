/*
 * Builds the placing-purchase page and binds it to a view model created from the single placing
 * goods item passed in.
 */
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.Sale.ViewModels;

namespace Zalrilia.ClientTerminal.Sale.Views
{
    /// <summary>
    /// 配售申购页面
    /// </summary>
    public partial class PlacingApplyBuyView
    {
        public PlacingApplyBuyView(PlacingGoods placingGood)
        {
            InitializeComponent();
            DataContext = new PlacingApplyBuyViewModel(placingGood);
        }
    }
}
