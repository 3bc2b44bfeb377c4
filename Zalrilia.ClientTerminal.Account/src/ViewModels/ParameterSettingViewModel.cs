/*
 * Presents the current trade account's document-fee setting as two opposite flags for a dialog and
 * saves the choice on confirmation. On OK, a background task copies the flag onto the matching
 * saved account, persists it and broadcasts the new value through the MvvmLight messenger. The
 * dialog closes without waiting for that task.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Account.Views;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class ParameterSettingViewModel : ViewModelBase
    {
        /// <summary>
        /// Both flags are read once from the current trade account when the view model is created,
        /// so they start as opposites.
        /// </summary>
        private bool _okCheck = UserManager.CurrentTradeAccount.DocumentFee;
        private bool _noCheck = !UserManager.CurrentTradeAccount.DocumentFee;


        public bool OkCheck
        {
            get { return _okCheck; }
            // Set stores the value and raises a property change so bound controls update.
            set { Set(() => OkCheck, ref _okCheck, value); }
        }


        public bool NoCheck
        {
            get { return _noCheck; }
            set { Set(() => NoCheck, ref _noCheck, value); }
        }


        public RelayCommand<ParameterSettingView> CancelCommand
        {
            get
            {
                return new RelayCommand<ParameterSettingView>(w =>
                                                                  {
                                                                      // Setting DialogResult to false closes the dialog
                                                                      // and leaves the account unchanged.
                                                                      w.DialogResult = false;
                                                                  });
            }
        }


        public RelayCommand<ParameterSettingView> OkCommand
        {
            get
            {
                return new RelayCommand<ParameterSettingView>(w =>
                                                                  {
                                                                      Task.Factory.TryStartNew(() =>
                                                                                                   {
                                                                                                       // Finds the saved account whose UserName matches the
                                                                                                       // current account's LoginCode. If there is no match,
                                                                                                       // nothing is saved and no message is sent.
                                                                                                       var _self = UserManager.GetTradeAccounts().FirstOrDefault(z => z.UserName.Equals(UserManager.CurrentTradeAccount.LoginCode));
                                                                                                       if (_self != null)
                                                                                                       {
                                                                                                           // Only OkCheck is read here. NoCheck has no effect
                                                                                                           // on what is saved.
                                                                                                           UserManager.CurrentTradeAccount.DocumentFee = OkCheck;
                                                                                                           // The saved account keeps the flag as the text
                                                                                                           // "true" or "false".
                                                                                                           _self.DocumentFee = UserManager.CurrentTradeAccount.DocumentFee ? "true" : "false";
                                                                                                           UserManager.SaveTradeAccount(_self);
                                                                                                           // Sends the new bool under the document-fee result
                                                                                                           // token so that listeners can react to the change.
                                                                                                           GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(UserManager.CurrentTradeAccount.DocumentFee, Zalrilia.ClientTerminal.Data.Enums.MessengerTokens.ParameterSettingDocumentFeeResult);
                                                                                                       }
                                                                                                   });

                                                                      // The dialog reports success at once, even if the
                                                                      // background save finds no account.
                                                                      w.DialogResult = true;
                                                                  });
            }
        }
    }
}
