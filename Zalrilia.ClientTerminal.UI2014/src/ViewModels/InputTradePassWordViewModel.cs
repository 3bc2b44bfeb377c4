/*
 * Backs the trade-password prompt that unlocks the main panel. ConfrimCommand compares the entered
 * TradePassWord with the current trade account's password. On a match it sets
 * UserManager.MainPanelIsUnLock, closes the prompt and broadcasts the flag through the MvvmLight
 * Messenger. Otherwise it clears the flag and shows an error while the prompt stays open.
 * ResetCommand empties the input, and CancleCommand offers to exit by closing the home window.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Resources;
using System.Windows;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    public class InputTradePassWordViewModel : ViewModelBase
    {
        string _tradePassWord;

        public RelayCommand<InputTradePassWordView> ResetCommand
        {
            get 
            {
                return new RelayCommand<InputTradePassWordView>(v =>
                {
                    TradePassWord = string.Empty;
                });
            }
        }

        public RelayCommand<InputTradePassWordView> ConfrimCommand
        {
            get 
            {
                return new RelayCommand<InputTradePassWordView>(v =>
                {
                    string currentPWD = UserManager.CurrentTradeAccount.TradePassword;
                    if (TradePassWord == currentPWD)
                    {
                        UserManager.MainPanelIsUnLock = true;
                        v.Close();
                        // Sent after the prompt closes, so listeners on this token receive the
                        // updated flag value.
                        Messenger.Default.Send(UserManager.MainPanelIsUnLock, Data.Enums.MessengerTokens.MainPanelIsEnableMethodMessengerToken);
                    }
                    else
                    {
                        UserManager.MainPanelIsUnLock = false;
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.APP_WrongPassword, Zalrilia_Resource.APP_Tips);
                    }

                });
            }
        }

        public RelayCommand CancleCommand
        {
            get 
            {
                return new RelayCommand(()=>
                {
                    Home home = ViewModelLocator.HomeView;
                    MessageBoxResult result = MessageBoxHelper.ShowQuestion(home, Zalrilia_Resource.UI2014_IsOrNotExit, Zalrilia_Resource.UI2014_Tips);
                    if (result == MessageBoxResult.Yes)
                    {               
                        // Only a Yes answer closes the home window; any other answer leaves both
                        // windows open.
                        home.Close();
                    }
                });
            }
        }

        public string TradePassWord
        {
            get { return _tradePassWord; }
            set { Set(() => TradePassWord, ref _tradePassWord, value); }
        }
    }
}
