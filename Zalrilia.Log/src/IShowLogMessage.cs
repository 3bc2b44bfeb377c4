namespace Zalrilia.Log {

    /// <summary>
    /// IShowLogMessage Interface Define
    /// </summary>
    public interface IShowLogMessage {
        /// <summary>
        /// 实现显示消息，若存在
        /// </summary>
        /// <param name="message"></param>
        void ShowMessage(LogLine message);
    }
}
