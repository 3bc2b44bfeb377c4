using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// Interaction logic for SystemAnnouncement.xaml
    /// </summary>
    public partial class SystemAnnouncement : TradeAccountWindow
    {
        public SystemAnnouncement()
        {
            InitializeComponent();
            // Each window gets a fresh view model, so no announcement state is shared between
            // windows.
            DataContext = new SystemAnnouncementViewModel();
        }
    }
}
