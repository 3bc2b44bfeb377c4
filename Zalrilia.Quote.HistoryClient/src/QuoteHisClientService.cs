/*
 * Defines the event-argument and delegate types that a quote history client uses to pass tick
 * arrays, history-cycle results per symbol and cycle, and cycle request parameters.
 */
using System;
using Zalrilia.Quote.SqliteDal;
using System.ServiceModel.Description;
using System.ServiceModel;
namespace Zalrilia.Quote.HistoryClient
{
    /// <summary>
    /// QuoteTik响应,返回服务器传送的QuoteTik对象
    /// </summary>
    public class QuoteTikResponseEventArgs : EventArgs
    {
        public QuoteTik[] Tiks { get; private set; }
        /// <summary>
        /// The array reference is stored as passed, with no null check, and the private setter
        /// leaves this constructor as the only place Tiks is set.
        /// </summary>
        public QuoteTikResponseEventArgs(QuoteTik[] tiks)
        {
            Tiks = tiks;
        }
    }
    //回调服务器响应请求的事件(当收到请求结果时用)
    public delegate void Response(string symbol, Cycle cycle, HistoryCycle[] hisCycles);

    //声明基于时间周期的请求委托
    internal delegate void RequestCycleDataHandler(CycleRequestParam paramater);
}
