/*
 * Loads the signed banks of the current trade account on a background task, attaches to each bank
 * the sign number parsed from the account's sign-level string, and publishes the list sorted by
 * that number. Refresh runs at construction, whenever a string message arrives under the
 * BankSignpManger token, and from the query command. The update command only opens a modal dialog,
 * so the list reloads after an edit only if that message is sent. Parsing overwrites
 * UserManager.CurrentTradeAccount.SignLevel, and the lookup that follows reads the same map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Bank.Views;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Threading.Tasks;
using Zalrilia.PC.Common.Extensions;
using System.Windows;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    public class BankSignNumManagerViewModel : ViewModelBase
    {
        #region 变量
        /// <summary>
        /// Resolved from SimpleIoc in the constructor, so IBankService must be registered before
        /// this view model is created.
        /// </summary>
        IBankService _BankService = null;

        List<SigningBank> _SigningBankList;
        SigningBank _CurrentSigningBank;
        #endregion

        #region 构造函数
        public BankSignNumManagerViewModel()
        {
            _BankService = SimpleIoc.Default.GetInstance<IBankService>();
            this.Refresh();

            // The message payload is ignored: any string sent with this token triggers a full
            // reload.
            Messenger.Default.Register<string>(this, Data.Enums.MessengerTokens.BankSignpManger, o => 
            {
                this.Refresh();
            });
        }
        #endregion

        #region 属性

        public List<SigningBank> SigningBankList
        {
            get
            {
                return _SigningBankList;
            }
            set
            {
                this.Set<List<SigningBank>>(() => this.SigningBankList, ref _SigningBankList, value);
            }
        }

        public SigningBank CurrentSigningBank
        {
            get
            {
                return _CurrentSigningBank;
            }
            set
            {
                this.Set<SigningBank>(() => this.CurrentSigningBank, ref _CurrentSigningBank, value);
            }
        }
        #endregion

        #region 命令
        public RelayCommand UpdateBankNumCommand
        {
            get
            {
                // Each read of the property builds a new RelayCommand, and the dialog's result is
                // not read here.
                return new RelayCommand(() =>
                    {
                        UpdateSignNumView view = new UpdateSignNumView();
                        view.Owner = Application.Current.MainWindow;
                        view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        view.ShowDialog();
                    });
            }
        }

        public RelayCommand QuetyCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    this.Refresh();
                });
            }
        }
        #endregion

        #region 方法
        private void Refresh()
        {
            // The work runs off the UI thread, so SigningBankList is assigned from that task.
            Task.Factory.TryStartNew(
              ()=>
              {
                  var signingBanks = _BankService.QueryBankCustomerSign(UserManager.CurrentTradeAccount);

                  //根据客户签约银行的ID，获取客户与之对应的签约层级
                  if (signingBanks != null && signingBanks.Any())
                  {
                      // Only the "RMB" sign levels are queried, and only the first returned
                      // record's SignLevel string is parsed.
                      var QuertSignNumList = _BankService.QueryBankSignLevel(UserManager.CurrentTradeAccount, "RMB") ;
                       
                      if (QuertSignNumList != null && QuertSignNumList.Any())
                      {

                          //根据客户签约信息，添加客户签约层级
                          string SignLevelStr = QuertSignNumList.FirstOrDefault().SignLevel;
                          if (!string.IsNullOrEmpty(SignLevelStr))
                          {
                              // For "B1/3;B2/1;" the split gives "B1/3", "B2/1" and "", the empty
                              // piece is skipped, and the map becomes B1→3, B2→1; pieces without
                              // '/' are dropped and text after a second '/' is ignored.
                              string[] SignLevel =  SignLevelStr.Split(';');
                              if (SignLevel!=null && SignLevel.Any())
                              {
                                  Dictionary<string, string> SignNumList = new Dictionary<string, string>();
                                  foreach (var item in SignLevel)
                                  {
                                      if (!string.IsNullOrEmpty(item))
                                      {
                                          string[] SignNum = item.Split('/');
                                          if (SignNum!=null && SignNum.Length > 1)
                                          {
                                              // Dictionary.Add throws on a bank ID that appears
                                              // twice in the string.
                                              SignNumList.Add(SignNum[0], SignNum[1]);
                                          }
                                      }
                                  }

                                  // If no usable sign-level string came back, this line is skipped
                                  // and the account keeps its earlier map.
                                  UserManager.CurrentTradeAccount.SignLevel = SignNumList;
                              }
                          }
                      }

                      this.SigningBankList = new List<SigningBank>();
                      foreach (var item in signingBanks)
                      {
                          // Banks whose CusBankID is missing from the map get a null BankSignNum.
                          string signNum = null;
                          var signLevelMap = UserManager.CurrentTradeAccount.SignLevel;
                          if (signLevelMap != null)
                          {
                              signLevelMap.TryGetValue(item.CusBankID, out signNum);
                          }
                          item.BankSignNum = signNum;
                          this.SigningBankList.Add(item);
                      }

                      // Convert.ToInt32 turns a null sign number into 0, so unmatched banks sort
                      // first; with numbers "3" and "1" the order becomes 1, 3. A non-numeric
                      // value throws. This reassignment also raises the change notification for
                      // the list that was filled in place above.
                      this.SigningBankList =this.SigningBankList.OrderBy(k=>Convert.ToInt32(k.BankSignNum)).ToList();
                  }
                  else
                  {
                      // Publishes an empty list when the service returns null or no signed banks.
                      this.SigningBankList = new List<SigningBank>();
                  }
              });
        }
        #endregion
    }
}
