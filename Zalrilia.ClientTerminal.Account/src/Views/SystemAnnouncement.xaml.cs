/*
 * Opens a system announcement window whose data context is an announcement view model, built
 * either with no arguments or from a supplied list.
 */
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Account.Views
{
    /// <summary>
    /// Interaction logic for SystemAnnouncement.xaml
    /// </summary>
    public partial class SystemAnnouncementView : NoticeWindow
    {
        public SystemAnnouncementView()
        {
            InitializeComponent();
            DataContext = new SystemAnnouncementViewModel();
        }

        public SystemAnnouncementView(ObservableCollection<Announcement> announcementList)
        {
            InitializeComponent();
            // The list is passed to the view model's constructor as it is, without being copied
            // here.
            DataContext = new SystemAnnouncementViewModel(announcementList);
        }
    }
}
