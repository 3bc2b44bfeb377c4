/*
 * Keeps one heartbeat-enabled TcpPoint connection to a quote push server and pairs each sent
 * datagram with its reply by session id. A sender takes a fresh id from SessionId, registers
 * either a callback or an AsyncResult together with a 30-second countdown, and then sends. The
 * receive handler looks up the id and either runs the callback on a task or completes the
 * AsyncResult, then raises DatagramRecieved for every datagram. A background loop started by
 * InitializeClient counts the countdowns down once a second and drops or times out expired
 * entries. Open closes any previous connection before building a new one, and Dispose stops the
 * loop by cancelling its token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.Communication;
using System.ServiceModel.Description;

namespace Zalrilia.ClientTerminal.Communication
{
    /// <summary>
    /// 行情的推送 例如：行情 邮件推送服务
    /// </summary>
    public class QuoteRealTimeProxy : IServiceProxy
    {
        /// <summary>
        /// Seconds a registered request may wait for its reply before the timeout loop discards it.
        /// </summary>
        private const int c_timeOutSencond = 30;
        private TcpPoint _client;
        /// <summary>
        /// Never assigned by this class, so InitializeClient keeps the TcpPoint's own resolver.
        /// </summary>
        private IDatagramResolver _resolver;
        private string _address;
        private int _port;
        private bool _isOnLine;
        private Task timeOutTask;
        private CancellationTokenSource timeOutCancel;
        /// <summary>
        /// Last issued session id; SessionId advances it under _lockSessionid.
        /// </summary>
        private uint _sessionid;
        /// <summary>
        /// Static, so all instances serialise on one lock even though each keeps its own counter.
        /// It also guards the dictionaries, which the receive thread, senders, callbacks and the
        /// timeout loop share.
        /// </summary>
        private static object _lockSessionid = new object();

        public event EventHandler<DatagramEventArgs> DatagramRecieved;
        public event EventHandler<CommunicationStateEventArgs> StateChanged;

        /// <summary>
        /// 同步对象
        /// </summary>
        private object syncRoot = new object();

        /// <summary>
        /// Default only; the constructor always overwrites it with its argument.
        /// </summary>
        private int _heartbeatInterval = 6;

        /// <summary>
        /// 同步方法集合
        /// </summary>
        private Dictionary<uint, Action<Datagram, IDatagramResolver>> requestDictionary
            = new Dictionary<uint, Action<Datagram, IDatagramResolver>>();

        /// <summary>
        /// 超时集合
        /// </summary>
        private Dictionary<uint, int> timeOutSencondDic = new Dictionary<uint, int>();

        /// <summary>
        /// 异步方法集合
        /// </summary>
        private Dictionary<uint, AsyncResult<Datagram>> asyncDictionary
            = new Dictionary<uint, AsyncResult<Datagram>>();

        public QuoteRealTimeProxy(string uri, int heartbeatInterval)
        {
            // Host and port are set before Open, because the constructor connects at once.
            SplitAddressAndPort(uri);
            _heartbeatInterval = heartbeatInterval;
            Open();
        }

        /// <summary>
        /// 开启服务,会创建异步监测超时的线程。
        /// </summary>
        public void Open()
        {
            //断开所有连接
            Close();

            //初始化
            InitializeClient();
        }

        /// <summary>
        /// 断开所有连接
        /// </summary>
        public void Close()
        {
            // With no client, nothing happens, so a repeated Close returns at once.
            if (_client != null)
            {
                // The handlers are detached first, so teardown raises no state or datagram events
                // through this proxy.
                _client.StateChanged -= Client_StateChanged;
                _client.DatagramReceived -= Client_DatagramRecieved;

                Dispose();
                _client = null;
                Enabled = false;
                lock (_lockSessionid)
                {
                    // Pending callbacks are dropped without being called.
                    requestDictionary.Clear();
                }

                if (timeOutTask != null)
                {
                    // A task still running cannot be disposed, so the check loop, which Dispose
                    // has stopped, is waited for first; WaitAny, unlike Wait, does not rethrow a
                    // fault of the loop.
                    Task.WaitAny(timeOutTask);
                    timeOutTask.Dispose();
                }
            }
        }

        /// <summary>
        /// 为每个SessionId生成一个唯一标识
        /// </summary>
        public uint SessionId
        {
            get
            {
                // Example: with _sessionid at uint.MaxValue, the counter wraps to 0 and is raised
                // to 1, and if 1 still has a pending callback it moves on to 2. Zero is never
                // issued, so a 0 returned by AsyncSend cannot be confused with a real id.
                lock (_lockSessionid)
                {
                    do
                    {
                        if (_sessionid == uint.MaxValue)
                        {
                            _sessionid = 0;
                        }
                        _sessionid++;
                    } while (requestDictionary.ContainsKey(_sessionid));
                    return (_sessionid);
                }
            }
        }

        private bool _isInit;

        public bool IsInit
        {
            get
            {
                return _isInit;
            }
        }        

        /// <summary>
        /// 检测超时的方法，每秒检测一次。
        /// </summary>
        private void CheckTimeOutService(CancellationToken token)
        {
            // Marks the proxy ready for AsyncResult sends; the flag stays set after the loop ends.
            _isInit = true;
            // Waiting on the token's handle gives a one-second tick that ends as soon as the token
            // is cancelled.
            while (!token.WaitHandle.WaitOne(1000))
            {
                lock (_lockSessionid)
                {
                    // The keys are copied first because removing from a Dictionary while
                    // enumerating it throws InvalidOperationException.
                    var surplusTime = new List<uint>(timeOutSencondDic.Keys);
                    foreach (var key in surplusTime)
                    {
                        // An entry registered with 30 is decremented on 30 ticks and removed on
                        // the 31st, so a request expires after about 31 seconds.
                        if (timeOutSencondDic[key] <= 0)
                        {
                            timeOutSencondDic.Remove(key);
                            if (requestDictionary.ContainsKey(key))
                            {
                                // An expired callback is dropped without being called.
                                requestDictionary.Remove(key);
                            }
                            else if (asyncDictionary.ContainsKey(key))
                            {
                                // The waiter wakes with IsCompleted false, which is how it learns
                                // of the timeout.
                                asyncDictionary[key].SetTimeOut();
                                asyncDictionary.Remove(key);
                            }
                        }
                        else
                        {
                            timeOutSencondDic[key]--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 发送数据并监听响应，响应后会执行callBack的操作。
        /// 没有返回结果。如果需要得到响应结果，请使用带有AsyncResult的SendDatagram方法。
        /// </summary>
        /// <param name="asyncCallAction">用于接收操作结果的方法</param>
        /// <param name="param">发送的数据</param>
        /// <returns>返回当前会话Id</returns>
        public uint AsyncSend(Action<Datagram, IDatagramResolver> asyncCallAction, Datagram param)
        {
            // SessionId takes the lock itself, so the id is fetched before this block. Both
            // entries are stored before sending, so a fast reply finds them.
            var sessionId = SessionId;
            lock (_lockSessionid)
            {
                requestDictionary[sessionId] = asyncCallAction;
                timeOutSencondDic[sessionId] = c_timeOutSencond;
            }

            param.SessionId = sessionId;
            try
            {
                // 添加检查
                if (_client != null)
                {
                    // The id is returned only after a send to an existing client; otherwise the
                    // method falls through to 0.
                    _client.AsyncSend(param);
                    return sessionId;
                }
            }
            catch
            {
                // A failed send unregisters the request, so neither its callback nor its countdown
                // remains.
                lock (_lockSessionid)
                {
                    requestDictionary.Remove(sessionId);
                    timeOutSencondDic.Remove(sessionId);
                }
            }

            return 0;
        }

        /// <summary>
        /// 发送数据并监听响应，响应后异步结果会返回结果数据。
        /// </summary>
        /// <returns>返回当前会话Id</returns>
        public uint AsyncSend(AsyncResult<Datagram> asyncResult, Datagram param)
        {
            var sessionId = SessionId;
            // Until the timeout loop has started, the request is failed at once through SetTimeOut
            // and is not sent, though the new id is still returned.
            if (!IsInit)
            {
                asyncResult.SetTimeOut();
                return sessionId;
            }
            lock (_lockSessionid)
            {
                // Registered before sending, so a reply that arrives immediately is matched.
                asyncDictionary[sessionId] = asyncResult;
                timeOutSencondDic[sessionId] = c_timeOutSencond;
            }

            param.SessionId = sessionId;
            try
            {
                // 添加检查
                if (_client != null)
                {
                    _client.AsyncSend(param);
                    return sessionId;
                }
            }
            catch
            {
                lock (_lockSessionid)
                {
                    // Same cleanup as in the callback overload; the AsyncResult is left
                    // unsignalled.
                    asyncDictionary.Remove(sessionId);
                    timeOutSencondDic.Remove(sessionId);
                }
            }

            return 0;
        }

        /// <summary>
        /// 初始化客户端
        /// </summary>
        private void InitializeClient()
        {
            lock (syncRoot)
            {
                try
                {
                    // An existing client is kept, so only the first call after Close builds one.
                    if (_client == null)
                    {
                        _client = new TcpPoint(_address, _port);
                        if (_resolver != null)
                        {
                            _client.Resolver = _resolver;
                        }

                        _client.StateChanged += Client_StateChanged;
                        _client.DatagramReceived += Client_DatagramRecieved;
                        // The heartbeat settings are applied before Open, so the connection starts
                        // with them.
                        _client.HeartbeatInterval = _heartbeatInterval;
                        _client.HeartbeatEnabled = true;
                        _client.Open();
                        Enabled = true;
                        //起一个线程来检测超时
                        timeOutCancel = new CancellationTokenSource();
                        var token = timeOutCancel.Token;
                        // The token is copied to a local, so the loop keeps the token of its own
                        // source even after a later Open replaces timeOutCancel.
                        timeOutTask = Task.Factory.StartNew(() => CheckTimeOutService(token));
                    }
                }
                catch (Exception)
                {
                    if (_client != null)
                    {
                        // Subscribers hear Faulted before Close tears down the half-built client.
                        Client_StateChanged(this, new CommunicationStateEventArgs(_client.SessionId, CommunicationState.Faulted));
                    }
                    Close();
                }
            }
        }

        /// <summary>
        /// 获取通讯代理是否启动
        /// </summary>
        public bool Enabled { get; private set; }

        /// <summary>
        /// 异步超时时间
        /// </summary>
        public int AsycnTimeOutSencond { get { return c_timeOutSencond; } }

        /// <summary>
        /// 获取数据包处理器。
        /// </summary>
        public IDatagramResolver Resolver
        {
            get
            {
                if (_client != null)
                    return _client.Resolver;
                return null;
            }
        }

        /// <summary>
        /// Fire-and-forget: no session id is assigned, nothing is registered, and send errors are
        /// swallowed.
        /// </summary>
        public void Send(Datagram datagram)
        {
            //异步发送数据包
            try
            {
                if (_client != null)
                {
                    _client.AsyncSend(datagram);
                }
            }
            catch (Exception)
            {
                
            }
        }

        #region 客户端监听线程

        /// <summary>
        /// 监听客户端的链接、掉线状态即发出相应的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_StateChanged(object sender, CommunicationStateEventArgs e)
        {
            // Forwards the client's state change with this proxy as sender.
            if (StateChanged != null)
            {
                StateChanged(this, e);
                _isOnLine = e.State == CommunicationState.Opened;
            }
        }

        /// <summary>
        /// 客户端收到数据包的回调方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_DatagramRecieved(object sender, DatagramEventArgs e)
        {
            // A reply carries back the session id that the sender stamped on its datagram.
            var sessionId = e.Datagram.SessionId;//通过回传的datagram获取Sessionid
            lock (_lockSessionid)
            {
                if (requestDictionary.ContainsKey(sessionId))
                {
                    // The callback is taken here, so an entry that the timeout loop or Close
                    // removes before the task runs does not fail the call.
                    var callBack = requestDictionary[sessionId];
                    //异步回调并移除
                    Task.Factory.StartNew(() =>
                    {
                        // Runs on a task, off the receive thread. The finally block unregisters
                        // the id even when the callback throws, and the ContainsKey check covers a
                        // countdown the timeout loop has already removed.
                        try
                        {
                            callBack(e.Datagram, Resolver);
                        }
                        finally
                        {
                            lock (_lockSessionid)
                            {
                                requestDictionary.Remove(sessionId);
                                if (timeOutSencondDic.ContainsKey(sessionId))
                                {
                                    timeOutSencondDic.Remove(sessionId);
                                }
                            }
                        }
                    });
                }
                else if (asyncDictionary.ContainsKey(sessionId))
                {
                    // Completion stamps the local receive time as ResponseTime.
                    asyncDictionary[sessionId].Complete(e.Datagram, DateTime.Now);
                }
            }

            //触发事件
            if (DatagramRecieved != null)
                DatagramRecieved(this, e);
        }

        #endregion

        /// <summary>
        /// 分析IP地址和端口号
        /// </summary>
        /// <param name="uri"></param>
        private void SplitAddressAndPort(string uri)
        {
            try
            {
                // Blank input leaves the address and port at their previous values, which are null
                // and 0 for a new proxy.
                if (string.IsNullOrWhiteSpace(uri))
                {
                    return;
                }

                string split = "net.tcp://";
                string serverAddress = uri.StartsWith(split) ? uri.Substring(split.Length) : uri;
                var splitResult = serverAddress.Split(new char[] { ':' });
                if (splitResult.Length == 2)
                {
                    _address = splitResult[0];
                    _port = int.Parse(splitResult[1]);
                }
                else
                {
                    _address = serverAddress;
                    _port = 80;
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                if (_client != null)
                {
                    // A client that is already closing or faulted is disposed instead of being
                    // closed.
                    if (_client.State == CommunicationState.Closing || _client.State == CommunicationState.Faulted)
                    {
                        _client.Dispose();
                    }
                    else
                    {
                        _client.Close();
                    }
                    _client = null;
                    // The timeout loop ends with the client; the next Open starts a new one.
                    if (timeOutCancel != null)
                        timeOutCancel.Cancel();
                }
            }
        }

        public string EndpointAddress
        {
            get
            {
                if (_client == null)
                {
                    return string.Empty;
                }

                // Returns only the remote IP, without the port; it is empty when there is no
                // client or no known endpoint.
                if (_client.RemoteEndPoint == null || _client.RemoteEndPoint.Address == null)
                {
                    return string.Empty;
                }

                return _client.RemoteEndPoint.Address.ToString();
            }
        }

        public System.ServiceModel.CommunicationState ClientState
        {
            get
            {
                if (_client == null)
                {
                    return System.ServiceModel.CommunicationState.Closed;
                }

                // The cast maps the TcpPoint state onto the WCF enum by numeric value.
                return (System.ServiceModel.CommunicationState)_client.State;
            }
        }

        public ServiceEndpoint Endpoint
        {
            get
            {
                if (_client == null)
                {
                    return null;
                }

                // Null in both branches.
                return null;
            }
        }

        public bool IsOnline()
        {
            // Reads the live client state rather than the _isOnLine field.
            return _client != null &&  _client.State == CommunicationState.Opened;
        }

        public string IPAddress
        {
            // Uses the configured host and port, not the connected endpoint; with no address it
            // yields ":" followed by the port.
            get { return (_address ?? "") + ":" + _port; }
        }

        public string GroupName { get; set; }
    }
}
