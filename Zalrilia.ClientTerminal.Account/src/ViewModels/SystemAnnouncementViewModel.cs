/*
 * Drives a window that lists system announcements eight to a page, shows the title, content and
 * risk level of the selected one, and keeps a per-account "don't show this window again today"
 * flag. Both constructors choose the first trade account with a non-empty user name, work out
 * IsChecked from its saved flag and check date, and make that account UserManager.CurrentUser.
 * Replacing AnnouncementMessages recomputes TotalPageCount and refreshes CurrentPageMessages. The
 * CurrentPageIndex getter keeps the index at 0 when there are no pages and at least 1 when there
 * are, and the paging commands move it only within 1..TotalPageCount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model;
using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using System.Windows.Controls;
using System.Windows.Documents;
using Zalrilia.ClientTerminal.Account.Views;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class SystemAnnouncementViewModel : ViewModelBase
    {

        /// <summary>
        /// This constructor leaves AnnouncementMessages empty; LoadAnnouncement or
        /// InsertNewAnnoucemetn fills it later.
        /// </summary>
        public SystemAnnouncementViewModel()
        {
            //获取交易账户列表
            List<UserInfo> userInfos = UserManager.GetTradeAccounts().FindAll(k => k.UserName != "");
            if (userInfos != null)
            {
                LoginAccountList = userInfos;
            }

            if (LoginAccountList != null && LoginAccountList.Count > 0)
            {
                TradeAccount = LoginAccountList[0].UserName;
            }

            // When no account matches, including when the list is empty and TradeAccount stays
            // empty, a new UserInfo is used so the IsChecked setter still has an object to write
            // to and save.
            currentUser = LoginAccountList.FirstOrDefault(user => user.UserName.Equals(TradeAccount)) ?? new UserInfo();

            // IsChecked becomes true only if the user hid the window and did it today: checked
            // yesterday gives false, so the window shows again the next day. Assigning IsChecked
            // runs its setter, so building the view model saves the account, and a stale check
            // resets ShowNoticeWindow to true.
            if (!currentUser.ShowNoticeWindow && System.DateTime.Compare(currentUser.CheckedTime.Date, System.DateTime.Now.Date) == 0)
            {
                IsChecked = true;
            }
            else
            {
                IsChecked = false;
            }
            UserManager.CurrentUser = currentUser;
        }

        /// <summary>
        /// The list is assigned before the account setup because its setter works out the page
        /// count and does not use currentUser.
        /// </summary>
        public SystemAnnouncementViewModel(System.Collections.ObjectModel.ObservableCollection<Zalrilia.ClientTerminal.Data.Model.Announcement> announcementList)
        {
            AnnouncementMessages = announcementList;

            //获取交易账户列表
            List<UserInfo> userInfos = UserManager.GetTradeAccounts().FindAll(k => k.UserName != "");
            if (userInfos != null)
            {
                LoginAccountList = userInfos;
            }

            if (LoginAccountList != null && LoginAccountList.Count > 0)
            {
                TradeAccount = LoginAccountList[0].UserName;
            }

            currentUser = LoginAccountList.FirstOrDefault(user => user.UserName.Equals(TradeAccount)) ?? new UserInfo();

            if (!currentUser.ShowNoticeWindow && System.DateTime.Compare(currentUser.CheckedTime.Date, System.DateTime.Now.Date) == 0)
            {
                IsChecked = true;
            }
            else
            {
                IsChecked = false;
            }
            UserManager.CurrentUser = currentUser;
        }

        private List<UserInfo> LoginAccountList = new List<UserInfo>();//登录账户列表
        private string TradeAccount = String.Empty;//交易账户
        private UserInfo currentUser;

        /// <summary>
        /// Page size used by every page-count calculation and by the Skip/Take in
        /// CurrentPageMessages.
        /// </summary>
        private const int PageSize = 8;

        private ObservableCollection<Announcement> _announcementMessages = new ObservableCollection<Announcement>();

        public ObservableCollection<Announcement> AnnouncementMessages
        {
            get
            {
                return _announcementMessages;
            }
            set
            {
                Set(() => AnnouncementMessages, ref _announcementMessages, value);
                RaisePropertyChanged(() => AnnouncementMessages);
                // Page count rounds up: 17 items give 17 / 8 = 2 with remainder 1, so 3 pages; 16
                // items give exactly 2.
                if (AnnouncementMessages != null && AnnouncementMessages.Count > 0)
                {
                    //更新总消息条数
                    if (AnnouncementMessages.Count % PageSize == 0)
                        TotalPageCount = AnnouncementMessages.Count / PageSize;
                    else
                        TotalPageCount = AnnouncementMessages.Count / PageSize + 1;

                    RaisePropertyChanged(() => CurrentPageMessages);
                }
                else //没有留言条数
                {
                    // With nothing to show, both counters drop to 0, and the CurrentPageIndex
                    // getter keeps returning 0 while TotalPageCount is 0.
                    TotalPageCount = 0;
                    CurrentPageIndex = 0;
                }
                // Clearing the selection blanks the title and content, which could otherwise
                // belong to the list that was replaced.
                CurrentAnnouncementMessage = null;
            }
        }

        /// <summary>
        /// Inserts at index 0 so the new announcement leads the first page, then recomputes the
        /// page count the same way as the AnnouncementMessages setter; the current page index is
        /// left as it is.
        /// </summary>
        public void InsertNewAnnoucemetn(Announcement newAnnouncement)
        {
            if (AnnouncementMessages != null)
            {
                AnnouncementMessages.Insert(0, newAnnouncement);
                //更新总消息条数
                if (AnnouncementMessages.Count % PageSize == 0)
                    TotalPageCount = AnnouncementMessages.Count / PageSize;
                else
                    TotalPageCount = AnnouncementMessages.Count / PageSize + 1;

                RaisePropertyChanged(() => CurrentPageMessages);
            }
            else //没有留言条数
            {
                TotalPageCount = 0;
                CurrentPageIndex = 0;
            }
        }

        public ObservableCollection<Announcement> CurrentPageMessages
        {
            get
            {
                // Reads the backing field rather than the clamping getter; for page 2 it skips 8
                // items and takes items 9 to 16.
                var announces = AnnouncementMessages.Skip((_currentPageIndex - 1) * PageSize).Take(PageSize);

                // A new collection is built on every read, so the view gets a fresh copy of the
                // page; the setter ignores its value and only raises the change notification.
                ObservableCollection<Announcement> anc = new ObservableCollection<Announcement>();
                foreach (Announcement item in announces)
                {
                    anc.Add(item);
                }
                return anc;
            }
            set
            {
                RaisePropertyChanged(() => CurrentPageMessages);
            }
        }

        private Announcement _currentAnnouncementMessage;

        public Announcement CurrentAnnouncementMessage
        {
            get
            {
                return _currentAnnouncementMessage;
            }
            set
            {
                Set(() => CurrentAnnouncementMessage, ref _currentAnnouncementMessage, value);
                RaisePropertyChanged(() => AnnouncementTitle);
                RaisePropertyChanged(() => AnnouncementContent);

                // Only unread announcements call the service. ReadStatus is set locally straight
                // away without waiting for the task, so selecting the same item again makes no
                // second call.
                if (CurrentAnnouncementMessage != null && CurrentAnnouncementMessage.ReadStatus == (int)Announcement.AnnouncementState.UnRead)
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        IAnnouncementService service = SimpleIoc.Default.GetInstance<IAnnouncementService>();
                        service.ModifyBulletinNotifyStatus(UserManager.CurrentTradeAccount, CurrentAnnouncementMessage);
                    });
                    CurrentAnnouncementMessage.ReadStatus = (int)Announcement.AnnouncementState.Read;
                    RaisePropertyChanged(() => CurrentAnnouncementMessage);
                }
            }
        }

        public string AnnouncementTitle
        {
            get
            {
                if (CurrentAnnouncementMessage != null)
                {
                    return CurrentAnnouncementMessage.Title;
                }
                return "";
            }
        }

        public string AnnouncementContent
        {
            get
            {
                if (CurrentAnnouncementMessage != null)
                {
                    return CurrentAnnouncementMessage.Content;
                }
                return "";
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected, the same way the title and content fall back to
        /// empty strings.
        /// </summary>
        public int AnnouncementRiskLevel
        {
            get
            {
                if (CurrentAnnouncementMessage != null)
                {
                    return CurrentAnnouncementMessage.RiskLevel;
                }
                return 0;
            }
        }

        private bool _isChecked;

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                Set(() => IsChecked, ref _isChecked, value);
                // Checked means hide the window. The timestamp is what the constructor compares
                // with today's date, and the account is saved on every assignment, unchecking
                // included.
                currentUser.ShowNoticeWindow = !IsChecked;

                if (IsChecked)
                {
                    currentUser.CheckedTime = System.DateTime.Now;
                }
                UserManager.SaveTradeAccount(currentUser);
            }
        }

        private int _currentPageIndex = 1;

        public int CurrentPageIndex
        {
            get
            {
                // The getter writes the corrected value back to the field, so later reads and the
                // CurrentPageMessages paging see it.
                if (_totalPageCount == 0)
                {
                    _currentPageIndex = 0;
                }

                if (_totalPageCount != 0 && _currentPageIndex == 0)
                {
                    _currentPageIndex = 1;
                }

                return _currentPageIndex;
            }
            set
            {
                Set(() => CurrentPageIndex, ref _currentPageIndex, value);
                RaisePropertyChanged(() => CurrentPageIndex);
                RaisePropertyChanged(() => CurrentPageMessages);
            }
        }

        private int _totalPageCount;

        public int TotalPageCount
        {
            get { return _totalPageCount; }
            set
            {
                Set(() => TotalPageCount, ref _totalPageCount, value);
                RaisePropertyChanged(() => TotalPageCount);
                // Raised here so the view reads CurrentPageIndex again after the getter adjusts it
                // for the new page count.
                RaisePropertyChanged(() => CurrentPageIndex);
            }
        }

        private bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            set { Set(() => IsBusy, ref _isBusy, value); }
        }

        public RelayCommand<SystemAnnouncementView> ClosedCommand
        {
            get
            {
                return new RelayCommand<SystemAnnouncementView>((v) =>
                {
                    // The window is the command parameter, so the view must pass itself in for
                    // Close to work.
                    v.Close();
                });
            }
        }

        public RelayCommand NextCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // With 3 pages, index 2 moves to 3; at 3 the test 3 <= 2 fails and the index
                    // stays.
                    if (CurrentPageIndex <= TotalPageCount - 1)
                    {
                        CurrentPageIndex += 1;
                    }

                });
            }
        }

        public RelayCommand PrevCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Stops at page 1, so the index never goes below 1 from this command.
                    if (CurrentPageIndex > 1)
                    {
                        CurrentPageIndex -= 1;
                    }
                });
            }
        }

        public RelayCommand<TextBox> QueryCommand
        {
            get
            {
                return new RelayCommand<TextBox>((v) =>
                {
                    int CurrPageIndex;
                    // Text that is not a number or lies outside 1..TotalPageCount is ignored and
                    // the page stays the same.
                    if (int.TryParse(v.Text, out CurrPageIndex))
                    {
                        if (CurrPageIndex >= 1 && CurrPageIndex <= TotalPageCount)
                        {
                            CurrentPageIndex = CurrPageIndex;
                        }
                    }
                });
            }
        }

        public void LoadAnnouncement()
        {
            // IsBusy is set before the work starts. TryStartNew gets a second delegate that clears
            // it.
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                // The assignment happens inside the task delegate, so the setter's page recount
                // and change notifications are raised from that delegate's thread.
                AnnouncementMessages = UserManager.GetMessageAnnouncementOrders(UserManager.CurrentTradeAccount, true);
            }, () =>
            {
                IsBusy = false;
            });
        }
    }
}
