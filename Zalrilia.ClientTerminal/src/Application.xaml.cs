/*
 * Starts the WPF client terminal and handles its shutdown and unhandled errors. The static
 * constructor copies DLLs for the current bitness into the base folder and sets up the MVVM
 * helpers, and the instance constructor hooks both unhandled-exception events. OnStartup loads
 * string and error resources from the last user's member folder, then from the update folder, and
 * falls back to default managers. It then enforces a single instance with a mutex named from the
 * executable path, shows the login window, and may launch the updater process. OnExit saves the
 * current account's logout state, disposes logging and quote subscriptions, and forces the process
 * to end. IsUpdate probes the update server under a five-second watchdog, compares versions and
 * broadcasts the result through the MVVM Light messenger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
namespace Zalrilia.ClientTerminal {
    using System.Threading;

    using Zalrilia.ClientTerminal.CustomException;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Model;
    using Zalrilia.ClientTerminal.Infrastructure.Helpers;
    using Zalrilia.ClientTerminal.Infrastructure.Utilities;
    using Zalrilia.ClientTerminal.Resources;
    using Zalrilia.ClientTerminal.UI2014;
    using Zalrilia.ClientTerminal.UI2014.Utilities;
    using Zalrilia.ClientTerminal.UI2014.ViewModels;
    using Zalrilia.ClientTerminal.UI2014.Views;
    using Zalrilia.PC.Common.Extensions;
    using Zalrilia.PC.Common.Helpers;
    using Zalrilia.WPF.Controls.Windows;

    using GalaSoft.MvvmLight.Messaging;
    using Log;
    using MessageBox = Zalrilia.WPF.Controls.Windows.MessageBoxHelper;

    public partial class App {

        /// <summary>
        /// 应用程序局部互斥量
        /// </summary>
        private Mutex mutexApplication = null;
        /// <summary>
        /// Written only by IsUpdate's worker thread, from VersionManager.NeedUpdateResource for the
        /// last user's member code.
        /// </summary>
        bool bNeedUpdateResource = false;
        /// <summary>
        /// Created in OnStartup. IsUpdate's worker thread uses this field, while its version
        /// comparison uses a separate local VersionManager.
        /// </summary>
        private VersionManager vm;
        private bool isUpdate;

         /// <summary>
         /// Runs once, before the first App instance exists, so the DLL copy and the dispatcher and
         /// locator setup come before the constructor and OnStartup.
         /// </summary>
         static App()
        {
           CopySqliteFile();
            // MVVM init code
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
            ViewModelLocator.Initialize();

        }

        public App()
        {
            // Errors handling
            DispatcherUnhandledException += this.App_DispatcherUnhandledException;
            // This event also sees exceptions from non-UI threads, which
            // DispatcherUnhandledException does not, but it cannot mark them handled.
            AppDomain.CurrentDomain.UnhandledException += this.CurrentDomain_UnhandledException;
        }
        /// <summary>
        /// Initialized when the App instance is constructed, before OnStartup runs. It is null when
        /// there is no last user, and OnStartup and IsUpdate both check for that.
        /// </summary>
        private LastLoginUser lastUser = LastLoginUser.GetLastLoginUser();
        /// <summary>
        /// Nothing happens if the folder is missing. Every top-level DLL is opened and its
        /// "ResourceType" string picks the slot it fills. DLLs with no such key or an unknown type
        /// are skipped.
        /// </summary>
        private void LoadResource(String resourceFolder)
        {
            if (System.IO.Directory.Exists(resourceFolder))
            {
                String[] arrs = System.IO.Directory.GetFiles(resourceFolder,"*.dll");

                foreach (var s in arrs)
                {
                    ZalriLiaResourceManager mrm=new ZalriLiaResourceManager(s);
                    if (mrm.GetString("ResourceType")!=null)
                    {
                        if (mrm.GetString("ResourceType")=="StringResource")
                        {
                            // The ResourceLoaded flag makes the first matching DLL win, so later
                            // DLLs of the same type are ignored. Directory.GetFiles does not
                            // guarantee any order.
                            if(Zalrilia_Resource.ResourceLoaded==false)
                                Zalrilia_Resource.Resource(new ZalriLiaResourceManager(s));
                        }
                        else if (mrm.GetString("ResourceType")=="ErrorResource")
                        {
                            if (ErrorResources.ResourceLoaded==false)
                                ErrorResources.Resource(new ErrorResourceManager(s));
                        }
                    }
              
                }

            }
        
        }
        /// <summary>
        /// InitializeSystemConfig runs first because the VersionManager and every
        /// ApplicationParameter value read below depend on it.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            ApplicationParameter.InitializeSystemConfig();
            vm = new VersionManager();
            base.OnStartup(e);

            // A fresh GUID is made on every launch, so each session has its own login id.
            ApplicationParameter.LoginGuid = Guid.NewGuid().ToString();

            LastLoginUser user = LastLoginUser.GetLastLoginUser();
            // Resources are tried in order: member folder, then the update folder for any kind
            // still missing, then the defaults. Example: the member folder holds only a
            // StringResource DLL, so the update folder supplies the error resource, or the default
            // ErrorResourceManager does if it has none.
            if (user != null && Directory.Exists(user.MemberPath))
            {
                LoadResource(user.MemberPath);
                if (!Zalrilia_Resource.ResourceLoaded || !ErrorResources.ResourceLoaded)
                {
                    // The whole update folder is scanned, but the flag checks in LoadResource keep
                    // whatever the member folder already loaded.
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
                // With neither folder present, both default managers are set without checking the
                // flags.
                Zalrilia_Resource.Resource(new ZalriLiaResourceManager());
                ErrorResources.Resource(new ErrorResourceManager());
            }

            // Closing whichever window is MainWindow ends the application. The login view is made
            // MainWindow below.
            ShutdownMode = ShutdownMode.OnMainWindowClose;

            bool createdNew = false;
            // A "restart" argument skips the mutex: createdNew is forced true and mutexApplication
            // stays null, so OnExit has nothing to release. Because backslashes are stripped from
            // the full executable path to form the name, copies started from different paths do
            // not block each other.
            if (((IEnumerable<string>)e.Args).Contains("restart"))
                createdNew = true;
            else
                mutexApplication = new Mutex(true, Process.GetCurrentProcess().MainModule.FileName.Replace("\\", string.Empty), out createdNew);
            if (!createdNew)
            {
                // Another instance already holds the mutex; this one does not own it.
                mutexApplication.Close();
                mutexApplication = null;
                // Shutdown is requested before any window exists, and the return skips the login
                // view and the updater launch.
                Shutdown();
                return;
            }

            var loginView = new LoginView();
            this.MainWindow = loginView;
            this.MainWindow.Show();
            // The updater starts only when no updater process is running, the update flag parses
            // to 1 and an update URL is set. Its argument is the URL and the member code joined by
            // a comma, with nothing after the comma when there is no last user.
            if (!IsRun())
            {
                int num = 0;
                if (int.TryParse(ApplicationParameter.ApplictionIsUpdate, out num) && num == 1 &&
                    !string.IsNullOrEmpty(ApplicationParameter.ApplictionUpdateUrl))
                {
                    String strFilePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory,
                        "Zalrilia.ClientTerminal.Update.exe");
                    String strArgument = string.Format("{0},{1}", ApplicationParameter.ApplictionUpdateUrl,
                        lastUser == null ? string.Empty : lastUser.MemberCode);
                    Process.Start(strFilePath, strArgument);
                }
            }
        }

        /// <summary>
        /// The mutex is released first. Then account state is saved, and then logging, view models
        /// and quote subscriptions are disposed.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // Null when "restart" skipped the mutex, so ReleaseMutex is called only on a mutex
                // this process created and owns.
                if (mutexApplication != null)
                {
                    mutexApplication.ReleaseMutex();
                }
                // The logout time and the trade account's color and layout styles are copied onto
                // CurrentUser before it is saved and the logout is logged.
                if (
                  UserManager.CurrentTradeAccount != null)
                {

                    UserManager.CurrentUser.LogoutTime = DateTime.Now;
                    UserManager.CurrentUser.ColorStyle = UserManager.CurrentTradeAccount.ColorStyle;
                    UserManager.CurrentUser.LayoutStyle = UserManager.CurrentTradeAccount.LayoutStyle;
                    UserManager.SaveTradeAccount(UserManager.CurrentUser);
                    LogManager.WriteLogoutLog(UserManager.CurrentTradeAccount);

                }
                FileLog.Default.Dispose();
                ViewModelLocator.Cleanup();
                QuoteSubscribeHelper.Dispose();
            }
            catch (Exception _ex)
            {
                Environment.Exit(0);
            }
            finally
            {
                base.OnExit(e);
                // The process ends with exit code 0 after base.OnExit, whatever
                // ExitEventArgs.ApplicationExitCode holds.
                Environment.Exit(0);
            }
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // The static type picks the overload. A ZalriliaException is shown to the user,
                // and any other exception is mailed and logged without any UI.
                var me = e.ExceptionObject as ZalriliaException;

                if (me != null)
                {
                    this.HandleException(me);
                }
                else if (e.ExceptionObject is Exception)
                {
                    this.HandleException((Exception)e.ExceptionObject);
                }
            }
            catch (Exception _ex)
            {
                this.HandleException(_ex);
            }
        }

        /// <summary>
        /// Setting Handled keeps the application running after a UI-thread exception. If handling
        /// throws, Handled stays false and the new error is wrapped with the unknown-client error
        /// code and shown as a message.
        /// </summary>
        void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                var me = e.Exception as ZalriliaException;
                if (me == null)
                {
                    this.HandleException(e.Exception);
                }
                else
                {
                    this.HandleException(me);
                }

                e.Handled = true;
            }
            catch (Exception _ex)
            {
                this.HandleException(new ZalriliaException(ExceptionManager.UnknownClientErrorCode, _ex));
            }
        }

        /// <summary>
        /// Shows only the exception's message, with the error-tips resource string as the caption.
        /// </summary>
        private void HandleException(ZalriliaException e)
        {
            Zalrilia.WPF.Controls.Windows.MessageBoxHelper.ShowInfo(e.Message, Zalrilia_Resource.Bank_ErrotTips, false);
        }

        /// <summary>
        /// The exception text is mailed first and logged afterwards. If the mail call throws, only
        /// that mail failure is logged and the original exception text is not. The out result is
        /// never inspected.
        /// </summary>
        private void HandleException(Exception e)
        {
            string result = "";

            try
            {
                MailSendHelper.MailSend(ApplicationParameter.ToAddress, "error-report@mail.example", "<SMTP_PASSWORD>", "smtp.163.com"
                , 25, ApplicationParameter.TradeSystemName, ApplicationParameter.ExchangeName + ApplicationParameter.Version, e.ToString() + Environment.NewLine, string.Empty,
                out result);

                LogManager.WriteLog(typeof(App), "HandleException", e.ToString());
            }
            catch (Exception _ex)
            {
                LogManager.WriteLog(typeof(App), "HandleException", _ex.ToString());
            }
        }
        /// <summary>
        /// True when any process named Zalrilia.ClientTerminal.Update exists. The name is matched
        /// without the ".exe" extension.
        /// </summary>
        private bool IsRun()
        {
            bool result = false;
            var processList = Process.GetProcessesByName("Zalrilia.ClientTerminal.Update");
            if (processList != null && processList.Length > 0)
            {
                result = true;
            }
            return result;
        }

        #region 判断是否需要更新

        private bool IsUpdate()
        {
            bool result = false;
            if (ApplicationParameter.ApplictionIsUpdate == "1")
            {
                try
                {
                    bool blFinish = false;
                    bool blLive = false;

                    Thread th = new Thread(() =>
                    {
                        try
                        {
                            String strDownIP = ApplicationParameter.ApplictionUpdateUrl.Replace("http://", "");
                            int intSplit = strDownIP.IndexOf(":");
                            int intSplit1 = strDownIP.IndexOf("/");

                            String _strIP = strDownIP.Substring(0, intSplit);
                            String port = strDownIP.Substring(intSplit + 1, intSplit1 - intSplit - 1);

                            if (lastUser != null && lastUser.MemberCode != null)
                            {
                                bNeedUpdateResource = vm.NeedUpdateResource(lastUser.MemberCode);
                            }
                            //服务端IP;端口
                            System.Net.Sockets.TcpClient conn = new System.Net.Sockets.TcpClient(_strIP, int.Parse(port));
                            conn.Close();
                            blLive = true;
                        }
                        catch (Exception _ex)
                        {
                            LogManager.WriteLog(typeof(LoginViewModel), "IsUpdate", _ex.ToString());
                        }
                        blFinish = true;
                    });
                    th.Start();

                    // The watchdog sleeps one second at a time and stops early once blFinish is
                    // set, for at most five checks (validateTime 1 to 5). If the probe is still
                    // running, the worker thread is aborted. task.Wait therefore blocks the caller
                    // for about five seconds at most.
                    var task = Task.Factory.TryStartNew(() =>
                    {
                        int validateTime = 1;
                        do
                        {
                            Thread.Sleep(1000);
                            if (blFinish == true) break;
                            validateTime++;
                        } while (validateTime <= 5);
                        if (!blFinish)
                        {
                            th.Abort();
                        }

                    });
                    task.Wait();
                    // blLive is true only if the TCP connection opened, so an unreachable server
                    // leaves result false.
                    if (blLive)
                    {
                        //当前版本
                        Version myVersion = new Version(ApplicationParameter.Version);
                        VersionManager vm = new VersionManager();
                        String tempversion = vm.GetServerVersion();
                        if (string.IsNullOrEmpty(tempversion))
                        {
                            result = false;
                        }
                        //检测服务器上的版本
                        Version serversion = new Version(tempversion);

                        int num = myVersion.CompareTo(serversion);
                        if (num < 0)
                        {
                            result = true;
                        }
                    }

                }
                catch (Exception _ex)
                {
                    //更新文件判断出错，为避免影响交易，默认不更新
                    LogManager.WriteLog(typeof(LoginViewModel), "IsUpdate", _ex.ToString());
                }
            }

            // The result is broadcast on the OnStatusChanging token every time, including false
            // after any error.
            Messenger.Default.Send<bool>(result, MessengerTokens.OnStatusChanging);
            return result;
        }

        #endregion
        /// <summary>
        /// 解决交易服务器和客户端 编译时环境的不一致，所产生的问题；服务器编译32为程序,这里将解压文件COPY到bin目录下
        /// </summary>
        private static void CopySqliteFile()
        {            
            // The folder is chosen by the bitness of the operating system. Only top-level DLLs are
            // copied, and existing files in the base folder are overwritten unless they are in
            // use. If the folder is missing or holds no DLLs, nothing is copied.
            bool Is64Bit = Environment.Is64BitOperatingSystem;
            string binPath= AppDomain.CurrentDomain.BaseDirectory;
            binPath = Path.Combine(binPath, Is64Bit ? "x64" : "x86");
            DirectoryInfo dicInfo = new DirectoryInfo(binPath);
            if (dicInfo.Exists)
            {
                FileInfo[] filesList = dicInfo.GetFiles("*.dll", SearchOption.TopDirectoryOnly);
                if (!filesList.Any())
                    return;
                foreach (FileInfo f in filesList)
                {
                    try
                    {
                        f.CopyTo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f.Name),true);
                    }
                    catch (IOException)
                    {
                        // The target is in use by another process; keep the existing copy.
                    }
                }
            }
        }
     
    }
}
