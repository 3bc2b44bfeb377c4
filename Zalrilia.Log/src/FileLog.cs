/*
 * Buffers log entries in memory and writes them to text files from a background thread. Every
 * Write overload ends in the four-argument Write, which filters by the EntryType mask, adds a
 * LogLine to the shared LogCache under syncWriteLock and passes it to MessageShower. The
 * constructor starts a loop that runs WriteLogInternal roughly every two seconds. Each run
 * switches to a new file when size, age or date limits are passed, writes a header into new files,
 * deletes old files when the folder exceeds its disk budget, and flushes the cache once it holds
 * CacheLines entries. Dispose stops the loop and flushes whatever is left through WriteCache.
 */
namespace Zalrilia.Log {

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// 日志记录类
    /// </summary>
    /// <remarks>
    /// 请重视disk中日志文件的使用情况，敬请留意
    /// 自动调取的Log文件的路径是Application.StartupPath + "\\Log"
    /// </remarks>
    public class FileLog : System.ComponentModel.Component, ILogging {

        #region FileLog Class Field Define
        /// <summary>
        /// Lower bound for MaxLength: 2 × 1024 × 1024 = 2,097,152 bytes. Smaller values assigned to
        /// MaxLength are raised to this.
        /// </summary>
        private const int MinLength = 2 * 1024 * 1024;
        private static readonly string LogPath = "Log";
        private static readonly string LogExtentName = ".log";

        /// <summary>
        /// Backing field of Default. The setter replaces it and disposes the instance it held
        /// before.
        /// </summary>
        private static ILogging _Log = null;

        /// <summary>
        /// Pending lines. Write adds to it; WriteCache and WriteLogInternal write it out and clear
        /// it, both under syncWriteLock.
        /// </summary>
        private List<LogLine> LogCache;
        private DirectoryInfo m_Directory;
        /// <summary>
        /// Disk budget in bytes, checked against the total size of every file in FileDirectory each
        /// time a new log file is created.
        /// </summary>
        private long m_LogDiskSpace;
        #endregion

