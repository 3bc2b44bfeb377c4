/*
 * Drives a dialog in which the user must tick three agreement boxes before the agree command is
 * enabled. Agreeing writes a server log entry on a background task and, on success, marks the
 * matching saved account as agreed and closes the dialog with true. Refusing, or closing without a
 * successful agreement, sends a string message on ActiveWindowFlag. Every instance registers for
 * that token in its constructor and reacts by restarting the application. The isCheckAgreeMent
 * flag is shared by the commands so that a close after a successful agreement or a refusal sends
 * no second message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.PC.Common.Extensions;

using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.IBLL;

using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.WPF.Controls.Windows;
using System.Diagnostics;
using System.Reflection;



namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    public class MemberAgreementViewModel:ViewModelBase
    {
         private ILoginService _ILoginService;
         public const string restratCommand = "restart";
         public MemberAgreementViewModel()
        {
            // The login service comes from the default SimpleIoc container, so it must be
            // registered there before this view model is constructed.
            _ILoginService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<ILoginService>() ;


            // The payload is ignored: any string sent on this token, including the null sent by
            // the commands below, triggers a restart.
            Messenger.Default.Register<string>(this, MessengerTokens.ActiveWindowFlag, s =>
            {
                RerunApplication();
            });
            
        }
         /// <summary>  
         /// 重新启动应用程序，以"restart"参数启动新实例后退出当前实例。  
         /// </summary>  
         public static void RerunApplication() 
         {  
             // The entry assembly's location serves as the path of the executable to relaunch,
             // with "restart" as its only argument.
             Assembly app = Assembly.GetEntryAssembly();  
  
             // Start a new instance of the current application.  
             ProcessStartInfo startInfo = new ProcessStartInfo(app.Location, MemberAgreementViewModel.restratCommand);  
             Process.Start(startInfo);  
             
             // The current process exits only when a WPF Application exists; otherwise the new
             // instance is started and this one keeps running.
             if (System.Windows.Application.Current != null)
             {
                 Environment.Exit(0);
             }
         }  

         #region 命令响应
         /// <summary>
         /// True after a successful agreement or a refusal; ClosedCommand sends the restart message
         /// only while it is false.
         /// </summary>
         bool isCheckAgreeMent = false;


         /// <summary>
         /// Returns a new command on every get; the parameter is the dialog window that is closed
         /// on success.
         /// </summary>
         public RelayCommand<Window> AddServerManageLogRelayCommand
         {
             get
             {
                 return new RelayCommand<Window>((view) =>
                 {

                     // The server call runs off the UI thread; all UI work is posted back through
                     // the Dispatcher below.
                     Task.Factory.TryStartNew(() =>
                     {

                         ServerManageLog model = new ServerManageLog();
                         model.Operatorcode = UserManager.CurrentTradeAccount.TradeCode;
                         model.OperationTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                         model.DesValue = UserManager.CurrentTradeAccount.MemberCode;
                         model.FieldName = "客户协议书,入市交易协议书,风险揭示书";
                         model.OperationID = "06010027";
                         int errorCode = _ILoginService.AddServerManageLog(model, UserManager.CurrentTradeAccount);
                         // Set only when errorCode is zero, so closing the dialog after a failed
                         // call still restarts.
                         isCheckAgreeMent = errorCode == 0;
                         // Setting DialogResult and showing message boxes must happen on the UI
                         // thread, hence the dispatch.
                         System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                         {

                             if (errorCode == 0)
                             {
                                 if (UserManager.GetTradeAccounts() !=null)
                                 {
                                     // Saved accounts are matched by UserName against the current
                                     // LoginCode, and only the first match is flagged and saved.
                                     List<UserInfo> UserInfolist = UserManager.GetTradeAccounts().FindAll(k => k.UserName == UserManager.CurrentTradeAccount.LoginCode);
                                     if (UserInfolist != null && UserInfolist.Count > 0)
                                     {
                                         UserInfo UserInfoEntity = UserInfolist[0];
                                         UserInfoEntity.IsAgreement = true;
                                         UserManager.SaveTradeAccount(UserInfoEntity);//保存下这个用户的配置
                                     }
                                 }
                                 MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Bank_SignSuccess, Zalrilia_Resource.APP_Tips, false);
                                 // Setting DialogResult to true closes the dialog with a positive
                                 // result.
                                 view.DialogResult = true;

                             }
                             else
                             {
                                 // On failure the dialog stays open with the flag still false, so
                                 // a later close restarts the application.
                                 ErrorManager.ShowReturnError(errorCode, Zalrilia_Resource.MessageBox_Error_Title, false);
                             }
                         }));

                     });

                 });
             }
         }

         public RelayCommand<MemberAgreement> RefuseCommand
         {
             get
             {
                 return new RelayCommand<MemberAgreement>((view) =>
                 {
                     // The flag is set before DialogResult closes the window, so ClosedCommand, if
                     // it runs on that close, does not send a second restart message.
                     isCheckAgreeMent = true;
                     view.DialogResult = false;

                     Messenger.Default.Send<string>(null, MessengerTokens.ActiveWindowFlag);//发送消息，让界面退出
                 });
             }
         }

         public RelayCommand<MemberAgreement> ClosedCommand
         {
             get
             {
                 return new RelayCommand<MemberAgreement>((view) =>
                 {
                     // Only a close that follows neither a successful agreement nor a refusal
                     // sends the restart message here.
                     if (!isCheckAgreeMent)
                     {
                         Messenger.Default.Send<string>(null, MessengerTokens.ActiveWindowFlag);//发送消息，让界面退出
                     }
                 });
             }
         }
         #endregion


         #region 属性
         private string _FieldNameAgreement;

         public string FieldNameAgreement
         {
             get { return _FieldNameAgreement; }
             set { Set(() => FieldNameAgreement, ref _FieldNameAgreement, value); }
         }

         private bool _CustomIsCheck;

         /// <summary>
         /// Each of the three setters recomputes AgreeIsEnabled as the AND of all three: with
         /// Custom and Market true and Rate false it stays false, and ticking Rate makes it true.
         /// </summary>
         public bool CustomIsCheck
         {
             get { return _CustomIsCheck; }
             set 
             { 
                 Set(() => CustomIsCheck, ref _CustomIsCheck, value);
                 if (_RateIsCheck && _MarketIsCheck && _CustomIsCheck)
                 {
                     AgreeIsEnabled = true;
                 }
                 else
                 {
                     AgreeIsEnabled = false;
                 }
             }
         }

         private bool _MarketIsCheck;

         public bool MarketIsCheck
         {
             get { return _MarketIsCheck; }
             set
             {
                 Set(() => MarketIsCheck, ref _MarketIsCheck, value);
                 if (_RateIsCheck && _MarketIsCheck && _CustomIsCheck)
                 {
                     AgreeIsEnabled = true;
                 }
                 else
                 {
                     AgreeIsEnabled = false;
                 }
             }
         }

         private bool _RateIsCheck;

         public bool RateIsCheck
         {
             get { return _RateIsCheck; }
             set { Set(() => RateIsCheck, ref _RateIsCheck, value);
             if (_RateIsCheck && _MarketIsCheck && _CustomIsCheck)
             {
                 AgreeIsEnabled = true;
             }
             else
             {
                 AgreeIsEnabled = false;
             }
             }
         }

         private bool _AgreeIsEnabled;

         public bool AgreeIsEnabled
         {
             get { return _AgreeIsEnabled; }
             set { Set(() => AgreeIsEnabled, ref _AgreeIsEnabled, value); }
         }
         #endregion
    }

}
