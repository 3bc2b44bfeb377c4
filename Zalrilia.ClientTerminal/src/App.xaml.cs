/*
 * Runs the WPF client's start-up, shutdown and global error handling. The static constructor
 * copies the DLLs that match the OS bitness and initialises the dispatcher helper and view-model
 * locator before any App instance exists. OnStartup loads string and error resources, checks a
 * named mutex so only one instance runs, shows LoginView and starts the updater process if it is
 * not already running. Unhandled exceptions from the UI dispatcher and from other threads go to
 * two HandleException overloads: one shows a message box, the other offers a report dialog, may
 * mail the report and logs it. OnExit saves the current user's settings, disposes logging and
 * quote subscriptions, then ends the process.
 */
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.Log;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.PC.Common.Helpers;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Zalrilia.ClientTerminal
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Runs once per process, before the App instance is constructed, so the DLLs are already
        /// copied when OnStartup runs.
        /// </summary>
        static App()
        {
            CopySqliteFile();
            DispatcherHelper.Initialize();
            ViewModelLocator.Initialize();
        }

        /// <summary>
        /// 应用程序互斥对象
        /// </summary>
        private Mutex mutexApplication;
        /// <summary>
        /// Read when the App instance is constructed; OnStartup and IsUpdate use it for the member
        /// code, which may be absent when no user has logged in before.
        /// </summary>
        private LastLoginUser lastUser = LastLoginUser.GetLastLoginUser();

        /// <summary>
        /// Set only inside IsUpdate's probe thread, from VersionManager.NeedUpdateResource for the
        /// last user's member code.
        /// </summary>
        private bool bNeedUpdateResource;
        private VersionManager vm;
        private bool isUpdate;

        public App()
        {
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        /// <summary>
        /// Scans every DLL in the folder and reads its "ResourceType" string. "StringResource"
        /// loads the text resources and "ErrorResource" loads the error resources. Because of the
        /// ResourceLoaded checks, the first matching file in enumeration order wins and later ones
        /// are ignored. Files without the key are skipped, and a missing folder loads nothing.
        /// </summary>
        private void LoadResource(string resourceFolder)
        {
            if (Directory.Exists(resourceFolder))
            {
                string[] files = Directory.GetFiles(resourceFolder, "*.dll");
                foreach (string f in files)
                {
                    ZalriLiaResourceManager rm = new ZalriLiaResourceManager(f);
                    if (rm.GetString("ResourceType") != null)
                    {
                        if (rm.GetString("ResourceType") == "StringResource")
                        {
                            if (!Zalrilia_Resource.ResourceLoaded)
                            {
                                Zalrilia_Resource.Resource(new ZalriLiaResourceManager(f));
                            }
                        }
                        else if (rm.GetString("ResourceType") == "ErrorResource")
                        {
                            if (!ErrorResources.ResourceLoaded)
                            {
                                ErrorResources.Resource(new ErrorResourceManager(f));
                            }
                        }
                    }
                }
            }
        }
        protected override void OnStartup(StartupEventArgs e)
        {

            //初始化配置信息
            ApplicationParameter.InitializeSystemConfig();
            vm = new VersionManager();

            base.OnStartup(e);
            ApplicationParameter.LoginGuid = Guid.NewGuid().ToString();


            LastLoginUser up = LastLoginUser.GetLastLoginUser();
            // Resources are looked up in a fixed order: the last user's member folder, then the
            // update folder under SysConfigFolderPath, then parameterless managers. Each later
            // source fills only the kind of resource that is still unloaded.
            if (up != null && Directory.Exists(up.MemberPath))
            {
                LoadResource(up.MemberPath);
                if (!Zalrilia_Resource.ResourceLoaded || !ErrorResources.ResourceLoaded)
                {
                    LoadResource(Path.Combine(UserManager.SysConfigFolderPath, ApplicationParameter.UpdateFolderName));
                }
                if (!Zalrilia_Resource.ResourceLoaded)
                {
                    Zalrilia_Resource.Resource(new ZalriLiaResourceManager());
                }
                if (!ErrorResources.ResourceLoaded)
                {
                    ErrorResources.Resource(new ErrorResourceManager());
                }
            }
            else if (Directory.Exists(Path.Combine(UserManager.SysConfigFolderPath, ApplicationParameter.UpdateFolderName)))
            {
                LoadResource(Path.Combine(UserManager.SysConfigFolderPath, ApplicationParameter.UpdateFolderName));
                if (!Zalrilia_Resource.ResourceLoaded)
                {
                    Zalrilia_Resource.Resource(new ZalriLiaResourceManager());
                }
                if (!ErrorResources.ResourceLoaded)
                {
                    ErrorResources.Resource(new ErrorResourceManager());
                }
            }
            else
            {
                // With neither folder present, both resource kinds come straight from the
                // parameterless managers.
                Zalrilia_Resource.Resource(new ZalriLiaResourceManager());
                ErrorResources.Resource(new ErrorResourceManager());
            }
            // Texts must be loaded before this point, because the single-instance message below
            // reads Zalrilia_Resource.
            ShutdownMode = ShutdownMode.OnLastWindowClose;
            // Starts false so that a mutex already owned elsewhere falls through to the
            // single-instance message.
            bool canCreateNew = false;
            // A "restart" argument skips the mutex entirely: canCreateNew is forced true and
            // mutexApplication stays null, so OnExit has nothing to release.
            if (!e.Args.Contains("restart"))
            {
                // Backslashes are stripped because Windows treats them in mutex names as a
                // namespace separator; for example "C:\Apps\Client.exe" becomes
                // "C:AppsClient.exe". The mutex is requested as initially owned, and canCreateNew
                // is true only if this call created it.
                mutexApplication = new Mutex(true, Process.GetCurrentProcess().MainModule.FileName.Replace("\\", string.Empty), out canCreateNew);
            }
            else
            {
                canCreateNew = true;
            }
            if (canCreateNew)
            {
                LoginView mainWindow = new LoginView();
                this.MainWindow = mainWindow;
                mainWindow.Show();
                // Starts the updater only when no process with its name is running. The argument
                // is "<update URL>,<member code>", with an empty member code when there is no last
                // user.
                if (!IsRun())
                {
                    string strAppFullPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "Zalrilia.ClientTerminal.Update.exe");
                    string prArg = string.Format("{0},{1}", ApplicationParameter.ApplictionUpdateUrl, lastUser == null ? string.Empty : lastUser.MemberCode);
                    Process.Start(strAppFullPath, prArg);
                }
            }
            else
            {
                // The message box text comes from the resources loaded above. Environment.Exit
                // then ends the process without showing any window.
                MessageBoxHelper.ShowInfo(null, Zalrilia_Resource.APP_OnlySingleExe, Zalrilia_Resource.APP_Tips, true);
                Environment.Exit(0);
            }
        }
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // ReleaseMutex must run on the thread that acquired the mutex; here that is the UI
                // thread that ran OnStartup.
                if (mutexApplication != null)
                {
                    mutexApplication.ReleaseMutex();
                }
                // Copies the trade account's colour and layout styles and the logout time onto
                // CurrentUser, saves it, and then writes the logout log.
                if (UserManager.CurrentTradeAccount != null)
                {
                    UserManager.CurrentUser.LogoutTime = DateTime.Now;
                    UserManager.CurrentUser.ColorStyle = UserManager.CurrentTradeAccount.ColorStyle;
                    UserManager.CurrentUser.LayoutStyle = UserManager.CurrentTradeAccount.LayoutStyle;
                    UserManager.SaveTradeAccount(UserManager.CurrentUser);
                    LogManager.WriteLogoutLog(UserManager.CurrentTradeAccount);
                }
                Zalrilia.Log.FileLog.Default.Dispose();
                ViewModelLocator.Cleanup();
                UI2014.Utilities.QuoteSubscribeHelper.Dispose();
            }
            catch (Exception)
            {
                // If any cleanup step throws, the process ends at once with exit code 0.
                Environment.Exit(0);
            }
            finally
            {
                base.OnExit(e);
                // Ends the process with code 0 whatever the exit code in e is, so any threads that
                // are still running do not keep it alive.
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// CurrentDomain_UnhandledException
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ZalriliaException is only shown to the user. Any other exception is mailed and
                // logged.
                ZalriliaException ex = e.ExceptionObject as ZalriliaException;
                if (ex != null)
                {
                    // Overload resolution picks HandleException(ZalriliaException) here and the
                    // Exception overload for other exception types.
                    HandleException(ex);
                }
                else if (e.ExceptionObject is Exception)
                {
                    HandleException(e.ExceptionObject as Exception);
                }
            }
            catch (Exception ex)
            {
                // A failure while handling is itself routed to the general overload, which shows
                // the report dialog.
                HandleException(ex);
            }
        }

        /// <summary>
        /// App_DispatcherUnhandledException
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                ZalriliaException ex = e.Exception as ZalriliaException;
                if (ex == null)
                {
                    HandleException(e.Exception);
                }
                else
                {
                    HandleException(ex);
                }
                // Marking the exception handled keeps the application running after a
                // dispatcher-thread exception.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // A failure while handling is wrapped as a ZalriliaException with
                // UnknownClientErrorCode, so the user sees only a message box.
                HandleException(new ZalriliaException(ExceptionManager.UnknownClientErrorCode, ex));
            }
        }
        private void HandleException(ZalriliaException e)
        {
            //根据异常类型做相应的处理
            MessageBoxHelper.ShowInfo(e.Message, Zalrilia_Resource.Bank_ErrotTips, false);
        }
        private void HandleException(Exception e)
        {
            string error;
            try
            {
                // The user sees the error in MessageBoxSend and adds contact details; the report is
                // mailed only when sent from there. The dialog runs on the UI thread.
                string userInfo = null;
                // Invoke blocks the calling thread until the dialog closes; userInfo is captured
                // by the lambda and is set only when the dialog returns true.
                Dispatcher.Invoke(new Action(() =>
                {
                    MessageBoxSend box = new MessageBoxSend { DataContext = new MessageBoxSendViewModel(e.ToString()) };
                    if (box.ShowDialog() == true)
                    {
                        userInfo = ((MessageBoxSendViewModel)box.DataContext).UserInfo;
                    }
                }));
                //发送错误邮件
                if (userInfo != null)
                MailSendHelper.MailSend(ApplicationParameter.ToAddress, "errorreport@mail.example", "SMTP_PASSWORD_PLACEHOLDER", "smtp.163.com", 25
                    , ApplicationParameter.TradeSystemName, ApplicationParameter.ExchangeName + ApplicationParameter.Version, e.ToString() + Environment.NewLine + userInfo, string.Empty, out error);
                // The error is logged whether or not a report was mailed.
                LogHelper.WriteError(this.GetType(), e.ToString());
            }
            catch (Exception ex)
            {
                // Failures in the dialog, the mail or the log are written to the log and not
                // rethrown.
                LogHelper.WriteError(this.GetType(), ex.ToString());
            }
        }

        private bool IsRun()
        {
            bool state = false;
            // Looks up the updater by process name, so any running process with that name counts
            // as the updater.
            Process[] pPro = Process.GetProcessesByName("Zalrilia.ClientTerminal.Update");
            if (pPro != null && pPro.Length > 0)
            {
                state = true;
            }
            return state;
        }
        private bool IsUpdate()
        {
            bool isUpdate = false;
            
            // Checks for an update only when the configuration value is exactly "1". Otherwise the
            // result is false, but it is still broadcast below.
            if (ApplicationParameter.ApplictionIsUpdate == "1")
            {
                try
                {
                    bool isLive = false;
                    bool isFinish = false;
                    System.Threading.Thread th = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            var split = ApplicationParameter.ApplictionUpdateUrl.Replace("http://", "");
                            int uriPortIndex = split.IndexOf(":");
                            int uriSpeIndex = split.IndexOf("/");
                            string hostName = split.Substring(0, uriPortIndex);
                            string hostPort = split.Substring(uriPortIndex + 1, uriSpeIndex - uriPortIndex - 1);
                            if (lastUser != null && lastUser.MemberCode != null)
                            {
                                bNeedUpdateResource = vm.NeedUpdateResource(lastUser.MemberCode);
                            }
                            //判断更新服务是否可用
                            TcpClient tc = new TcpClient(hostName, int.Parse(hostPort));
                            tc.Close();
                            isLive = true;
                        }
                        catch (Exception ex)
                        {
                            Zalrilia.PC.Common.Helpers.LogHelper.WriteError(typeof(UI2014.ViewModels.LoginViewModel), ex.ToString());
                        }
                        isFinish = true;
                    });
                    th.Start();
                    // Acts as a watchdog: it polls isFinish once a second for at most five
                    // seconds, then aborts the probe thread if it has not finished.
                    System.Threading.Tasks.Task ts = Task.Factory.TryStartNew(() =>
                    {
                        int i = 1;
                        do
                        {
                            System.Threading.Thread.Sleep(1000);
                            if (isFinish)
                            {
                                break;
                            }
                            i++;
                        }
                        while (i <= 5);
                        if (!isFinish)
                        {
                            th.Abort();
                        }
                    });
                    // Blocks the caller until the watchdog task ends, so isLive is read only after
                    // the probe has finished or been aborted.
                    ts.Wait();
                    if (isLive)
                    {
                        System.Version clientV = new System.Version(ApplicationParameter.Version);
                        VersionManager vm = new VersionManager();
                        string sv = vm.GetServerVersion();
                        if (string.IsNullOrEmpty(sv))
                        {
                            isUpdate = false;
                        }
                        System.Version serverV = new System.Version(sv);
                        // A negative comparison means the server version is newer; for example,
                        // client 1.2.0 against server 1.3.0 gives -1 and sets isUpdate to true.
                        int version = clientV.CompareTo(serverV);
                        if (version < 0)
                        {
                            isUpdate = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Zalrilia.PC.Common.Helpers.LogHelper.WriteError(typeof(UI2014.ViewModels.LoginViewModel), ex.ToString());
                }
            }
            else
            {
                isUpdate = false;
            }
            // Broadcasts the result under MessengerTokens.IsUpdateContext to any recipient
            // registered for that token, then returns it.
            Messenger.Default.Send(isUpdate, MessengerTokens.IsUpdateContext);
            return isUpdate;
        }

        /// <summary>
        /// Picks the x64 or x86 folder by operating-system bitness. Existing files in the base
        /// folder are overwritten on every start, except one in use by another process, which is
        /// kept. A missing folder, or one without DLLs, copies nothing.
        /// </summary>
        private static void CopySqliteFile()
        {
            // The folder is chosen by the operating system's bitness, not by the bitness of this
            // process.
            bool is64 = Environment.Is64BitOperatingSystem;
            string install = AppDomain.CurrentDomain.BaseDirectory;
            install = Path.Combine(install, is64 ? @"x64" : @"x86");
            DirectoryInfo di = new DirectoryInfo(install);
            if (di.Exists)
            {
                FileInfo[] fis = di.GetFiles("*.dll", SearchOption.TopDirectoryOnly);
                // Without any DLLs there is nothing to copy, so the method returns early.
                if (!fis.Any())
                {
                    return;
                }
                foreach (FileInfo f in fis)
                {
                    try
                    {
                        // Overwrites the copy in the base folder. An IOException, such as a file
                        // locked by another process, skips that file and the loop moves on to the
                        // next one.
                        f.CopyTo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f.Name), true);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
    }
}
