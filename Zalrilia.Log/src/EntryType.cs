namespace Zalrilia.Log {
    using System;

    /// <summary>
    /// 定义日志的类型
    /// </summary>
    [Flags]
    [Serializable]
    public enum EntryType {
        /// <summary>
        /// 无
        /// </summary>
        None = 0x0,

        /// <summary>
        /// 错误
        /// </summary>
        Error = 0x0001,

        /// <summary>
        /// 警告
        /// </summary>
        Warning = 0x0002,

        /// <summary>
        /// 信息
        /// </summary>
        Information = 0x0004,

        /// <summary>
        /// 成功访问
        /// </summary>
        SuccessAudit = 0x0008,

        /// <summary>
        /// 失败访问
        /// </summary>
        FailureAudit = 0x0010,

        /// <summary>
        /// 注意
        /// </summary>
        Note = 0x0020
    }
}
