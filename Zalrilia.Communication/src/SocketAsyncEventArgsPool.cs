/*
 * Keeps reusable SocketAsyncEventArgs objects on a stack. Pop hands out the most recently pushed
 * object, or null when the stack is empty. Push stores an object unless it is already there. Both
 * methods lock the stack itself. AssignTokenId gives increasing numbers per pool, starting at 1.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Zalrilia.Communication
{
    /// <summary>
    /// SocketAsyncEventArgs缓冲池
    /// 缓冲池实际上是一个 Stack&lt;SocketAsyncEventArgs&gt; 泛型集合类型。
    /// 缓冲服务器端一个套接字（Socket）预先分配的I/O缓冲区大小,缓冲池在创建视就指定了缓冲区的大小
    /// </summary>
    public sealed class SocketAsyncEventArgsPool
    {
        private Stack<SocketAsyncEventArgs> pool;
        private int nextTokenId;
        /// <summary>
        /// 创建缓冲池
        /// </summary>
        /// <param name="capacity">缓冲池的大小</param>
        public SocketAsyncEventArgsPool(int capacity)
        {
            // Capacity only presizes the stack, and Push does not stop it from growing past that
            // size.
            this.pool = new Stack<SocketAsyncEventArgs>(capacity);
        }

        /// <summary>
        /// 池中的有效对象数
        /// </summary>
        public int Count
        {
            get { return pool.Count; }
        }

        /// <summary>
        /// 这是用来分配一个TOKEN标记的
        /// </summary>
        /// <returns></returns>
        public int AssignTokenId()
        {
            // Interlocked gives concurrent callers distinct ids without taking the stack lock.
            var incrementedId = Interlocked.Increment(ref this.nextTokenId);
            return incrementedId;
        }

        /// <summary>
        /// 从出池栈中开始SocketAsyncEventArgs对象
        /// </summary>
        public SocketAsyncEventArgs Pop()
        {
            // This check runs before locking, so the count is tested again inside the lock in case
            // another thread emptied the stack in between.
            if (this.pool.Count == 0)
            {
                return null;
            }
            var result = default(SocketAsyncEventArgs);
            lock (this.pool)
                result = this.pool.Count == 0 ? null : this.pool.Pop();
            return result;
        }

        /// <summary>
        /// 把一个SocketAsyncEventArgs对象压入进栈。
        /// </summary>
        /// <param name="item"></param>
        public void Push(SocketAsyncEventArgs item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("入栈的SocketAsyncEventArgsPool不能为null");
            }

            lock (this.pool)
            {
                // Contains scans the whole stack, so pushing the same object a second time is
                // ignored.
                if (!this.pool.Contains(item))
                {
                    this.pool.Push(item);
                }
            }
        }
    }
}
