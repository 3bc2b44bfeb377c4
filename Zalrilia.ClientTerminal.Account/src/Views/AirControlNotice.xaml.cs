/*
 * Opens a risk-control notice window bound to its own view model, which starts either empty or
 * with a given message list.
 */
using Zalrilia.ClientTerminal.Account.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// Interaction logic for AirControlNotice.xaml
    /// </summary>
    public partial class RiskControlNoticeView : NoticeWindow
    {
        public RiskControlNoticeView()
        {
            InitializeComponent();
            DataContext = new RiskControlNoticeViewModel();
        }

        public RiskControlNoticeView(ObservableCollection<Announcement> riskMessages)
        {
            InitializeComponent();
            // The caller's collection is shared, not copied, so messages inserted later appear in
            // it too; an empty list leaves no current message, since FirstOrDefault returns null.
            DataContext = new RiskControlNoticeViewModel { RiskMessages = riskMessages, CurrentRiskMessage = riskMessages.FirstOrDefault() };
        }
    }
}
