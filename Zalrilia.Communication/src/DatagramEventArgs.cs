/*
 * Event data that delivers a Datagram together with a session id string. Both values are fixed at
 * construction and exposed read-only.
 */
using System;

namespace Zalrilia.Communication
{
    [System.CLSCompliant(false)]
    public class DatagramEventArgs : EventArgs
    {
        #region 构造函数

        /// <summary>
        /// 构造数据报事件
        /// </summary>
        /// <param name="sessionId">会话ID</param>
        /// <param name="datagram">数据包</param>
        public DatagramEventArgs(string sessionId, Datagram datagram)
        {
            // Either argument may be null; the matching property then returns null.
            m_Datagram = datagram;
            m_SessionId = sessionId;
        }

        #endregion

        #region 公开接口

        private Datagram m_Datagram = null;

        /// <summary>
        /// Datagram包的对象
        /// </summary>
        public Datagram Datagram
        {
            get { return m_Datagram; }
        }

        private string m_SessionId = null;
        /// <summary>
        /// 包的来源SessionId
        /// </summary>
        public string SessionId
        {
            get { return m_SessionId; }
        }

        #endregion
    }
}
