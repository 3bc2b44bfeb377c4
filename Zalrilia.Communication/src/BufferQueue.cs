/*
 * Holds outgoing byte arrays in first-in, first-out order behind one lock that Enqueue, Dequeue
 * and SyncRoot share. ClientInfo.AddBuffer fills it with pieces of a send buffer.
 */
using System.Collections.Generic;

namespace Zalrilia.Communication
{
    /// <summary>
    /// 定义发送队列，发送缓冲池
    /// </summary>
    public class BufferQueue
    {
        private readonly object _asyncObj = new object();
        private readonly Queue<byte[]> _bufferQueue;

        public BufferQueue()
        {
            _bufferQueue = new Queue<byte[]>();
        }

        public int Count { get { return _bufferQueue.Count; } }

        /// <summary>
        /// 队列的同步对象，与入列、出列使用同一把锁
        /// </summary>
        public object SyncRoot { get { return _asyncObj; } }

        /// <summary>
        /// 入列
        /// </summary>
        /// <param name="data"></param>
        public void Enqueue(byte[] data)
        {
            lock (_asyncObj)
            {
                // Contains compares array references, so only the same array instance is skipped.
                // A different array with equal bytes is still queued.
                if (!_bufferQueue.Contains(data))
                {
                    _bufferQueue.Enqueue(data);
                }
            }
        }

        /// <summary>
        /// 出列
        /// </summary>
        public byte[] Dequeue()
        {
            lock (_asyncObj)
            {
                if (_bufferQueue.Count > 0)
                {
                    return _bufferQueue.Dequeue();
                }
            }
            // An empty queue yields null rather than an exception.
            return null;
        }
    }
}
