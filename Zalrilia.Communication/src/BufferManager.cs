/*
 * Hands out consecutive fixed-size slices of one byte array to socket operations. InitBuffer must
 * run before SetBuffer. Each SetBuffer call gives the next slice and advances the index. This
 * class offers no way to return or reuse a slice.
 */
using System.Net.Sockets;

namespace Zalrilia.Communication
{
    /// <summary>
    /// 大块缓冲区管理：预先分配一整块内存，按固定大小切片分给各个SocketAsyncEventArgs，避免内存碎片。
    /// </summary>
    public class BufferManager
    {
        private int m_NumBytes;
        private byte[] m_Buffer;
        private int m_CurrentIndex;
        private int m_BufferSize;

        /// <summary>
        /// 构造缓冲区管理
        /// </summary>
        /// <param name="totalBytes">整块缓冲区的总字节数</param>
        /// <param name="bufferSize">每个操作分得的缓冲区大小</param>
        public BufferManager(int totalBytes, int bufferSize)
        {
            m_NumBytes = totalBytes;
            m_CurrentIndex = 0;
            m_BufferSize = bufferSize;
        }

        /// <summary>
        /// 分配整块缓冲区
        /// </summary>
        public void InitBuffer()
        {
            m_Buffer = new byte[m_NumBytes];
        }

        /// <summary>
        /// 从整块缓冲区中切出下一片给指定的SocketAsyncEventArgs
        /// </summary>
        /// <returns>缓冲区已用完时返回false</returns>
        public bool SetBuffer(SocketAsyncEventArgs args)
        {
            // Example: with 1024 total and 256 per slice, offsets 0, 256, 512 and 768 are handed
            // out; a fifth call at index 1024 finds 768 < 1024 and returns false.
            if ((m_NumBytes - m_BufferSize) < m_CurrentIndex)
            {
                return false;
            }
            args.SetBuffer(m_Buffer, m_CurrentIndex, m_BufferSize);
            m_CurrentIndex += m_BufferSize;
            return true;
        }
    }
}
