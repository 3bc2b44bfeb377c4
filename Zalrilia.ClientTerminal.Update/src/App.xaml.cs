/*
 * Starts the updater from one command-line argument of the form updatePath,memberCode and passes
 * both parts to UpdateManage.RunUpdate. If it returns work to do, UpdateForm opens with it; with
 * no argument or nothing to update, the process exits with code 0. An unhandled exception on the
 * UI thread also ends the process.
 */
using System.Windows;
using System;

namespace Zalrilia.ClientTerminal.Update
{
    public partial class App : Application
    {
        private App()
        {
            DispatcherUnhandledException += App_DispatcherUnhandledException;
        }

        void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                // Exceptions that wrap a socket failure exit without a message; others are shown
                // first. In both cases the process exits below, so setting Handled does not keep
                // it running.
                if (!(e.Exception.InnerException is System.Net.Sockets.SocketException))
                {
                    TipsWindow win = new TipsWindow(e.Exception.Message);
                    win.ShowDialog();

                    e.Handled = true;
                }
            }
            catch (Exception) { }
            Environment.Exit(0);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            if(e.Args.Length > 0){
                string[] prams = e.Args[0].Split(',');
                // Set before RunUpdate runs so that closing its prompt dialog does not count as
                // the last window closing.
                this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                if (prams.Length == 2)
                {
                    string updatePath = prams[0];//updatePath
                    string memberCode = prams[1];//会员编号
                    UpdateInfo updateInfo = UpdateManage.RunUpdate(updatePath, memberCode);
                    if (updateInfo != null)
                    {
                        UpdateForm mainWindow = new UpdateForm(updatePath, updateInfo);
                        this.MainWindow = mainWindow;
                        mainWindow.Show();
                    }
                    else
                    {
                        Environment.Exit(0);
                    }

                }
                return;
            }
              Environment.Exit(0);
        }
    } 
}