        #region FileLog Class Property Define
        /// <summary>
        /// 获取一个单录可用的日志写入实例
        /// </summary>
        public static ILogging Default {
            get {
                if (_Log == null) {
                    // Default mask 1 + 2 + 4 + 8 + 16 = 31, which covers every flag except Note
                    // (32). Note entries are filtered out unless the LogType setting includes
                    // 0x20.
                    int entryType = (int)EntryType.Error + (int)EntryType.Warning + (int)EntryType.Information + (int)EntryType.SuccessAudit + (int)EntryType.FailureAudit;
                    // TryParse sets entryType to 0 when it fails, so a non-numeric LogType must be
                    // reset to 31. When the setting is absent, TryParse is never called and 31
                    // stays.
                    if (ConfigurationManager.AppSettings["LogType"] != null &&
                        !int.TryParse(ConfigurationManager.AppSettings["LogType"], out entryType)) {
                        entryType = (int)EntryType.Error + (int)EntryType.Warning + (int)EntryType.Information + (int)EntryType.SuccessAudit + (int)EntryType.FailureAudit;
                    }
                    FileLog log = new FileLog();
                    log.EntryType = (EntryType)entryType;
                    _Log = log;
                }

                return _Log;
            }
            set {
                // Assigning null or the current instance does nothing. Any other value disposes
                // the old instance first, which flushes its pending lines.
                if (value != null && !object.ReferenceEquals(_Log, value)) {
                    // 去除先前实例
                    if (_Log != null) {
                        _Log.Dispose();
                    }
                    _Log = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// 外部识别进程内访问文件的locker
        /// </summary>
        private object syncWriteLock = new object();

        #region Constructors
        /// <summary>
        /// FileLog构造方法
        /// </summary>
        public FileLog() {
            int cacheLines = 50;
            // A non-numeric LogCacheLines would leave cacheLines at 0 after TryParse, so it is set
            // back to 50.
            if (ConfigurationManager.AppSettings["LogCacheLines"] != null &&
                !int.TryParse(ConfigurationManager.AppSettings["LogCacheLines"], out cacheLines)) {
                cacheLines = 50;
            }
            this.CacheLines = cacheLines;
            if (this.CacheLines < 50) {
                this.CacheLines = 50;
            }

            // The same variable is reused for LogDiskSpace, read in megabytes. For example, 50
            // gives 50 × 1024 × 1024 = 52,428,800 bytes.
            cacheLines = 50;
            if (ConfigurationManager.AppSettings["LogDiskSpace"] != null &&
                !int.TryParse(ConfigurationManager.AppSettings["LogDiskSpace"], out cacheLines)) {
                cacheLines = 50;
            }
            m_LogDiskSpace = cacheLines * 1024 * 1024;
            // Floor of 50 × 1024 = 51,200 bytes. A setting of 0 or a negative number ends up here.
            if (m_LogDiskSpace < 50 * 1024) {
                m_LogDiskSpace = 50 * 1024;
            }

            // The list must exist before LogWriteStart, because the thread it starts reads
            // LogCache straight away.
            LogCache = new List<LogLine>();
            LogWriteStart();

            // On a Windows Forms exit, Dispose runs so that lines still in the cache are written
            // to disk.
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
        }

        void Application_ApplicationExit(object sender, EventArgs e) {
            this.Dispose();
        }
        #endregion

        #region ILogging Members

        #region ILogging Property Members
        /// <summary>
        /// 获取或设置消息显示器
        /// </summary>
        public IShowLogMessage MessageShower {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置日志的输出级别
        /// </summary>
        public EntryType EntryType {
            get;
            set;
        }

        /// <summary>
        /// The setter keeps this at 50 or more. Assigning 10, for example, stores 50.
        /// </summary>
        private int cacheLines = 0;
        /// <summary>
        /// 获取或设置日志文件的缓存条数
        /// </summary>
        public int CacheLines {
            get {
                return this.cacheLines;
            }
            set {
                this.cacheLines = value;
                if (this.cacheLines < 50) {
                    this.cacheLines = 50;
                }
            }
        }

        /// <summary>
        /// 获取用于锁定访问FileStream或其它可管理对象的锁
        /// </summary>
        protected object SyncRoot {
            get {
                return this.syncWriteLock;
            }
        }

        /// <summary>
        /// 10 × 1024 × 1024 = 10,485,760 bytes. WriteLogInternal compares the current file's length
        /// against this.
        /// </summary>
        private int m_MaxLength = 10 * 1024 * 1024; //10MB
        /// <summary>
        /// 获取或设置日志文件的最大大小
        /// </summary>
        public int MaxLength {
            get {
                return m_MaxLength;
            }
            set {
                if (value < MinLength) {
                    value = MinLength;
                }
                m_MaxLength = value;
            }
        }

        /// <summary>
        /// 获取日志文件的路径
        /// </summary>
        public string FileName {
            get {
                if (m_LogInfo != null) {
                    return m_LogInfo.FullName;
                }
                return null;
            }
        }

        /// <summary>
        /// 获取或设置日志文件的所在日志文件夹，为null时使用相对路径
        /// </summary>
        public DirectoryInfo FileDirectory {
            get {
                if (m_Directory == null) {
                    // Created on first access as the "Log" folder under the startup path, then
                    // cached until FileDirectory is assigned.
                    m_Directory = new DirectoryInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, LogPath));
                }
                return m_Directory;
            }
            set {
                m_Directory = value;
            }
        }
        #endregion

        #region NewLogInfo Method Define
        private void NewLogInfo() {
            string fileName = string.Empty;
            // The name is the executable name, then the date and hour in yyyyMMdd`HH form, then
            // ".log". It changes only when the hour changes, so two calls within the same hour
            // give the same path.
            fileName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath)
                + DateTime.Now.ToString("yyyyMMdd`HH") + LogExtentName;
            m_LogInfo = new FileInfo(Path.Combine(this.FileDirectory.FullName, fileName));
        }
        #endregion

        #region CreateNewLogHead Method Define
        /// <summary>
        /// 生成
        /// </summary>
        private void CreateNewLogHead() {
            try {
                // AppendText creates the file if it is missing. Any failure is swallowed by the
                // empty catch.
                using (StreamWriter sw = m_LogInfo.AppendText()) {
                    sw.WriteLine("Log Version=1.0 StartTime=" + DateTime.Now + " RunAt=" + Environment.MachineName);
                    sw.WriteLine("Config MaxLength=" + this.MaxLength);
                    sw.WriteLine("Application Name=" + System.Reflection.Assembly.GetEntryAssembly().GetName());
                    sw.WriteLine("");
                }
            } catch { }
        }
        #endregion

        #region WriteLog Method Members
        /// <summary>
        /// 写入字符串时间有输入参数时
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        /// <param name="message"></param>
        public void Write(EntryType type, DateTime time, string message) {
            // Passes an empty module, so LogLine.ToString leaves out the " at Call" suffix.
            this.Write(type, time, string.Empty, message);
        }

        /// <summary>
        /// 写入有调用方法和参数的信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        /// <param name="moduleName"></param>
        /// <param name="message"></param>
        public void Write(EntryType type, DateTime time, string moduleName, string message) {
            // The LogLine is built before the filter check, so a null message throws
            // ArgumentNullException even when the type would be filtered out.
            LogLine logInfo = new LogLine(type, time, moduleName, message);

            // Every bit of type must be present in the mask. With mask 31 and type Note (32), 31 &
            // 32 = 0, which is not 32, so the entry is dropped. Type None (0) always passes.
            if ((this.EntryType & type) != type) {
                return;
            }

            // Only the list append is locked. ShowMessage then runs on the caller's thread,
            // outside the lock.
            lock (syncWriteLock) {
                LogCache.Add(logInfo);
            }

            if (this.MessageShower != null) {
                this.MessageShower.ShowMessage(logInfo);
            }
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="message"></param>
        public void Write(EntryType type, string message) {
            this.Write(type, DateTime.Now, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="moduleName"></param>
        /// <param name="message"></param>
        public void Write(EntryType type, string moduleName, string message) {
            this.Write(type, DateTime.Now, moduleName, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="time"></param>
        /// <param name="message"></param>
        public void Write(DateTime time, string message) {
            Write(EntryType.Information, time, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="time"></param>
        /// <param name="moduleName"></param>
        /// <param name="message"></param>
        public void Write(DateTime time, string moduleName, string message) {
            Write(EntryType.Information, time, moduleName, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="moduleName">当前日志所在的模块</param>
        /// <param name="message">内容</param>
        public void Write(string moduleName, string message) {
            Write(DateTime.Now, moduleName, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="ex">当前异常信息</param>
        public void Write(Exception ex) {
            if (ex == null) {
                throw new ArgumentNullException("ex");
            }

            // The message comes from the innermost exception, while the module comes from the
            // outer exception's Source.
            Exception baseEx = ex.GetBaseException();
            string message = baseEx.Message;

            Write(EntryType.Error, ex.Source, message);
        }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="message"></param>
        public void Write(string message) {
            Write(string.Empty, message);
        }

        #endregion

        #region WriteCache Method Define
        /// <summary>
        /// 写入缓冲区缓存
        /// </summary>
        protected void WriteCache() {
            // Runs on Dispose and before a file switch, and writes out the cache whatever its size
            // compared with CacheLines.
            if (LogCache.Count > 0) {
                if (!this.FileDirectory.Exists) {
                    this.FileDirectory.Create();
                }

                // FileInfo caches Exists and Length, so Refresh is needed before checking whether
                // the file is still on disk.
                if (m_LogInfo != null) {
                    m_LogInfo.Refresh();
                }
                if (!m_LogInfo.Exists) {
                    CreateNewLogHead();
                }

                try {
                    using (StreamWriter sw = m_LogInfo.AppendText()) {
                        // Writing and clearing happen under one lock. A line added by another
                        // thread therefore either goes into this batch or stays for the next
                        // flush.
                        lock (syncWriteLock) {
                            foreach (LogLine line in LogCache) {
                                sw.WriteLine(line);
                            }
                            LogCache.Clear();
                            LogCache.TrimExcess();
                        }
                        // A blank line marks the end of each flushed batch in the file.
                        sw.WriteLine();
                    }
                } catch { }
            }

        }
        #endregion

        #region Log Thread flag and Method Member
        /// <summary>
        /// 日志线程写入标志缓存
        /// </summary>
        private bool _LogWriteEnabled = false;

        private FileInfo m_LogInfo = null;

        /// <summary>
        /// 开始日志管理线程
        /// </summary>
        private void LogWriteStart() {
            // This guard stops a second writer thread from starting for the same instance.
            if (_LogWriteEnabled) {
                return;
            }
            ThreadStart monitor = new ThreadStart(WriteLog);
            Thread thread = new Thread(monitor);
            thread.Priority = ThreadPriority.BelowNormal;
            // As a background thread, it does not keep the process alive once the foreground
            // threads end.
            thread.IsBackground = true;
            thread.Name = "日志线程";
            _LogWriteEnabled = true;
            thread.Start();
        }

        /// <summary>
        /// 结束日志管理线程
        /// </summary>
        private void LogWriteStop() {
            // Clearing the flag makes the loop return after its current 55 ms sleep. WriteCache
            // then flushes the rest on the calling thread.
            _LogWriteEnabled = false;
            WriteCache();
        }

        /// <summary>
        /// 线程写入日志
        /// </summary>
        private void WriteLog() {
            // Each pass makes one WriteLogInternal call, then 37 sleeps of 55 ms (about 2,035 ms).
            // The stop flag is checked after every sleep.
            do {

                WriteLogInternal();

                for (int i = 0; i < 37; i++) {
                    Thread.Sleep(55);
                    if (!_LogWriteEnabled) {
                        return;
                    }
                }
            } while (_LogWriteEnabled);
        }

        #region WriteLogInternal Method Define
        private void WriteLogInternal() {
            if (!this.FileDirectory.Exists) {
                this.FileDirectory.Create();
            }

            // A new file is chosen when there is none yet, or when the existing file is larger
            // than m_MaxLength, was created 4 or more hours ago, or was created on an earlier day.
            // For example, a file created at 23:30 checked at 00:10 is only 0.67 hours old, but
            // its date differs by 1 day, so it is replaced.
            if (this.m_LogInfo == null
                || (m_LogInfo.Exists && (m_LogInfo.Length > m_MaxLength
                    || (DateTime.Now - m_LogInfo.CreationTime).TotalHours >= 4
                    || (DateTime.Now.Date - m_LogInfo.CreationTime.Date).TotalDays >= 1))) {
                // Pending lines are first written to the old file, so they stay with the period
                // they were logged in.
                if (this.m_LogInfo != null) {
                    WriteCache();
                }
                // 替换整个文件
                this.NewLogInfo();
            }

            // Refresh so that Exists and Length reflect the disk rather than the values cached at
            // creation.
            if (this.m_LogInfo != null) {
                m_LogInfo.Refresh();
            }

            // 创建日志文件
            if (!m_LogInfo.Exists) {
                // The header is written before the folder is measured, so the new file counts
                // toward the total.
                CreateNewLogHead();

                // 记录的磁盘记录文件所占用的磁盘空间已达参数设置的阀值时，就主动删除50%的占用
                FileInfo[] fis = FileDirectory.GetFiles();
                long directorySize = 0;
                foreach (FileInfo fiLength in fis) {
                    directorySize += fiLength.Length;
                }
                // Example: a 50 MB budget with a 60 MB folder gives a goal of 25 MB. Files are
                // deleted in GetFiles order until the deleted total exceeds 25 MB. The check comes
                // before each deletion, so the file that crosses the goal is deleted too.
                if (directorySize > m_LogDiskSpace) {
                    long goalSize = m_LogDiskSpace / 2;
                    long tmpSize = 0;
                    foreach (FileInfo fi in fis) {
                        if (tmpSize > goalSize) {
                            break;
                        }
                        tmpSize += fi.Length;
                        fi.Delete();
                    }
                }
            }

            // 写入缓存日志
            if (LogCache.Count >= CacheLines) {
                try {
                    // Same write-and-clear pattern as WriteCache, with the list cleared under the
                    // lock while the file is open.
                    using (StreamWriter sw = m_LogInfo.AppendText()) {
                        lock (syncWriteLock) {
                            foreach (LogLine line in LogCache) {
                                sw.WriteLine(line);
                            }
                            LogCache.Clear();
                        }
                        sw.WriteLine();
                    }
                } catch { }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 日志对象资源释放
        /// </summary>
        /// <param name="disposing">True为托管资源</param>
        protected override void Dispose(bool disposing) {
            // 停止日志线程
            this.LogWriteStop();
            base.Dispose(disposing);
        }
        #endregion
    }
}
