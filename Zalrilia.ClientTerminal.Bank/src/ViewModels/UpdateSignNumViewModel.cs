/*
 * Loads the current trade account's bank sign entries and their order, lets the user move the
 * selected entry up or down, and writes the new order back. The constructor parses the "RMB"
 * sign-level string, which has the form "cusId/id;cusId/id;", into Users rows. It looks up each
 * row's bank name from the account's customer sign records. UpCommand and DownCommand swap the
 * selected row's id with its neighbour's and rebuild a sorted list. SaveCommand writes the list
 * back in the same string form, and on success sends a refresh message and closes the dialog. All
 * commands work on the shared SignNumList and CurrentSignNum, where the row with id 1 carries the
 * "(主)" remark.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    public class UpdateSignNumViewModel : ViewModelBase
    {
        IBankService _BankService;

        private List<Users> _SignNumList;
        private Users _CurrentSignNum;
        public UpdateSignNumViewModel()
        {
            // GetInstance throws if no IBankService has been registered in the default SimpleIoc
            // container before this view model is built.
            _BankService = SimpleIoc.Default.GetInstance<IBankService>();
            List<Users> newlist = new List<Users>();
            // The customer sign records serve two purposes: the level string is parsed only when
            // at least one exists, and they supply bank names by CusBankID.
            var BankSigning = _BankService.QueryBankCustomerSign(UserManager.CurrentTradeAccount).ToList();
            if (BankSigning != null && BankSigning.Count > 0)
            {
                // Only the first record returned for the "RMB" currency is read.
                var CurrentUsers = _BankService.QueryBankSignLevel(UserManager.CurrentTradeAccount, "RMB");
                if (CurrentUsers != null && CurrentUsers.Any())
                {
                    string SignLevel = CurrentUsers.FirstOrDefault().SignLevel;
                    if (!string.IsNullOrEmpty(SignLevel))
                    {
                        // For "A/1;B/2;" the split gives "A/1", "B/2" and a trailing "", and the
                        // empty piece is skipped by the check below.
                        var SignLevels = SignLevel.Split(';');
                        if (SignLevels != null && SignLevels.Any())
                        {
                            foreach (var item in SignLevels)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    var SignLevels1 = item.Split('/');
                                    if (SignLevels1 != null && SignLevels1.Any())
                                    {
                                        // "B/2" becomes cusId "B" and id 2. Name is null when no
                                        // sign record has a matching CusBankID.
                                        Users users = new Users() { id = Convert.ToInt32(SignLevels1[1]), cusId = SignLevels1[0], Name = BankSigning.Find(k => k.CusBankID == SignLevels1[0])?.CusBankName };
                                        // The entry at position 1 is marked as the primary one.
                                        if (users.id == 1)
                                        {
                                            users.Remark = "(主)";
                                        }
                                        newlist.Add(users);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (newlist != null && newlist.Any())
            {
                // Sorting by id makes list order match position numbers, and the lowest id is
                // preselected.
                SignNumList = newlist.OrderBy(k => k.id).ToList();
                CurrentSignNum = SignNumList.FirstOrDefault();
            }
        }
        public List<Users> SignNumList
        {
            get
            {
                return _SignNumList;
            }

            set
            {
                Set(() => SignNumList, ref _SignNumList, value);
            }
        }

        public Users CurrentSignNum
        {
            get
            {
                return _CurrentSignNum;
            }

            set
            {
                Set(() => CurrentSignNum, ref _CurrentSignNum, value);
            }
        }
        public RelayCommand UpCommand
        {
            get
            {
                // Each read of the property builds a new command instance. Moving up is allowed
                // only when the selected id is above 1.
                return new RelayCommand(() =>
                 {
                     List<Users> newlist = new List<Users>();
                     if (SignNumList != null && SignNumList.Count > 0 && CurrentSignNum != null && CurrentSignNum.id > 1)
                     {
                         foreach (var item in SignNumList)
                         {
                             Users users = new Users();
                             // Example: with A=1, B=2, C=3 and B selected, B becomes 1, A becomes
                             // 2 and C stays 3, so the sorted result is B, A, C.
                             if (item.id == CurrentSignNum.id)
                             {
                                 users.id = item.id - 1;
                             }
                             else if (item.id == CurrentSignNum.id - 1)
                             {
                                 users.id = item.id + 1;
                             }
                             else
                             {
                                 users.id = item.id;
                             }
                             users.cusId = item.cusId;
                             users.Name = item.Name;
                             // Fresh Users objects start without a remark, so only whichever row
                             // now holds id 1 gets the primary marker and the old primary loses
                             // it.
                             if (users.id == 1)
                             {
                                 users.Remark = "(主)";
                             }
                             newlist.Add(users);
                         }
                         // The moved row is reselected by cusId because the rebuilt list holds new
                         // objects, so the old CurrentSignNum reference would match nothing.
                         string movedCusId = CurrentSignNum.cusId;
                         SignNumList.Clear();
                         newlist = newlist.OrderBy(k => k.id).ToList();
                         // Assigning a new list instance makes Set raise a change notification for
                         // the binding.
                         SignNumList = newlist;
                         CurrentSignNum = newlist.Find(k => k.cusId == movedCusId);
                     }
                 });
            }
        }

        public RelayCommand DownCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    List<Users> newlist = new List<Users>();
                    // The list count is used as the last position's id, so moving down stops at
                    // the row whose id equals the count.
                    if (SignNumList != null && SignNumList.Count > 0 && CurrentSignNum != null && CurrentSignNum.id < SignNumList.Count)
                    {
                        foreach (var item in SignNumList)
                        {
                            Users users = new Users();
                            // This mirrors UpCommand: the selected row takes id + 1 and the row
                            // just below it takes the selected row's old id.
                            if (item.id == CurrentSignNum.id)
                            {
                                users.id = item.id + 1;
                            }
                            else if (item.id == CurrentSignNum.id + 1)
                            {
                                users.id = item.id - 1;
                            }
                            else
                            {
                                users.id = item.id;
                            }
                            users.cusId = item.cusId;
                            users.Name = item.Name;
                            if (users.id == 1)
                            {
                                users.Remark = "(主)";
                            }
                            newlist.Add(users);
                        }
                        string movedCusId = CurrentSignNum.cusId;
                        SignNumList.Clear();
                        newlist = newlist.OrderBy(k => k.id).ToList();
                        SignNumList = newlist;
                        CurrentSignNum = newlist.Find(k => k.cusId == movedCusId);
                    }
                });
            }
        }

        public RelayCommand<UpdateSignNumView> SaveCommand
        {
            get
            {
                return new RelayCommand<UpdateSignNumView>((view) =>
                {
                    if (SignNumList != null && SignNumList.Any())
                    {
                        string SignLevel = "";
                        foreach (Users item in SignNumList)
                        {
                            // Rows are written in current list order, for example "B/1;A/2;C/3;",
                            // the same form the constructor parses.
                            string SignLevels = string.Format("{0}/{1};", item.cusId, item.id);
                            SignLevel += SignLevels;
                        }
                        int nRetCode = _BankService.ModifiyBankSignLevel(UserManager.CurrentTradeAccount,
                                        "RMB", SignLevel);
                        // A return code of 0 means success; any other value shows the failure
                        // message and leaves the dialog open.
                        if (nRetCode == 0)
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ModifySuccess, Zalrilia_Resource.APP_Tips,false);
                            // An empty-string message on the BankSignpManger token lets registered
                            // listeners reload.
                            Messenger.Default.Send("", MessengerTokens.BankSignpManger);
                            // Setting DialogResult closes the dialog. It is false here as in
                            // Cancel, so success is signalled only through the message.
                            view.DialogResult = false;
                        }
                        else
                        {
                            MessageBoxHelper.ShowInfo(Zalrilia_Resource.ModifyFail, Zalrilia_Resource.APP_Tips,false);
                        }
                    }
                });
            }
        }

        public RelayCommand<UpdateSignNumView> CancelCommand
        {
            get
            {
                return new RelayCommand<UpdateSignNumView>((view) =>
                {
                    view.DialogResult = false;
                });
            }
        }
    }


    /// <summary>
    /// Holds one row of the ordering list. id is its position, cusId and Name identify the signed
    /// bank, and Remark holds the primary marker.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 签约号
        /// </summary>
        public string cusId { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
