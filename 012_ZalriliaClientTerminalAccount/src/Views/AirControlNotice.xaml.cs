using Zalrilia.ClientTerminal.Account.ViewModels;
using System.Windows;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// Interaction logic for AirControlNotice.xaml
    /// </summary>
    public partial class AirControlNotice : TradeAccountWindow
    {
        public AirControlNotice()
        {
            InitializeComponent();
            // Each window creates its own view model, so the notice starts with no risk message
            // selected.
            DataContext = new AirControlNoticeViewModel();
        }
    }
}
