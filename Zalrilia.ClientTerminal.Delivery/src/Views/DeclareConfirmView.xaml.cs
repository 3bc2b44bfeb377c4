/*
 * Only loads the XAML in its constructor; no DataContext or other state is set here.
 */
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Delivery.Views
{
    /// <summary>
    /// 交收申报确认；商品、价格、数量、货款由打开者填入，DataContext 为 DeclareConfirmViewModel
    /// </summary>
    public partial class DeclareConfirmView : WindowBase
    {
        public DeclareConfirmView()
        {
            InitializeComponent();
        }
    }
}
