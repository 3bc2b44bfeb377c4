/*
 * Holds one immutable log entry and turns it into a single line of the log file. FileLog creates
 * one for each Write, passes it to the message shower, and writes it through ToString.
 */
namespace Zalrilia.Log {
    using System;

    /// <summary>
    /// 日志文件中行结构定义
    /// </summary>
    public class LogLine {
        /// <summary>
        /// 获取或设置日志类型
        /// </summary>
        public EntryType EntryType { get; private set; }

        /// <summary>
        /// 获取或设置时间
        /// </summary>
        public DateTime Time { get; private set; }

        /// <summary>
        /// 获取或设置源
        /// </summary>
        public string Module { get; private set; }

        /// <summary>
        /// 获取或设置消息
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 日志构造
        /// </summary>
        /// <param name="entryType">日志类型</param>
        /// <param name="time">记录时间</param>
        /// <param name="module">方法</param>
        /// <param name="message">消息</param>
        public LogLine(EntryType entryType, DateTime time, string module, string message) {
            // A null message is rejected here because the Replace below needs an instance. A null
            // module is allowed.
            if (message == null) {
                throw new ArgumentNullException("message");
            }

            this.EntryType = entryType;
            Time = time;
            Module = module;
            // Only the exact Environment.NewLine sequence is removed, so each entry stays on one
            // line. On Windows "\r\n" is removed, but a lone "\n" is kept.
            Message = message.Replace(Environment.NewLine, String.Empty);
        }

        /// <summary>
        /// 获取具体的一行
        /// </summary>
        /// <returns>一行的信息</returns>
        public override string ToString() {
            // Padding to 12 characters lines up the columns. "Error" gets 7 trailing spaces, and
            // "SuccessAudit" is exactly 12.
            string entryType = this.EntryType.ToString().PadRight(12, ' ');

            // For example, Error at 09:05:03.120 with message "Disk full" and module "Save" gives
            // "09:05:03.120 # Error        # Disk full at Call Save".
            return this.Time.ToString("HH:mm:ss.fff") + " # "
                + entryType + " # "
                + this.Message
                + (string.IsNullOrEmpty(Module) ? string.Empty : " at Call " + this.Module);
        }
    }
}
