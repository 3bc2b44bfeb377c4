/*
 * View model for a dialog that offers to send an error report. It holds the error text given at
 * construction, an editable user-info text, and a send flag. OK and Cancel close the window passed
 * as the command parameter. ShowErrorInfo writes the parameter view model's error text to
 * Error.txt in the application base directory and asks the shell to open it.
 */
using System;
using System.IO;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using System.Diagnostics;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    public class MessageBoxSendViewModel : ViewModelBase
    {

        #region Field
        /// <summary>
        /// Set only by the one-argument constructor, so it stays null when the parameterless one is
        /// used.
        /// </summary>
        private string error;
        private bool _isSend = false;
        /// <summary>
        /// Prefilled with two localized prompts, one per line, for the user to replace with their
        /// own details.
        /// </summary>
        private string _userInfo = Zalrilia_Resource.MessageBoxSend_ContactInformation + Environment.NewLine + Zalrilia_Resource.MessageBoxSend_ProblemDescription;
        #endregion

        #region constructor

        public MessageBoxSendViewModel()
        {

        }
        public MessageBoxSendViewModel(string error)
        {
            this.error = error;
        }
        #endregion

        #region property
        public bool IsSend
        {
            get { return _isSend; }
            // Set raises PropertyChanged only when the value actually changes.
            set { Set(() => IsSend, ref _isSend, value); }
        }
        public string UserInfo
        {
            get { return _userInfo; }
            set { Set(() => UserInfo, ref _userInfo, value); }
        }
        /// <summary> 
        /// 确认发送命令
        /// </summary>
        public RelayCommand<Window> OKCommand
        {
            get
            {
                return new RelayCommand<Window>((dialog) =>
                    {
                        // Setting DialogResult to true lets the caller's ShowDialog return true,
                        // telling OK apart from Cancel.
                        dialog.DialogResult = true;
                        dialog.Close();
                    });
            }
        }
        /// <summary>
        /// 取消发送命令
        /// </summary>
        public RelayCommand<Window> CancelCommand
        {
            get
            {
                return new RelayCommand<Window>((dialog) =>
                {
                    // DialogResult is left unset here, so ShowDialog returns false.
                    dialog.Close();
                });
            }
        }
        /// <summary>
        /// 查看异常详细报错信息
        /// </summary>
        public RelayCommand<MessageBoxSendViewModel> ShowErrorInfo
        {
            get
            {
                return new RelayCommand<MessageBoxSendViewModel>((info) =>
                {
                    string BaseFilePath = AppDomain.CurrentDomain.BaseDirectory + "Error.txt";
                    // Each click replaces the earlier file, so only the latest error is kept.
                    if (File.Exists(BaseFilePath)) File.Delete(BaseFilePath);
                    FileStream aFile = File.Open(BaseFilePath, FileMode.Create);
                    StreamWriter sw = new StreamWriter(aFile);
                    sw.Write(info.error);
                    sw.Flush();
                    sw.Close();
                    try
                    {
                        ProcessStartInfo pSI = new ProcessStartInfo();
                        pSI.FileName = BaseFilePath;
                        pSI.UseShellExecute = false;
                        pSI.CreateNoWindow = true;
                        // Starting by file name lets the shell open the file with its associated
                        // program.
                        Process.Start(BaseFilePath);
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.ToString());
                        // If opening fails, tells the user the file path so they can open it
                        // themselves.
                        MessageBox.Show(Zalrilia_Resource.MessageBoxSend_SpecificError + BaseFilePath + Zalrilia_Resource.MessageBoxSend_LookOver);
                    }
                });
            }
        }
        #endregion

    }
}
