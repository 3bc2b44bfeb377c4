/*
 * Changes the trade password. OKCommand checks the inputs in this order: the old password against
 * the current account, then the new password's length, then the confirmation. It shows a message
 * and stops at the first failure. The change request runs on a background task through the
 * business service proxy for the account's login code. The result is shown back on the UI thread,
 * where success closes the dialog. The cached account gets the new password only when the return
 * code is zero.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 修改交易密码：原密码须与当前账户一致，新密码至少 6 位且两次输入相同，经会员业务服务修改
    /// </summary>
    public class TradePWDModifyViewModel : ViewModelBase
    {
        public string OldPassword { get; set; }

        public string NewPassword { get; set; }

        public string ConfirmPassword { get; set; }

        public RelayCommand<TradePWDModifyView> OKCommand
        {
            get
            {
                return new RelayCommand<TradePWDModifyView>(view =>
                {
                    // Exact, case-sensitive comparison with the password held on the current
                    // account, made before any request is sent.
                    if (OldPassword != UserManager.CurrentTradeAccount.TradePassword)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.APP_WrongPassword, Zalrilia_Resource.APP_Tips);
                        return;
                    }
                    // Whitespace-only input, or fewer than six characters, is rejected: "abc12"
                    // (5) fails, "abc123" passes.
                    if (string.IsNullOrWhiteSpace(NewPassword) || NewPassword.Length < 6)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.UI2014_AccountNotLessThan6Characters, Zalrilia_Resource.APP_Tips);
                        return;
                    }
                    if (NewPassword != ConfirmPassword)
                    {
                        // A mismatch between the two new entries reuses the wrong-password
                        // message.
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.APP_WrongPassword, Zalrilia_Resource.APP_Tips);
                        return;
                    }
                    // The account is captured before the task starts, so the request and the
                    // password update stay tied to this account.
                    var account = UserManager.CurrentTradeAccount;
                    Task.Factory.TryStartNew(() =>
                    {
                        int errorCode;
                        var proxy = LinkerHelper.GetBizServiceProxy(account.LoginCode);
                        var response = proxy == null ? null : proxy.ModifyAccountLoginPwd(new ModifyAccountLoginPwdRequest
                        {
                            TradeCode = account.TradeCode,
                            OldLoginPWD = OldPassword,
                            NewLoginPWD = NewPassword
                        });
                        // A missing proxy and a null response both become the request-timeout
                        // error code, so they share the error display below.
                        errorCode = response == null ? ExceptionManager.ReqeustTimeOutError : response.ReturnCode;
                        if (errorCode == 0)
                        {
                            // Updated on the worker thread before the UI is told, so later
                            // old-password checks compare against the new value.
                            account.TradePassword = NewPassword;
                        }
                        // BeginInvoke moves the message box and the DialogResult change onto the
                        // UI thread, which owns the view.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (errorCode == 0)
                            {
                                MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Order_Success_Result, Zalrilia_Resource.APP_Tips);
                                view.DialogResult = true;
                            }
                            else
                            {
                                // Non-zero codes, including the timeout code, are shown through
                                // ErrorManager.
                                ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.APP_Tips);
                            }
                        }));
                    });
                });
            }
        }

        public RelayCommand<TradePWDModifyView> CancelCommand
        {
            get { return new RelayCommand<TradePWDModifyView>(view => view.DialogResult = false); }
        }
    }
}
