/*
 * Writes error and info messages through log4net, checking the level is enabled first and
 * swallowing any logging exception so callers never see one.
 */
using log4net;
using System;

namespace Zalrilia.PC.Common.Helpers
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 写错误日志
        /// </summary>
        public static void WriteError(Type t, string message)
        {
            try
            {
                var logger = LogManager.GetLogger(t);
                if (logger.IsErrorEnabled)
                {
                    logger.Error(message);
                }
            }
            catch { } //写日志的异常要捕获 防止影响主业务流程
        }

        /// <summary>
        /// 写信息日志
        /// </summary>
        public static void WriteInfo(string message)
        {
            try
            {
                // Info messages always use LogHelper's own logger, while WriteError logs under the
                // caller-supplied type t, so per-class log configuration only applies to errors.
                var logger = LogManager.GetLogger(typeof(LogHelper));
                if (logger.IsInfoEnabled)
                {
                    logger.Info(message);
                }
            }
            catch { }
        }
    }
}
