/*
 * Runs work on a TaskFactory and reports failures on the WPF UI thread instead of through the
 * returned Task. Exceptions are caught inside the task and rethrown by a delegate queued on
 * Application.Current's dispatcher, so the Task itself completes without a fault.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Zalrilia.PC.Common.Extensions
{
    public static class ThreadExtensions
    {
        /// <summary>
        /// 开启线程
        /// </summary>
        /// <param name="factory">线程对象</param>
        /// <param name="action">开启的方法</param>
        /// <param name="actionBusy">线程结束后在UI线程执行的方法</param>
        public static Task TryStartNew(this TaskFactory factory, Action action, Action actionBusy)
        {
            return factory.StartNew(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    //出现异常，回到UI线程抛出异常，便于系统记录日志
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        throw ex;
                    }));
                }
                finally
                {
                    // Queued whether action succeeded or threw; after a failure it is queued
                    // behind the rethrow delegate at the same priority, so it runs after it.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (actionBusy != null)
                            actionBusy();
                    }));
                }
            }));
        }

        public static Task TryStartNew(this TaskFactory factory, Action action)
        {
            return factory.StartNew(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    //出现异常，回到UI线程抛出异常，便于系统记录日志
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Only the message is carried over; the original exception type and inner
                        // exception do not reach the UI thread.
                        throw new Exception(ex.Message);
                    }));
                }
            }));
        }
    }
}
