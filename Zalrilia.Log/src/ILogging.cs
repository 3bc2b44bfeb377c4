namespace Zalrilia.Log {

    #region Using Directives
    using System;
    #endregion

    /// <summary>
    /// ILogging Interface Define
    /// </summary>
    /// <remarks>
    /// ILog划分了不同级别的日志类型，Write有不同的调用语法
    /// </remarks>
    public interface ILogging {

        /// <summary>
        /// 获取或设置消息显示器
        /// </summary>
        IShowLogMessage MessageShower { get; set; }

        /// <summary>
        /// 获取或设置日志的输出级别
        /// </summary>
        EntryType EntryType { get; set; }

        /// <summary>
        /// 获取日志文件的路径
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type">当前信息类型</param>
        /// <param name="time">当前时间</param>
        /// <param name="message">内容</param>
        void Write(EntryType type, DateTime time, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type">当前信息类型</param>
        /// <param name="time">当前时间</param>
        /// <param name="moduleName">当前方法名称</param>
        /// <param name="message">信息内容</param>
        void Write(EntryType type, DateTime time, string moduleName, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type">当前信息类型</param>
        /// <param name="message">信息内容</param>
        void Write(EntryType type, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="type">当前信息类型</param>
        /// <param name="moduleName">当前方法名称</param>
        /// <param name="message">信息内容</param>
        void Write(EntryType type, string moduleName, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="time">当前时间</param>
        /// <param name="message">信息内容</param>
        void Write(DateTime time, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="time">当前时间</param>
        /// <param name="moduleName">当前方法名称</param>
        /// <param name="message">信息内容</param>
        void Write(DateTime time, string moduleName, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="moduleName">当前方法名称</param>
        /// <param name="message">信息内容</param>
        void Write(string moduleName, string message);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="ex">异常信息</param>
        void Write(Exception ex);

        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="message">信息内容</param>
        void Write(string message);

        /// <summary>
        /// 体现Dispose模式的方法
        /// </summary>
        void Dispose();
    }
}
