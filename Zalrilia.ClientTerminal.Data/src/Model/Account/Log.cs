/*
 * Log is one message entry, stamped with the local time when it is created; TimeText shows that
 * time as 24-hour hour:minute:second text.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    using Zalrilia.ClientTerminal.Data.Enums;
    using System;

    public class Log
    {
        public Log()
        {
            Time = DateTime.Now;
        }

        public DateTime Time { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string TimeText
        {
            get { return Time.ToString("HH:mm:ss"); }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public LogType LogType { get; set; }
    }
}
