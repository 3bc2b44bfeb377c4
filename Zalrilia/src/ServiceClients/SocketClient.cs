/*
 * Keeps one TCP connection to a server and turns the bytes it receives into datagrams through the
 * configured resolver, raising DatagramReceived for each datagram that is not a heartbeat.
 * Receives use pooled SocketAsyncEventArgs whose buffers are slices of one BufferManager block.
 * Sends share one args object per link: while a send is in flight, later buffers wait on
 * ClientInfo.SendBufferQueue and each completion starts the next. Connect blocks until OnConnect
 * signals _autoConnectEvent. Two timers run from construction: one sends heartbeats, and the
 * other, when the link is down, takes the next client endpoint of the contract from
 * ServiceModelConfigSection and reconnects. _isConnected, _info and _clientSocket are shared by
 * caller threads, timer threads and I/O completion threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using Zalrilia.Communication;
using Zalrilia.Log;
using Zalrilia.Consoles;

namespace Zalrilia.ServiceClients
{
    /// <summary>
    /// Socket客户端
    /// </summary>
    public class SocketClient : IServiceClientOperate, IDisposable
    {
        #region 成员信息

        /// <summary>
        /// Auto-reset: each Set from OnConnect releases exactly one WaitOne in Connect and then
        /// resets itself, so every connect attempt needs one signal of its own.
        /// </summary>
        private AutoResetEvent _autoConnectEvent = new AutoResetEvent(false);

        /// <summary>
        /// 服务器地址
        /// </summary>
        private IPEndPoint _hostEndPoint;

        /// <summary>
        /// 是否切换地址中
        /// </summary>
        private Boolean _isTurnLink;
        /// <summary>
        /// 是否已经连接
        /// </summary>
        private Boolean _isConnected;

        /// <summary>
        /// 客户端连接实例
        /// </summary>
        private Socket _clientSocket;

        /// <summary>
        /// 发送事件参数池,提高发送性能
        /// </summary>
        private SocketAsyncEventArgsPool _poolOfSendEventArgs;

        /// <summary>
        /// 接收事件参数池,提高接受性能
        /// </summary>
        private SocketAsyncEventArgsPool _poolOfReceiveEventArgs;

        /// <summary>
        /// Client连接配置
        /// </summary>
        internal SocketClientConfig _socketClientConfig;

        /// <summary>
        /// 大块整体内存使用
        /// </summary>
        private BufferManager _bufferManager;

        /// <summary>
        /// 心跳周期(0不间隔发送）
        /// </summary>
        private System.Timers.Timer _heartbeatTimer;
        /// <summary>
        /// 心跳时间，用于判定一段时间内是否发送了心跳
        /// </summary>
        public DateTime LastHeartbeat { get; private set; }

        /// <summary>
        /// 重连时间间隔
        /// </summary>
        private System.Timers.Timer _reconnectTimer;

        /// <summary>
        /// 连接状态
        /// </summary>
        public event EventHandler<CommunicationStateEventArgs> PointStateChanged;

        /// <summary>
        /// 接受数据
        /// </summary>
        public event EventHandler<DatagramEventArgs> DatagramReceived;

        #endregion
        #region 属性

        #region 类变量
        /// <summary>
        /// 使用线程间同步处理
        /// </summary>
        private Object _heartRoot = new Object();
        /// <summary>
        /// 同步锁
        /// </summary>
        private Object _syncRoot = new Object();
        /// <summary>
        /// 连接锁，不允许同时进入连接过程
        /// </summary>
        private Object _connectLockObj = new Object();
        /// <summary>
        /// 客户端IP信息封装
        /// </summary>
        private ClientInfo _info = new ClientInfo();
        #endregion


        /// <summary>
        /// 最大报文
        /// </summary>
        public int MaxPacketLength
        {
            get
            {
                return _socketClientConfig.MaxPacketLength;
            }
            set
            {
                // The config setter ignores values below the current limit, so this can only raise
                // MaxPacketLength.
                _socketClientConfig.MaxPacketLength = value;
            }
        }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public EndPoint RemoteEndPoint
        {
            get
            {
                return _hostEndPoint;
            }
        }

        /// <summary>
        /// 重连时间间隔
        /// </summary>
        protected int ReconnectInterval
        {
            get
            {
                return _socketClientConfig.ReconnectInterval;
            }
            set
            {
                // The config setter raises values below 3 to 3. The timer interval is read only in
                // InitTimer during construction, so later changes do not alter a running timer.
                _socketClientConfig.ReconnectInterval = value;
            }
        }
        public int HeartbeatInterval
        {
            get
            {
                return _socketClientConfig.HeartbeatInterval;
            }
            set
            {
                // The config setter clamps to 3..255, so 0 (no heartbeat) can come only from app
                // settings, before construction.
                _socketClientConfig.HeartbeatInterval = value;
            }
        }
        #endregion
        #region 构造

        /// <summary>
        /// 初始化Socket客户端构造
        /// </summary>
        /// <param name="socketClientConfig">配置实例</param>
        public SocketClient(SocketClientConfig socketClientConfig)
        {
            _socketClientConfig = socketClientConfig;
            // Both checks run before any pool, buffer or timer exists, so a rejected config leaves
            // nothing to release.
            if (_socketClientConfig == null)
            {
                throw new ArgumentException("配置不能为null");
            }
            if (_socketClientConfig.ServerEndPoint == null)
            {
                throw new ArgumentException("服务地址格式不正确");
            }
            _hostEndPoint = socketClientConfig.ServerEndPoint;
            #region 内存管理 采用预分配模式，读取内存和发送内存分开管理
            // Receive and send args are pooled separately, each pool holding
            // NumberOfSaeaForRecSend items (2 with the shown config).
            _poolOfReceiveEventArgs = new SocketAsyncEventArgsPool(_socketClientConfig.NumberOfSaeaForRecSend);
            _poolOfSendEventArgs = new SocketAsyncEventArgsPool(_socketClientConfig.NumberOfSaeaForRecSend);


            // Total block = count × BufferSize, one slice per receive args; for example 2 × 5120 =
            // 10240 bytes with the default BufferSize.
            _bufferManager = new BufferManager(_socketClientConfig.NumberOfSaeaForRecSend * _socketClientConfig.BufferSize, _socketClientConfig.BufferSize);
            // The block must be allocated before SetBuffer hands out slices in the loop below.
            _bufferManager.InitBuffer();

            for (int i = 0; i < _socketClientConfig.NumberOfSaeaForRecSend; i++)
            {
                SocketAsyncEventArgs recEventArgs = CreateNewSocketAsyncEventArgs();
                // receive buffer block from bufferManager
                _bufferManager.SetBuffer(recEventArgs);
                // add
                _poolOfReceiveEventArgs.Push(recEventArgs);
            }

            //初始化可并发的发送报文池
            for (int i = 0; i < _socketClientConfig.NumberOfSaeaForRecSend; i++)
            {
                // Send args get no buffer here; SendAsyncEvent points each one at the caller's
                // byte array when a send starts.
                this._poolOfSendEventArgs.Push(this.CreateNewSocketAsyncEventArgs());
            }
            #endregion
            // Timers start in the constructor. The reconnect timer's first tick sees _isConnected
            // false and connects on its own, even if Connect is never called.
            InitTimer();
        }

        #endregion

        #region 将事件传递到socket
        /// <summary>
        /// 创建一个新的异步事件参数
        /// </summary>
        internal SocketAsyncEventArgs CreateNewSocketAsyncEventArgs()
        {
            SocketAsyncEventArgs newArg = new SocketAsyncEventArgs();


            newArg.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);
            return newArg;
        }


        #endregion

        #region 计时器初始化
        private void InitTimer()
        {
            #region 心跳监测初始化
            // Intervals are configured in seconds; for example 30 becomes 30000 ms.
            // System.Timers.Timer repeats by default, so this ticks until Close stops it.
            if (HeartbeatInterval > 0)
            {
                _heartbeatTimer = new System.Timers.Timer();
                _heartbeatTimer.Interval = HeartbeatInterval * 1000;
                _heartbeatTimer.Elapsed += new ElapsedEventHandler(Heartbeat_Elapsed);
                _heartbeatTimer.Start();
            }

            #endregion
            #region 重连间隔
            // With the default of 3 s this ticks every 3000 ms; a value of 0 creates no timer and
            // turns off automatic reconnection.
            if (ReconnectInterval > 0)
            {
                _reconnectTimer = new System.Timers.Timer();
                _reconnectTimer.Interval = ReconnectInterval * 1000;
                _reconnectTimer.Elapsed += new ElapsedEventHandler(Reconnect_Elapsed);
                _reconnectTimer.Start();

            }
            #endregion
        }

        /// <summary>
        /// 连接中断之后进行自动重连。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Reconnect_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a timer thread. It only tries Connect's lock, so a tick that comes
            // while a connect is in flight leaves that attempt's socket and address alone;
            // UseNextConfig and Close still change them outside that lock.
            if (!Monitor.TryEnter(_connectLockObj))
            {
                // Skips this tick instead of waiting, so timer ticks never queue up behind a slow
                // connect.
                return;
            }
            try
            {
                // _isConnected is tested first, so while it is false a null _clientSocket is never
                // dereferenced.
                if (!_isConnected || !_clientSocket.Connected)
                {
                    #region 重置连接用的SOCKET

                    // The old socket is closed and cleared before a new one is created; errors
                    // from closing are swallowed so reconnection still goes ahead.
                    if (_clientSocket != null)
                    {
                        try
                        {
                            _clientSocket.Close();
                            _clientSocket.Dispose();
                            _clientSocket = null;
                        }
                        catch { }
                    }
                    #endregion
                    // Passing the name of the endpoint in use makes each tick move on to the next
                    // endpoint of the contract; the first tick passes null and gets the first.
                    _clientConfigInUse = ServiceModelConfigSection.Default.GetNextClientAddress(Contract, _clientConfigInUse == null ? null : _clientConfigInUse.Name);
                    // IPAddress.Parse accepts only an address literal and does no DNS lookup.
                    _hostEndPoint = new IPEndPoint(IPAddress.Parse(_clientConfigInUse.Address), _clientConfigInUse.Port);
                    // Connect locks _connectLockObj again on this same thread; Monitor locks are
                    // reentrant, so this does not block.
                    Connect();
                }
            }
            finally
            {
                Monitor.Exit(_connectLockObj);
            }

        }
        #endregion

        #region socket 通信处理


        /// <summary>
        /// 发送和接受的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IO_Completed(object sender, SocketAsyncEventArgs e)
        {
            // Connect attempts use their own args wired to OnConnect, so only receive and send
            // completions arrive here.
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Receive:
                    this.ProcessReceive(e);
                    break;
                case SocketAsyncOperation.Send:
                    ProcessSend(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Socket初始化连接
        /// </summary>
        public void Connect()
        {
            try
            {
                // Serializes connect attempts from callers, the reconnect timer and UseNextConfig.
                lock (_connectLockObj)
                {
                    // This early return is why UseNextConfig(config) clears _isConnected before
                    // calling Connect; without that, no switch would happen.
                    if (_isConnected)
                    {
                        return;
                    }
                    // Creates a new IPv4 socket for each attempt, so _hostEndPoint must hold an
                    // IPv4 address.
                    _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    SocketAsyncEventArgs eArgs = new SocketAsyncEventArgs();
                    // AcceptSocket carries the socket to OnConnect, which reads it from
                    // e.AcceptSocket to build the link's ClientInfo.
                    eArgs.AcceptSocket = _clientSocket;
                    eArgs.RemoteEndPoint = _hostEndPoint;
                    eArgs.Completed += OnConnect;
                    // When ConnectAsync finishes synchronously, Completed does not fire, so the
                    // result is handled inline; OnConnect then signals the event WaitOne waits on.
                    if (!_clientSocket.ConnectAsync(eArgs))
                    {
                        OnConnect(_clientSocket, eArgs);
                    }
                    // Waits with no timeout; it returns once OnConnect runs, whether the attempt
                    // succeeded or failed.
                    _autoConnectEvent.WaitOne();
                    // Failures are thrown only to reach the catch below, which logs them. Connect
                    // never throws to its caller; Enabled shows the outcome.
                    SocketError errorCode = eArgs.SocketError;
                    if (errorCode != SocketError.Success)
                    {
                        throw new SocketException((Int32)errorCode);
                    }

                    FileLog.Default.Write(EntryType.Information, string.Format("使用当前配置的地址{0}访问{1}成功。", _hostEndPoint.ToString(), Name));

                    // 从连接池中取出空闲的主线程赋给现在的操作连接
                    var recEventArgs = _poolOfReceiveEventArgs.Pop();
                    // OnConnect has already replaced _info, so the receive args carries the new
                    // link's ClientInfo. CloseClientSocket uses that token to tell a close of the
                    // current link from a close of an older one.
                    recEventArgs.AcceptSocket = _clientSocket;
                    recEventArgs.UserToken = _info;
                    StartReceive(recEventArgs);

                }


            }
            catch (Exception ex)
            {
                FileLog.Default.Write(EntryType.Error, String.Format("{0}({1})连接失败:{2}", Name, _hostEndPoint.ToString(), ex.GetBaseException().Message));
            }
        }
        /// <summary>
        /// Socket初始化连接
        /// </summary>
        private void OnConnect(object sender, SocketAsyncEventArgs e)
        {
            // Set for both success and failure before the event is signaled, so Connect and the
            // timers see the outcome.
            _isConnected = (e.SocketError == SocketError.Success);
            if (e.SocketError == SocketError.Success)
            {
                try
                {
                    // Each link gets a new ClientInfo with one send args from the pool. Args still
                    // in flight for the old link keep the old ClientInfo in their UserToken.
                    _info = new ClientInfo()
                    {
                        Sock = e.AcceptSocket,
                        Host = e.AcceptSocket.RemoteEndPoint,
                        MaxPacketLength = MaxPacketLength,
                        SendEventArgs = this._poolOfSendEventArgs.Pop()
                    };
                    //初始化完毕后通知状态改变
                    ConnectStateChanged(CommunicationState.Opened);
                    //如果是切换过来，记日志
                    if (_isTurnLink)
                    {
                        FileLog.Default.Write(EntryType.Information, Name + "切换成功:" + _hostEndPoint);
                    }
                }
                catch (Exception ex)
                {
                    FileLog.Default.Write(EntryType.Error, Name + "切换失败!,错误信息：" + ex.Message);
                }
            }
            // Restarts the reconnect timer if it exists but is not running.
            if (_reconnectTimer != null && !_reconnectTimer.Enabled)
            {
                _reconnectTimer.Start();
            }
            // Cleared after every attempt, successful or not, so the switch message is logged only
            // for the attempt started by UseNextConfig(config).
            _isTurnLink = false;

            //唤醒Connect;
            _autoConnectEvent.Set();
        }

        /// <summary>
        /// 开始接收
        /// </summary>
        /// <param name="receiveEventArgs"></param>
        private void StartReceive(SocketAsyncEventArgs receiveEventArgs)
        {
            try
            {
                // ReceiveAsync returns false when it finished synchronously and will not raise
                // Completed. ProcessReceive then calls StartReceive again, so synchronous
                // completions chain through these two methods on the same thread.
                bool willRaiseEvent = _clientSocket.ReceiveAsync(receiveEventArgs);
                if (!willRaiseEvent)
                {
                    this.ProcessReceive(receiveEventArgs);
                }
            }
            catch (Exception)
            {
                // Any failure to post, such as a closed socket, closes the link and puts the args
                // back in the receive pool.
                CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
            }

        }

        /// <summary>
        /// 处理Socket异步通讯返回
        /// </summary>
        /// <param name="receiveEventArgs"></param>
        protected void ProcessReceive(SocketAsyncEventArgs receiveEventArgs)
        {
            // Zero bytes with Success means the peer closed its side; that case and any socket
            // error both go to the close path.
            if (receiveEventArgs.BytesTransferred > 0 && receiveEventArgs.SocketError == SocketError.Success)
            {
                #region 包处理

                try
                {
                    // Copies the bytes out because the args' buffer slice is reused by the next
                    // receive.
                    Byte[] receiveMsgBuffer = new Byte[receiveEventArgs.BytesTransferred];
                    Array.Copy(receiveEventArgs.Buffer, receiveEventArgs.Offset, receiveMsgBuffer, 0, receiveEventArgs.BytesTransferred);
                    List<Byte[]> rList = new List<byte[]>();
                    //是否报文结束
                    Boolean done = _info.CheckDoneFrame(receiveMsgBuffer, Resolver, rList);
                    if (done)
                    {
                        foreach (byte[] receiveByteCollection in rList)
                        {
                            ReceiveMessage(receiveByteCollection);
                        }
                    }
                    // The next receive is posted only after every frame of this read has been
                    // handled, so slow DatagramReceived handlers delay further reads.
                    StartReceive(receiveEventArgs);
                }
                catch (Exception ex)
                {
                    // A failure while decoding or in a handler closes the whole link, not just the
                    // frame.
                    FileLog.Default.Write(EntryType.Error, Name + "处理接收的报文失败:" + ex.GetBaseException().Message);
                    CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
                }
                #endregion
            }
            else
            {
                CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
            }
        }

        /// <summary>
        /// 发送返回消息
        /// </summary>
        /// <param name="sendEventArgs"></param>
        private bool ProcessSend(SocketAsyncEventArgs sendEventArgs)
        {
            // No ClientInfo means there is no link to continue or close.
            if (_info == null)
            {
                return false;
            }

            // On success the queue is drained; any socket error raises Faulted, closes the link
            // and returns the send args to the pool.
            if (sendEventArgs.SocketError == SocketError.Success)
            {
                return SendCompleted(_info);
            }
            else
            {
                //连接断开
                ConnectStateChanged(CommunicationState.Faulted);
                CloseClientSocket(sendEventArgs);
                return false;
            }
        }

        /// <summary>
        /// 发送数据报文完成之后进行处理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool SendCompleted(ClientInfo info)
        {
            // Same lock as AsyncSend and CloseClientSocket. Checking the queue and clearing
            // SendAsync happen together, so a buffer added meanwhile is either seen here or starts
            // a send of its own.
            lock (_info.SendBufferQueue.SyncRoot)
            {
                if (_info.SendBufferQueue.Count > 0)
                {
                    //发送下一条数据
                    Byte[] nextBytes = info.SendBufferQueue.Dequeue();
                    //继续发送
                    return SendAsyncEvent(info.Sock, info.SendEventArgs, nextBytes);
                }
                else
                {
                    // With the flag cleared, the next AsyncSend starts a send directly instead of
                    // queuing.
                    _info.SendAsync = false;
                }
            }
            return true;
        }

        /// <summary>
        /// 异步发送
        /// </summary>
        /// <param name="connectSocket"></param>
        /// <param name="sendEventArgs"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private bool SendAsyncEvent(Socket connectSocket, SocketAsyncEventArgs sendEventArgs, Byte[] buffer)
        {
            // A null socket returns false without touching the send state.
            if (connectSocket == null)
            {
                return false;
            }
            try
            {
                //设置发送数据
                sendEventArgs.SetBuffer(buffer, 0, buffer.Length);
                // SetBuffer points the args at the caller's array without copying it, so the array
                // must stay unchanged until this send completes.
                bool willRaiseEvent = connectSocket.SendAsync(sendEventArgs);
                if (!willRaiseEvent)
                {
                    // A synchronous finish continues through ProcessSend and SendCompleted, which
                    // can start the next queued buffer; a queue drained this way recurses on this
                    // thread.
                    return ProcessSend(sendEventArgs);
                }
            }
            catch
            {
                // The send did not start, so no completion will clear the flag.
                _info.SendAsync = false;
                return false;
            }
            // True means the send was started or finished inline, not that the peer received the
            // bytes.
            return true;
        }


        /// <summary>
        /// 异步发送协议数据
        /// </summary>
        /// <param name="datagram"></param>
        public void AsyncSend(Datagram datagram)
        {
            // Null throws ArgumentNullException with parameter name "packet".
            if (datagram == null)
                throw new ArgumentNullException("packet");
            Byte[] data = this.Resolver.ToByteArray(datagram);
            UInt32 length = datagram.Length;
            // This checks the datagram's own Length field; the byte overload then checks the
            // serialized array against MaxPacketLength, so both must fit.
            if (length > this._socketClientConfig.MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + this._socketClientConfig.MaxPacketLength);
            AsyncSend(data);
        }
        /// <summary>
        /// 异步发送
        /// </summary>
        /// <param name="sendBuffer"></param>
        public void AsyncSend(Byte[] sendBuffer)
        {
            try
            {
                // Clearing the flag when the socket reports not connected lets the next reconnect
                // tick replace the link.
                if (_clientSocket == null || !_isConnected || !_clientSocket.Connected)
                {
                    _isConnected = false;
                    throw new Exception("Socket当前状态为未连接");
                }
                if (sendBuffer == null)
                {
                    throw new ArgumentNullException("sendBuffer");
                }
                // Example: with the default limit of 8388608 bytes, a 9000000-byte buffer is
                // rejected before anything is queued.
                if (sendBuffer.Length > MaxPacketLength)
                {
                    throw new ArgumentOutOfRangeException("datagram", "报文超过了最大报文限制长度：" + MaxPacketLength);
                }
                if (_info == null || _info.SendBufferQueue == null)
                {
                    return;
                }
                // Either queues the buffer behind the send in flight or, if none is running,
                // starts one; SendCompleted drains the queue in FIFO order.
                lock (_info.SendBufferQueue.SyncRoot)
                {
                    if (_info.SendAsync)
                    {
                        _info.SendBufferQueue.Enqueue(sendBuffer);
                    }
                    else
                    {
                        _info.SendEventArgs.UserToken = _info;
                        _info.SendEventArgs.AcceptSocket = _info.Sock;
                        // The flag is set before the send starts, inside the lock. A completion
                        // that runs inline re-enters the same lock on this thread, which Monitor
                        // allows, and clears it again when the queue is empty.
                        _info.SendAsync = true;
                        // The result is not checked here. If the send cannot start, SendAsyncEvent
                        // clears SendAsync again so later calls do not queue forever.
                        SendAsyncEvent(_info.Sock, _info.SendEventArgs, sendBuffer);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 关闭和释放资源

        /// <summary>
        /// 关闭客户端连接处理,并不进行资源释放
        /// </summary>
        /// <param name="e"></param>
        private void CloseClientSocket(SocketAsyncEventArgs e)
        {
            // This can run from both the receive path and the send path for one broken link, and
            // for an old link after a new one is up. UserToken holds the ClientInfo of e's link, so
            // only a close of the current link closes it and changes the state.
            var info = (ClientInfo)e.UserToken;
            if (info == _info && (e.AcceptSocket.Connected || _isConnected))
            {
                // Same lock as Disconnect, so a shutdown requested by a caller and this close do
                // not overlap on one link.
                lock (_info.SyncLockObj)
                {
                    #region 完成关闭操作
                    // Shutdown throws if the socket is already disconnected; in that case Faulted
                    // is raised before Closed.
                    try
                    {
                        e.AcceptSocket.Shutdown(SocketShutdown.Both);
                        e.AcceptSocket.Close();
                    }
                    catch
                    {
                        ConnectStateChanged(CommunicationState.Faulted);
                    }

                    // Raised once per current link, because the check above stops closes of stale
                    // links.
                    ConnectStateChanged(CommunicationState.Closed);
                    _isConnected = false;
                    #endregion
                }
            }
            // The link's send args goes back once, and not while a send other than e is in flight
            // on it; that send's own failed completion returns it.
            lock (info.SendBufferQueue.SyncRoot)
            {
                if (info.SendEventArgs != null && (!info.SendAsync || e == info.SendEventArgs))
                {
                    this._poolOfSendEventArgs.Push(info.SendEventArgs);
                    info.SendEventArgs = null;
                }
            }
        }

        /// <summary>
        /// 关闭客户端发送端口,这里释放客户端资源
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void CloseSendSocketAsyncEventArgs(SocketAsyncEventArgs e)
        {
            // The send args goes back to its pool inside CloseClientSocket, so nothing more is
            // pushed here.
            CloseClientSocket(e);
        }


        /// <summary>
        /// 关闭客户端接受端口,这里释放客户端资源
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void CloseReceiveSocketAsyncEventArgs(SocketAsyncEventArgs e)
        {
            // The link is closed first; then the receive args, still holding its BufferManager
            // slice, goes back to the pool for the next Connect to Pop.
            CloseClientSocket(e);
            _poolOfReceiveEventArgs.Push(e);
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="reuseSocket">是否在关闭后继续使用相同实例重新建立连接</param>
        public void Disconnect(Boolean reuseSocket)
        {
            try
            {
                // Locks the current link's ClientInfo, the same lock CloseClientSocket takes.
                lock (_info.SyncLockObj)
                {
                    // Only shuts the socket down and keeps the object. The pending receive then
                    // ends with zero bytes or an error and goes through
                    // CloseReceiveSocketAsyncEventArgs, which marks the link down for the
                    // reconnect timer.
                    if (reuseSocket)
                    {
                        if (_clientSocket.Connected)
                        {
                            _clientSocket.Shutdown(SocketShutdown.Both);
                        }
                    }
                    else
                    {
                        // Stops both timers and releases the pools, so no reconnection follows.
                        Close();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 关闭资源
        /// </summary>
        private void Close()
        {
            #region 关闭连接，释放资源
            try
            {
                // Timers are stopped first so no heartbeat or reconnect tick runs during teardown.
                if (_heartbeatTimer != null)
                {
                    _heartbeatTimer.Stop();
                    _heartbeatTimer.Dispose();
                    _heartbeatTimer = null;
                }
                if (_reconnectTimer != null)
                {
                    _reconnectTimer.Stop();
                    _reconnectTimer.Dispose();
                    _reconnectTimer = null;
                }
                // Shuts down only when flagged connected; the socket is cleared after the pools
                // are released.
                if (_isConnected)
                {
                    _clientSocket.Shutdown(SocketShutdown.Both);
                }
                // Disposes only the args currently in the pools; args held by a pending receive or
                // send are not in them.
                DisposeAllSaeaObjects(); ;
                _clientSocket = null;
            }
            catch (Exception ex)
            {
                FileLog.Default.Write(EntryType.Error, Name + "连接关闭错误:" + ex.GetBaseException().Message + ex.StackTrace);
            }
            #endregion
        }
        public void Dispose()
        {
            // Same teardown as Disconnect(false), but without taking the link lock.
            Close();
        }

        /// <summary>
        /// 释放所有资源
        /// </summary>
        private void DisposeAllSaeaObjects()
        {
            SocketAsyncEventArgs eArgs;
            while (_poolOfReceiveEventArgs.Count > 0)
            {
                eArgs = _poolOfReceiveEventArgs.Pop();
                eArgs.Dispose();
            }

            while (_poolOfSendEventArgs.Count > 0)
            {
                eArgs = _poolOfSendEventArgs.Pop();
                eArgs.Dispose();
            }

        }
        #endregion
        /// <summary>
        /// 连接状态修改
        /// </summary>
        /// <param name="state"></param>
        private void ConnectStateChanged(CommunicationState state)
        {
            // All three states listed raise the event; any other value is ignored.
            switch (state)
            {
                case CommunicationState.Faulted:
                case CommunicationState.Closed:
                case CommunicationState.Opened:
                    if (PointStateChanged != null)
                    {
                        try
                        {
                            // The event carries the current link's SessionId. Handler exceptions
                            // are logged so they do not escape into I/O or timer callbacks.
                            PointStateChanged(this, new CommunicationStateEventArgs(this._info.SessionId, state));
                        }
                        catch (Exception ex)
                        {
                            FileLog.Default.Write(EntryType.Error, string.Format("连接状态改变处理错误:{0}", ex.Message));
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 接收数据处理方法
        /// </summary>
        /// <param name="receiveBytes"></param>
        private void ReceiveMessage(Byte[] receiveBytes)
        {
            Datagram datagram = this.Resolver.FromByteArray(receiveBytes);
            // Undecodable and heartbeat datagrams are dropped, so subscribers never see
            // heartbeats.
            if (datagram == null || this.Resolver.IsHeartbeatDatagram(datagram)) { return; };//检测心跳
            DatagramEventArgs eArg = new DatagramEventArgs(_info.SessionId, datagram);
            if (DatagramReceived != null)
            {
                DatagramReceived(this, eArg);
            }
        }

        #region 心跳处理

        /// <summary>
        /// 具体实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Heartbeat_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The null check on the timer skips ticks that fire after Close has stopped it.
            if (HeartbeatInterval > 0 && _heartbeatTimer != null && _isConnected)
            {
                try
                {
                    Datagram htDatagram = Resolver.CreateHeartbeatDatagram();
                    // Records the time of the attempt before sending, so it is updated even when
                    // AsyncSend throws; those exceptions are swallowed.
                    LastHeartbeat = DateTime.Now;
                    AsyncSend(htDatagram);
                }
                catch { }
            }
        }


        #endregion

        #region IServiceOperate 成员

        public string Contract
        {
            get
            {
                return _socketClientConfig.Contract;
            }
        }

        public string Name
        {
            get
            {
                return _socketClientConfig.Name;
            }
        }

        /// <summary>
        /// Reflects _isConnected, which OnConnect, CloseClientSocket, AsyncSend and UseNextConfig
        /// change.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _isConnected;
            }
        }

        private EndpointConfigElement _clientConfigInUse;
        /// <summary>
        /// Null until a reconnect tick or UseNextConfig(config) selects an endpoint.
        /// </summary>
        public EndpointConfigElement InUse
        {
            get { return _clientConfigInUse; }
        }

        public IDatagramResolver Resolver
        {
            // Shares the config's resolver; UseNextConfig(config) can swap it for the endpoint's
            // datagram version.
            get { return _socketClientConfig.Resolver; }
            set { _socketClientConfig.Resolver = value; }
        }



        #endregion
        #region IServiceOperate 成员
        /// <summary>
        /// Only shuts the current socket down. The switch happens when the link is seen as closed
        /// and the reconnect timer picks the next endpoint, which needs ReconnectInterval &gt; 0.
        /// </summary>
        public void UseNextConfig()
        {
            lock (_syncRoot)
            {
                if (_isConnected)
                {
                    Disconnect(true);
                }
            }
        }

        public void UseNextConfig(EndpointConfigElement config)
        {
            lock (_syncRoot)
            {
                // Makes OnConnect log the switch once the new connect finishes.
                _isTurnLink = true;
                if (_isConnected)
                {
                    Disconnect(true);
                    // The short pause gives the shutdown a moment to reach the receive callback
                    // before the socket field is replaced by the new connect. The link is marked
                    // down here as well, so Connect switches even when that callback comes later;
                    // its late close then leaves the new link alone.
                    Thread.Sleep(10);
                    _isConnected = false;
                }

                try
                {
                    //连接地址也要改变。
                    _hostEndPoint = new IPEndPoint(IPAddress.Parse(config.Address), config.Port);


                    if (config != null && config.Contract == Contract)
                    {
                        // 如果配置节中有多个序列化策略
                        if (_socketClientConfig.Versions != null && _socketClientConfig.Versions[config.DatagramVersion] != null)
                        {
                            // 切换到默认契约序列化策略
                            _socketClientConfig.Resolver = _socketClientConfig.Versions[config.DatagramVersion];
                        }
                        // Connect logs its own failures and does not throw, so the next line runs
                        // whether or not the link came up; Enabled shows the outcome.
                        Connect();
                        //标记切换正常记更新成功
                        _clientConfigInUse = config;
                    }
                    else
                    {
                        // A contract mismatch is only logged; no connect is attempted.
                        FileLog.Default.Write(EntryType.Error, Name + "切换失败:" + Contract + "的服务模型配置节内容丢失或错误的契约。");
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures such as an Address that IPAddress.Parse cannot read.
                    FileLog.Default.Write(EntryType.Error, Name + "连接失败:" + ex.GetBaseException().Message);
                }
            }
        }
        #endregion
    }
}
