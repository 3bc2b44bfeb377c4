/*
 * Downloads the files listed in an UpdateInfo from the update URL into an Update folder, backs up
 * the current copies, installs the downloads over the application folder and then shuts the
 * application down. Loading the window starts a BackgroundWorker that clears a leftover .old.exe
 * and reports an empty list; its completion, back on the UI thread, starts the first download.
 * Files are fetched one at a time: DownList is a queue, and each successful DownloadFileCompleted
 * dequeues and starts the next until it is empty. UI text is posted through the dispatcher so it
 * can be set from any thread, and on application exit the configured start program is launched if
 * ReStart is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zalrilia.ClientTerminal.Resources;
using System.IO;
using System.Linq;
using System.Net;
using System.IO.Compression;

namespace Zalrilia.ClientTerminal.Update
{
    /// <summary>
    /// UpdateForm.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateForm : Window
    {
        private string localAppFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Downloads land here; DownLoad deletes and recreates it each run so nothing from an
        /// earlier attempt remains.
        /// </summary>
        private string localUpdateFolder = AppDomain.CurrentDomain.BaseDirectory + "Update";

        /// <summary>
        /// Holds copies of the files about to be replaced; BackUpdateFile wipes and refills it
        /// before ReplaceFiles runs.
        /// </summary>
        private string localBackupFolder = AppDomain.CurrentDomain.BaseDirectory + "Update_bak";
        private string msg = string.Empty;
        /// <summary>
        /// Localized messages are read once, when the form is constructed.
        /// </summary>
        private readonly string Update_GetConfigEx = Zalrilia_Resource.UpdateForm_Cs_GetConfigurationFileException.ToString();
        private readonly string APP_Updating = Zalrilia_Resource.UpdateForm_Cs_AppUpdating.ToString();
        private readonly string Update_NoNewFileDowm = Zalrilia_Resource.UpdateForm_Cs_NoNewFileDownload.ToString();
        private readonly string Update_GetServiceFileEx = Zalrilia_Resource.UpdateForm_Cs_GetFileInfoServerError.ToString();
        private readonly string Update_NowDownFile = Zalrilia_Resource.UpdateForm_Cs_DownloadingFile.ToString();
        private readonly string Update_FileAllFinish = Zalrilia_Resource.UpdateForm_Cs_CompleteDownload.ToString();


        /// <summary>
        /// Manifest passed in by the caller; its UpdateFiles list drives download, backup and
        /// replace, and ReStart and StartAppName are read on exit.
        /// </summary>
        private UpdateInfo updateInfos;
        /// <summary>
        /// Base URL that each file's relative name is appended to, with a '/' separator.
        /// </summary>
        private string applictionUpdateUrl;
        WebClient webClient;

        private Queue<UpdateFile> _downList = new Queue<UpdateFile>();
        /// <summary>
        /// 文件列表队列
        /// </summary>
        public Queue<UpdateFile> DownList
        {
            get { return _downList; }
            set { _downList = value; }
        }

        /// <summary>
        /// totalCount is the number of manifest files; totalCount_Completed is incremented as each
        /// file is dequeued, and their ratio drives the overall progress bar.
        /// </summary>
        private float totalCount;
        private float totalCount_Completed;


        /// <summary>
        /// Set once the first download starts and cleared on a download error or after
        /// installation; the completion handler ignores events while it is false.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Stores the URL and manifest and wires handlers; nothing is downloaded until the window
        /// has loaded. The Exit handler is attached to the whole application, so it runs however
        /// the application shuts down.
        /// </summary>
        public UpdateForm(string updateUrl, UpdateInfo updateInfo)
        {
            InitializeComponent();
            this.applictionUpdateUrl = updateUrl;
            this.updateInfos = updateInfo;

            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);

            this.bnt_Close.Click += new RoutedEventHandler(bnt_Close_Click);

            this.MouseDown += new MouseButtonEventHandler(Window_MouseDown);

            Application.Current.Exit += new ExitEventHandler(Current_Exit);
        }

        /// <summary>
        /// 更新界面初始化
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Started from the Loaded handler on the UI thread, so RunWorkerCompleted comes back
            // on that thread and DownLoad creates the WebClient there.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Removes the updater executable that ReplaceFiles moved aside to .old.exe during
                // an earlier self-update.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Zalrilia.ClientTerminal.Update" + ".old.exe"))
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Zalrilia.ClientTerminal.Update" + ".old.exe");
                }

                // With no manifest there is nothing to report here.
                if (updateInfos == null) return;
                // An empty file list only shows the no-new-files message; bw_RunWorkerCompleted
                // checks the same condition and skips downloading.
                if (updateInfos != null && updateInfos.UpdateFiles != null &&
                    !updateInfos.UpdateFiles.Any())
                {
                    // This runs on the worker thread, so the message is posted to the UI
                    // dispatcher.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => { SetMessageText(Update_NoNewFileDowm);}),
                                                               null);
                }
            }
            catch (Exception)
            {
                // Any failure above, such as an .old.exe that cannot be deleted, is reported with
                // the server file-information error message.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => { SetMessageText(Update_GetServiceFileEx); }),
                                                       null);
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops here for an empty list so DownLoad never dequeues from an empty queue, which
            // would throw.
            if (updateInfos != null && updateInfos.UpdateFiles != null && !updateInfos.UpdateFiles.Any())
            {
                return;
            }

            DownLoad();
        }

        /// <summary>
        /// 下载更新文件
        /// </summary>
        public void DownLoad()
        {
            // One WebClient serves all files; its completion handler chains the remaining
            // downloads.
            this.webClient = new WebClient();
            webClient.DownloadProgressChanged +=
                new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);

            // Recursive delete clears partial downloads from a previous run before the folder is
            // recreated.
            if (Directory.Exists(localUpdateFolder))
            {
                Directory.Delete(localUpdateFolder, true);
            }

            Directory.CreateDirectory(localUpdateFolder);

            // Counts every file up front so the overall bar has a fixed denominator.
            totalCount = updateInfos.UpdateFiles.Count;
            foreach (UpdateFile update in updateInfos.UpdateFiles)
            {
                DownList.Enqueue(update);
            }
            {
                // Only the first file is started here; webClient_DownloadFileCompleted dequeues
                // and starts each following one.
                UpdateFile updateFile = DownList.Dequeue();
                totalCount_Completed++;
                msg = Update_NowDownFile + updateFile.FilePath;
                SetMessageText(msg);

                string fileName = updateFile.FilePath;
                // Compressed packages store non-config files as gzip: the extension is swapped for
                // .gz and backslashes become URL slashes, e.g. lib\a.dll with extension .dll
                // becomes lib/a.gz. Config files keep their original name.
                if (updateInfos.IsCompress && !updateFile.IsConfig)
                {
                    fileName = fileName.Substring(0, fileName.LastIndexOf(updateFile.Extension)) + ".gz";
                    fileName = fileName.Replace('\\', '/');
                }
                // The same relative name is used under the Update folder and under the update URL,
                // e.g. {url}/lib/a.gz.
                string localpath = string.Format("{0}/{1}", localUpdateFolder, fileName);

                string remotepath = string.Format("{0}/{1}", applictionUpdateUrl, fileName);

                // Creates the subfolders of the relative path so DownloadFileAsync can write the
                // file.
                FileInfo f = new FileInfo(localpath);
                if (!Directory.Exists(f.DirectoryName))
                    Directory.CreateDirectory(f.DirectoryName);

                // The UpdateFile is passed as user state so the handlers know which file an event
                // belongs to.
                webClient.DownloadFileAsync(new Uri(remotepath), localpath, updateFile);
                isRunning = true;
            }


        }

        /// <summary>
        /// Updates the current-file bar: ProgressPercentage feeds the bar and received/total bytes
        /// the text, e.g. 512 of 2048 bytes shows 25%.
        /// </summary>
        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            float totalbyts = e.TotalBytesToReceive;
            float curBytes = e.BytesReceived;
            int progress = e.ProgressPercentage;
            msg = (e.UserState as UpdateFile).FilePath;

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                           {
                                                               this.pbCurrent.Value = progress;
                                                               this.tbCurrentControl.Text = (curBytes / totalbyts).ToString("0%");
                                                           }), null);
        }

        void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On a failed download the file name and error are shown, isRunning is cleared and no
            // further file is started, so the chain stops and nothing is backed up or replaced.
            if (e.Error != null)
            {
                SetMessageText((e.UserState as UpdateFile).FilePath + e.Error.Message);
                this.isRunning = false;
                return;
            }

            try
            {
                if (!this.isRunning) return;

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                               {
                                                                   // Overall progress: with 4 files and
                                                                   // totalCount_Completed at 1, 100 / 4 * 1 gives 25
                                                                   // and the text shows 25%.
                                                                   this.pbTotal.Value = 100 / totalCount * totalCount_Completed;
                                                                   this.tbControl.Text = (totalCount_Completed / totalCount).ToString("0%");
                                                               }), null);

                // Same steps as the first download in DownLoad; a change to naming or paths must
                // be made in both places.
                if (DownList.Count > 0)
                {
                    UpdateFile updateFile = DownList.Dequeue();
                    totalCount_Completed++;
                    msg = Update_NowDownFile + updateFile.FilePath;
                    SetMessageText(msg);

                    string fileName = updateFile.FilePath;
                    if (updateInfos.IsCompress && !updateFile.IsConfig)
                    {
                        fileName = fileName.Substring(0, fileName.LastIndexOf(updateFile.Extension)) + ".gz";
                        fileName = fileName.Replace('\\', '/');
                    }
                    string localpath = string.Format("{0}/{1}", localUpdateFolder, fileName);

                    string remotepath = string.Format("{0}/{1}", applictionUpdateUrl, fileName);

                    FileInfo f = new FileInfo(localpath);
                    if (!Directory.Exists(f.DirectoryName))
                        Directory.CreateDirectory(f.DirectoryName);

                    webClient.DownloadFileAsync(new Uri(remotepath), localpath, updateFile);
                }
                else
                {
                    // An empty queue means every file has arrived: current files are backed up,
                    // the downloads are copied or unzipped over them, then Shutdown triggers
                    // Current_Exit, which may restart the application.
                    SetMessageText(APP_Updating);
                    BackUpdateFile();
                    ReplaceFiles();
                    SetMessageText(Update_FileAllFinish);
                    isRunning = false;
                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies each manifest file that already exists in the application folder into Update_bak,
        /// keeping its relative folder; files not yet present locally are skipped.
        /// </summary>
        private void BackUpdateFile()
        {
            try
            {
                if (Directory.Exists(localBackupFolder))
                {
                    Directory.Delete(localBackupFolder, true);
                }

                Directory.CreateDirectory(localBackupFolder);

                foreach (UpdateFile f in updateInfos.UpdateFiles)
                {
                    // Manifest paths may use '/'; they are turned into Windows separators, e.g.
                    // lib/a.dll becomes lib\a.dll, and the last backslash (index 3) yields the
                    // subfolder lib to create.
                    string filename = f.FilePath.Replace('/', '\\');
                    if (!File.Exists(localAppFolder + filename)) continue;

                    int index = filename.LastIndexOf("\\", StringComparison.Ordinal);
                    if (index > 0)
                    {
                        // Swapping one character for another keeps the length, so the index found
                        // in filename is valid in FilePath.
                        string dir = f.FilePath.Substring(0, index);
                        Directory.CreateDirectory(localBackupFolder + "\\" + dir);
                    }

                    // Overwrites are allowed, because the backup folder was just recreated but the
                    // manifest may name a path twice.
                    File.Copy(localAppFolder + filename, localBackupFolder + "\\" + filename, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Installs each downloaded file into the application folder, by decompression for
        /// compressed non-config entries and by plain copy otherwise; entries with neither a plain
        /// nor a .gz download are skipped.
        /// </summary>
        private void ReplaceFiles()
        {
            try
            {
                foreach (UpdateFile f in updateInfos.UpdateFiles)
                {
                    // Either form counts as downloaded, because compressed packages store most
                    // files with .gz in place of their extension.
                    bool ret = File.Exists(localUpdateFolder + "\\" + f.FilePath) ||
                                File.Exists(localUpdateFolder + "\\" +
                                f.FilePath.Replace(f.Extension, ".gz"));

                    if (ret)
                    {
                        // The updater's own executable is moved aside to .old.exe before the new
                        // one is written, and bw_DoWork deletes that leftover on a later start.
                        if (f.FilePath == "Zalrilia.ClientTerminal.Update.exe")
                        {
                            File.Move(localAppFolder + f.FilePath, localAppFolder + "Zalrilia.ClientTerminal.Update" + ".old.exe");
                        }

                        // Nested entries need their destination subfolder, e.g. sub\a.dll needs
                        // sub under the application folder.
                        int index = f.FilePath.LastIndexOf("\\", StringComparison.Ordinal);
                        if (index > 0)
                        {
                            string dir = f.FilePath.Substring(0, index);
                            string destdir = localAppFolder + "\\" + dir;
                            if (!Directory.Exists(destdir))
                            {
                                Directory.CreateDirectory(destdir);
                            }
                        }
                        if (updateInfos.IsCompress && !f.IsConfig)
                        {
                            // Replace swaps every occurrence of the extension text, e.g. a.dll
                            // becomes a.gz.
                            string sourceName = localUpdateFolder + "\\" +
                                        f.FilePath.Replace(f.Extension, ".gz");

                            DeCompress(sourceName, localAppFolder + f.FilePath);
                        }
                        else
                        {
                            // Overwrites the existing application file in place.
                            File.Copy(localUpdateFolder + "\\" + f.FilePath, localAppFolder + f.FilePath, true);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inflates a gzip file into targetPath, creating or truncating it, reading 4096 bytes at a
        /// time until Read returns 0.
        /// </summary>
        public static void DeCompress(string sourceName, string targetPath)
        {
            using (Stream inStream = File.OpenRead(sourceName))
            {
                using (FileStream outStream = new FileStream(targetPath, FileMode.Create, FileAccess.Write))
                {
                    // leaveOpen is true, so the input stream is closed by its own using block
                    // rather than by the GZipStream.
                    using (GZipStream gzipStream = new GZipStream(inStream, CompressionMode.Decompress, true))
                    {
                        const int size = 4096;
                        byte[] bytes = new byte[size];
                        int n;
                        while ((n = gzipStream.Read(bytes, 0, bytes.Length)) != 0)
                        {
                            outStream.Write(bytes, 0, n);
                        }
                    }
                    outStream.Flush();
                    outStream.Close();
                }
            }
        }
        /// <summary>
        /// Runs on application exit whatever triggered it, after installation or from the close
        /// button. Disposes the WebClient and, if the manifest asks for a restart and the named
        /// program exists under the application folder, starts it.
        /// </summary>
        private void Current_Exit(object sender, ExitEventArgs e)
        {
            if (this.webClient != null)
            {
                this.webClient.Dispose();
            }

            if (updateInfos == null)
            {
                return;
            }

            if (updateInfos.ReStart)
            {
                string fileName = updateInfos.StartAppName;
                if (!String.IsNullOrEmpty(fileName))
                {
                    string filePath = localAppFolder + fileName;
                    if (File.Exists(filePath))
                    {
                        Process.Start(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Closing ends the whole application, which also runs Current_Exit and so may restart the
        /// configured program even without an update.
        /// </summary>
        private void bnt_Close_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        /// <summary>
        /// Posts the text to the UI thread so it can be called from the background worker and
        /// WebClient callbacks; the text changes later, not before this returns.
        /// </summary>
        private void SetMessageText(string text)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { this.tbMessage.Text = text; }), null);
        }
    }
}
