/*
 * Carries one request's outcome to a thread that waits on AsyncWaitHandle. The creator records a
 * request time, and then Complete or SetTimeOut signals the manual-reset event. A woken waiter
 * tells the two apart by IsCompleted, which is true only after Complete, and on success it reads
 * Result and ResponseTime.
 */
using System;
using System.Threading;

namespace Zalrilia.ClientTerminal.Communication
{
    /// <summary>
    /// 异步操作对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AsyncResult<T> : IAsyncResult
    {
        public AsyncResult()
        {
            // The event starts unsignalled and, being manual-reset, stays set once set, so a
            // waiter that arrives after the signal returns at once.
            AsyncWaitHandle = new ManualResetEvent(false);
            RequestTime = DateTime.Now;
        }

        public AsyncResult(DateTime reqeustTime)
        {
            AsyncWaitHandle = new ManualResetEvent(false);
            RequestTime = reqeustTime;
        }

        /// <summary>
        /// 操作完成
        /// </summary>
        /// <param name="result"></param>
        /// <param name="responseTime"></param>
        public void Complete(T result, DateTime responseTime)
        {
            // The result fields are written before the event is set, so a thread woken by Set
            // already sees them.
            ResponseTime = responseTime;
            Result = result;
            IsCompleted = true;
            var eventWaitHandle = AsyncWaitHandle as EventWaitHandle;
            if (eventWaitHandle != null)
                eventWaitHandle.Set();
        }

        /// <summary>
        /// 请求超时
        /// </summary>
        public void SetTimeOut()
        {
            // Result and ResponseTime keep their defaults; the false IsCompleted is what marks the
            // wake-up as a timeout.
            IsCompleted = false;
            var eventWaitHandle = AsyncWaitHandle as EventWaitHandle;
            if (eventWaitHandle != null)
                eventWaitHandle.Set();
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public T Result { get; private set; }
        /// <summary>
        /// 请求时间
        /// </summary>
        public DateTime RequestTime { get; private set; }
        /// <summary>
        /// 响应时间
        /// </summary>
        public DateTime ResponseTime { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get;
            private set;
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public object AsyncState
        {
            get;
            private set;
        }

        public bool IsCompleted
        {
            get;
            private set;
        }
    }
}
