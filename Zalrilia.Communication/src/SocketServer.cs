using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using Zalrilia.Log;

namespace Zalrilia.Communication
{
    public class SocketServer
    {
        private static readonly object _lockObj = new object();

        #region 事件
        /// <summary>
        /// Raised when the underlying listening sockets starts/stop listening.
        /// </summary>
        public event EventHandler<ServiceStateEventArgs> StateChanged;

        /// <summary>
        /// Raised when the state of a client connection changes.
        /// </summary>
        public event EventHandler<CommunicationStateEventArgs> PointStateChanged;

        /// <summary>
        /// 监听端收到数据时发生的事件
        /// </summary>
        public event EventHandler<DatagramEventArgs> DatagramReceived;
        #endregion

        #region 属性
        /// <summary>
        /// Gets the service state.
        /// 获取服务端的状态
        /// </summary>
        public ServiceState State
        {
            get
            {
                return _state;
            }
            private set
            {
                // Once the state is Closed it never changes again and no event is raised.
                // Otherwise StateChanged fires only on an actual change.
                if (_state != value && _state != ServiceState.Closed)
                {
                    _state = value;
                    ServerStateChanged();
                }
            }
        }

        /// <summary>
        /// 服务端的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// packet解析提取器，将二进制流解析为datagram/
        /// </summary>
        public IDatagramResolver Resolver
        {
            get { return _socketListenerSettings.Resolver; }
            set { _socketListenerSettings.Resolver = value; }
        }

        /// <summary>
        /// 心跳检测超时时间(单位：秒)，用于服务端检查不到客户端的情况
        /// </summary>
        public int HeartbeatKickInterval
        {
            get { return _socketListenerSettings.HeartbeatKickInterval; }
            set { _socketListenerSettings.HeartbeatKickInterval = value; }
        }

        /// <summary>
        /// 设置发送心跳命令频率（单位：秒）
        /// </summary>
        public int HeartbeatInterval
        {
            get { return _socketListenerSettings.HeartbeatInterval; }
            set { _socketListenerSettings.HeartbeatInterval = value; }
        }

        /// <summary>
        /// The local endpoint to bind the listener socket to.
        /// </summary>
        public IPEndPoint BindEndPoint
        {
            get
            {
                return _socketListenerSettings.LocalEndPoint;
            }
        }

        /// <summary>
        /// 最大数据包限制，提供给ClientInfo创建数据包缓存的基准
        /// </summary>
        public int MaxPacketLength
        {
            get { return _socketListenerSettings.MaxPacketLength; }
            set { _socketListenerSettings.MaxPacketLength = value; }
        }

        /// <summary>
        /// Gets the current connections count.
        /// </summary>
        /// <value>The current connections.</value>
        public int CurrentConnections
        {
            get
            {
                return numberOfAcceptedSockets;
            }
        }
        #endregion

        internal ClientInfoManager _socketClinetManager = new ClientInfoManager();
        private ServiceState _state;

        internal int _concurrentCalls;

        internal int numberOfAcceptedSockets;

        private BufferManager theBufferManager;

        private Socket listenSocket;

        /// <summary>
        /// 服务端以某种机制接受客户端的请求，根据MSDN的说法是为每一个客户请求分配
        /// 一个线程，如何当客户端很多时自然产生问题（我的俄英文大致就9%多点教难的）
        /// 而semaphore就可以解决这个现象，它有两个信号状态有信号和没有信号；
        /// 一个线程接受一个请求后（此线程的线程状态是等待状态），而另一个线程，它将是否有信号
        /// 状态转换为没有信号（此时的线程状态为挂起）；当处理完客户请求后，将State设置为有信号
        /// 状态，此时另一个正在等待的线程会接受此信号改变状态为有信号（此时的线程状态为等待）；
        /// semaphore允许同一时刻有多个线程接受客户请求；此构造函数的意义是指定同一时刻最大的可能
        /// 接受客户的数目即maxConnections为2，那么同一时刻访问的用户有两个；一个maxConnections
        /// 个用户
        /// </summary>
        private Semaphore theMaxConnectionsEnforcer;

        private SocketServerConfig _socketListenerSettings;

        private SocketAsyncEventArgsPool poolOfAcceptAndReceiveEventArgs;

        private SocketAsyncEventArgsPool poolOfSendEventArgs;

        private System.Timers.Timer heartbeatKickTimer;
        private System.Timers.Timer heartbeatTimer;


        /// <summary>
        /// SocketServer
        /// </summary>
        /// <param name="theSocketConfig">The settings of the listener.</param>
        public SocketServer(SocketServerConfig theSocketConfig)
        {
            numberOfAcceptedSockets = 0;

            _socketListenerSettings = theSocketConfig;
            //Allocate buffers such that the maximum number of sockets can have one outstanding read and  write posted to the socket simultaneously  
            theBufferManager = new BufferManager(_socketListenerSettings.BufferSize * _socketListenerSettings.NumberOfSaeaForRecSend, _socketListenerSettings.BufferSize);

            poolOfSendEventArgs = new SocketAsyncEventArgsPool(_socketListenerSettings.NumberOfSaeaForRecSend);
            poolOfAcceptAndReceiveEventArgs = new SocketAsyncEventArgsPool(_socketListenerSettings.NumberOfSaeaForRecSend);
            // Initial and maximum count are both MaxConnections; Semaphore throws if that is below
            // 1.
            theMaxConnectionsEnforcer = new Semaphore(_socketListenerSettings.MaxConnections, _socketListenerSettings.MaxConnections);
        }

        /// <summary>
        /// Start the server listening for incoming data.
        /// </summary>
        public void Open()
        {
            // The pools are filled before listening starts, because the first accept already pops
            // a receive args and a send args.
            this.Init();
            this.StartListen();
            this.HeartbeatKickClient();
            this.Heartbeat();
        }

        /// <summary>
        /// Initialize the server by preallocating reusable buffers and
        /// context objects.  These objects do not need to be preallocated
        /// or reused, but it is done this way to illustrate how the API can 
        /// easily be used to create reusable objects to increase server performance.
        /// </summary>
        internal void Init()
        {
            //为SocketAsyncEventArgs分配socket的接受和发送缓存空间（投递接受、发送异步请求）
            theBufferManager.InitBuffer();
            //按照预定的监听数设置接受或发送对象池容量；把所有接受和发送对象SocketAsyncEventArgs全部放入对象池中
            SocketAsyncEventArgs readWriteEventArg;
            for (int i = 0; i < this._socketListenerSettings.NumberOfSaeaForRecSend; i++)
            {
                readWriteEventArg = this.CreateNewSocketAsyncEventArgs();
                //为异步Socket操作分配设置一个缓冲区块，然后赋值给CodeArg的buffer
                this.theBufferManager.SetBuffer(readWriteEventArg);
                //Add this SocketAsyncEventArg instance to the pool.
                this.poolOfAcceptAndReceiveEventArgs.Push(readWriteEventArg);
            }

            // Send args get no block here; each send sets its own buffer.
            for (int i = 0; i < _socketListenerSettings.NumberOfSaeaForRecSend; i++)
            {
                this.poolOfSendEventArgs.Push(this.CreateNewSocketAsyncEventArgs());
            }
        }

        /// <summary>
        /// 回调注册，用于异步接收、发送的回调函数，对方法进行回调注册
        /// </summary>
        /// <returns></returns>
        internal SocketAsyncEventArgs CreateNewSocketAsyncEventArgs()
        {
            SocketAsyncEventArgs readWriteEventArg = new SocketAsyncEventArgs();

            //将事件处理器注册给SocketAsyncEventArgs：主要是*接受、发送*回调函数
            //当SocketAsyncEventArgs对象的Operation执行完成后将回调该对象的成员函数（ProcessReceive...）
            readWriteEventArg.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);

            return readWriteEventArg;
        }

        /// <summary>
        /// 工具方法，用于检测SocketAsyncEventArgs对象上执行的异步方法，并调用不同的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IO_Completed(object sender, SocketAsyncEventArgs e)
        {
            //Determine which type of operation just completed and call the associated handler.
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Accept:
                    this.ProcessAccept(e);
                    break;

                case SocketAsyncOperation.Receive:
                    this.ProcessReceive(e);
                    break;

                case SocketAsyncOperation.Send:
                    this.ProcessSend(e);
                    break;
            }
        }

        /// <summary>
        /// 处理新请求连接socket，增加在线用户统计数，开启下一个Accept等待，
        /// 投递一个接受请求；
        /// </summary>
        /// <param name="acceptEventArgs">context associated with this receive operation.</param>
        private void ProcessAccept(SocketAsyncEventArgs acceptEventArgs)
        {
            if (acceptEventArgs.SocketError != SocketError.Success)
            {
                this.HandleBadAccept(acceptEventArgs);
                this.StartAccept(acceptEventArgs);
                return;
            }

            //Get the socket for the accepted client connection and put it into the ReadEventArg object user token
            SocketAsyncEventArgs readEventArgs = this.poolOfAcceptAndReceiveEventArgs.Pop();
            // Each live connection holds one receive args and one send args, popped from pools of
            // NumberOfSaeaForRecSend each, while the semaphore admits up to MaxConnections. For
            // every admitted connection to get a pair, NumberOfSaeaForRecSend has to be at least
            // MaxConnections.
            readEventArgs.AcceptSocket = acceptEventArgs.AcceptSocket;

            //Interlocked:加了线程锁，保证了其它线程不会修改被修改的变量
            Interlocked.Increment(ref this.numberOfAcceptedSockets);

            //Once in a while, we will check if the server is too busy and should be set to a busy state.
            this.RefreshServiceState();

            // This remote address and port text becomes the client's Name. The manager key and the
            // tokens use client.SessionId instead.
            string sessionId = readEventArgs.AcceptSocket.RemoteEndPoint.ToString();
            var client = new ClientInfo();
            client.Host = readEventArgs.AcceptSocket.RemoteEndPoint;
            client.Name = sessionId;
            client.Sock = readEventArgs.AcceptSocket;
            client.LastCallTime = DateTime.Now;
            client.MaxPacketLength = MaxPacketLength;
            client.SendEventArgs = poolOfSendEventArgs.Pop();

            // The client is registered and the token set before StartReceive, because
            // ProcessReceive and ProcessSend find the client only through the manager by this
            // session id. Opened is raised before the first receive is posted, so no
            // DatagramReceived for a session comes before its Opened.
            this._socketClinetManager.AddUserClinet(client.SessionId, client);

            //Raise the ClientConnected only when really connected
            ClientConnectStateChanged(client.SessionId, CommunicationState.Opened);
            //Pass the socket token context to the prerecieve event args context
            readEventArgs.UserToken = client.SessionId;

            //投递接收请求
            this.StartReceive(readEventArgs);

            //Accept the next connection request
            this.StartAccept(acceptEventArgs);
        }

        #region 心跳检测
        private void HeartbeatKickClient()
        {
            if (this.HeartbeatKickInterval > 0)
            {
                // The setting is in seconds; 30 gives 30000 ms. Zero or less disables kicking.
                // Elapsed runs on a thread-pool thread and can overlap the previous sweep if one
                // outlasts the interval.
                this.heartbeatKickTimer = new System.Timers.Timer(HeartbeatKickInterval * 1000);
                this.heartbeatKickTimer.Elapsed += (s, e) =>
                {
                    var allUser = this.GetOnLineUser();
                    foreach (var item in allUser)
                    {
                        var client = this.GetClientInfo(item);
                        if (client != null)
                        {
                            // LastCallTime changes only at accept and when data arrives. With
                            // HeartbeatKickInterval 30, sweeps run every 30 s and the check is
                            // strictly greater-than, so a silent client is closed on the first
                            // sweep more than 30 s after its last data, i.e. 30 to 60 s later.
                            if ((DateTime.Now - client.LastCallTime).TotalSeconds > this.HeartbeatKickInterval)
                            {
                                this.CloseClient(item);
                            }
                        }
                    }
                };
                this.heartbeatKickTimer.Start();
            }
        }

        private void Heartbeat()
        {
            if (HeartbeatInterval > 0)
            {
                this.heartbeatTimer = new System.Timers.Timer(HeartbeatInterval * 1000);
                heartbeatTimer.Elapsed += (s, e) =>
                {
                    var allUser = this.GetOnLineUser();
                    foreach (var item in allUser)
                    {
                        var client = this.GetClientInfo(item);
                        // Clients with a LastResponseTime newer than HeartbeatInterval are
                        // skipped; only the others get a heartbeat datagram.
                        if (client == null || (DateTime.Now - client.LastResponseTime).TotalSeconds > this.HeartbeatInterval)
                        {
                            // AsyncSendMessage throws for a session that left between listing and
                            // sending, or whose socket is no longer connected. Swallowing that
                            // keeps one client from stopping the sweep for the rest.
                            try
                            {
                                this.AsyncSendMessage(item, this.Resolver.CreateHeartbeatDatagram());
                            }
                            catch { }
                        }
                    }
                };
                this.heartbeatTimer.Start();
            }
        }
        #endregion


        /// <summary>
        /// Begins an operation to accept a connection request from the client 
        /// </summary>
        /// <param name="acceptEventArg">
        /// The context object to use when issuing the accept operation on the server's listening socket
        /// </param>
        internal void StartAccept(SocketAsyncEventArgs acceptEventArg)
        {
            //设置套接字为空，否则出错
            if (acceptEventArg == null)
            {
                //设置异步Accept请求
                acceptEventArg = new SocketAsyncEventArgs();
                //acceptEventArg.Completed：For async accepting. Raised when an accept completes. This event occurs
                //when an accept operation completes asynchronously. It does not occur if your app calls AcceptAsync 
                //and the accept operation completes without returning pending
                //使用完成端口异步回调注册IO_Completed函数
                acceptEventArg.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);
            }
            else
            {   //当请求端口不为空时，清除SocketAsyncEventArgs绑定的Socket连接
                // AcceptAsync needs AcceptSocket cleared before the args are reused. The previous
                // socket was already handed to the receive args, so nothing is lost. Only
                // StartListen passes null, and the args created then serve every later accept, so
                // at most one accept is outstanding.
                acceptEventArg.AcceptSocket = null;
            }

            //Semaphore操作：我的停车场车位不够车很多，只能让有车位的车停好，如果没有车位就别进来等着；
            //同样最大用户数不够，就别再接用户请求；如果够就减一
            this.theMaxConnectionsEnforcer.WaitOne();

            // The semaphore slot is taken just above, before AcceptAsync, so each outstanding
            // accept holds one of the MaxConnections slots. ProcessAccept calls this after it
            // registers the connection it has just accepted and posts its first receive, so when
            // no slot is free only the next accept waits on the completion thread until some
            // connection closes. With MaxConnections 2, the first accept takes one slot, the
            // accept re-posted for client A takes the other, and after client B is set up the
            // next accept waits.
            try
            {
                //开启本地监听socket的异步请求，就就收新的连接
                bool willRaiseEvent = this.listenSocket.AcceptAsync(acceptEventArg);

                // Synchronous completion raises no Completed event, so the accept is processed
                // inline; consecutive synchronous accepts recurse through ProcessAccept and
                // StartAccept.
                if (!willRaiseEvent)
                {
                    this.ProcessAccept(acceptEventArg);
                }
            }
            catch (Exception)
            {
                // Once Close has disposed the listening socket AcceptAsync throws here; if Closed
                // is already set, the setter drops this Faulted.
                this.State = ServiceState.Faulted;
            }
        }

        /// <summary>
        /// Starts listening on the endpoint.
        /// </summary>
        internal void StartListen()
        {
            // If Bind or Listen throws, the exception reaches the caller and the state stays
            // Opening.
            this.State = ServiceState.Opening;
            //检测用户的IP套接字协议族类型，现基本类型为IPV4(InterNetwork)，IPV6(InterNetworkV6)
            //Return this endpoint's protocol family.
            this.listenSocket = new Socket(this._socketListenerSettings.LocalEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            //Associates a Socket with the localEndPoint and allows y socket to accept connections.
            this.listenSocket.Bind(this._socketListenerSettings.LocalEndPoint);

            // 开启监听请求，挂起连接队列的长度由配置的Backlog决定
            this.listenSocket.Listen(this._socketListenerSettings.Backlog);

            //设置新连接为空，否则出错
            //Now that listen has been started, publish the endpoint information
            this.StartAccept(null);

            this.State = ServiceState.Opened;
        }

        /// <summary>
        /// 投递一个接受请求
        /// </summary>
        /// <param name="receiveEventArgs"></param>
        private void StartReceive(SocketAsyncEventArgs receiveEventArgs)
        {
            try
            {
                //socket投递接受数据请求
                bool willRaiseEvent = receiveEventArgs.AcceptSocket.ReceiveAsync(receiveEventArgs);

                // A false return means the receive completed synchronously and Completed will not
                // fire, so the data is processed here. Repeated synchronous completions recurse
                // through ProcessReceive.
                if (!willRaiseEvent)
                {
                    this.ProcessReceive(receiveEventArgs);
                }
            }
            catch (Exception)
            {
                //Raise the ClientDisconnected as the client is really disconnected
                this.CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
            }
        }

        /// <summary>
        /// This method is invoked when an asynchronous receive operation completes. 
        /// If the remote host closed the connection, then the socket is closed.  
        /// Otherwise, we process the received data.
        /// </summary>
        /// <param name="receiveEventArgs">SocketAsyncEventArg associated with the completed receive operation.</param>
        private void ProcessReceive(SocketAsyncEventArgs receiveEventArgs)
        {
            // Zero bytes with Success means the peer closed its side. Both that and an error end
            // the connection and hand back the receive args and the semaphore slot.
            if (receiveEventArgs.SocketError != SocketError.Success || receiveEventArgs.BytesTransferred == 0)
            {
                //如果客户端没有发送数据就断开了此连接，那么就ProcessReceive，此时SocketError != SocketError.Success
                //客户端调用此excp表明关闭连接，但是还没有调用关闭端口
                //Raise the ClientDisconnected as the client is really disconnected
                CloseReceiveSocketAsyncEventArgs(receiveEventArgs);

                return;
            }
            //Read the data sent by the remote host.  读取发送过来的数据。  
            //The socket已经release来自ReceiveAsync的引用，这时释放出来的线程可以原子的增加并发请求到1；
            Interlocked.Increment(ref this._concurrentCalls);

            //After decrementing or incrementing, it will refresh the state of the server.
            this.RefreshServiceState();

            string sessionId = receiveEventArgs.UserToken as string;

            ClientInfo client = _socketClinetManager.FindUserClientInfoByKey(sessionId);

            if (client == null)
            {
                FileLog.Default.Write(EntryType.Error, string.Format("无法获取用户,SessionId为：{0}", sessionId));
                CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
                Interlocked.Decrement(ref this._concurrentCalls);
                this.RefreshServiceState();
                return;
            }

            client.LastCallTime = DateTime.Now;

            try
            {
                // The block belongs to the pooled receive args and is overwritten by the next
                // ReceiveAsync on it, so the bytes are copied out before framing.
                byte[] receiveBytes = new byte[receiveEventArgs.BytesTransferred];
                Array.Copy(receiveEventArgs.Buffer, receiveEventArgs.Offset, receiveBytes, 0, receiveEventArgs.BytesTransferred);

                var datagrams = new List<byte[]>();
                bool datagram = client.CheckDoneFrame(receiveBytes, this.Resolver, datagrams);

                // Dispatch and the next StartReceive run in order on this thread. A client's
                // datagrams therefore reach DatagramReceived in arrival order, and no further read
                // is posted for that client until every handler has returned. An exception from
                // the resolver or a handler falls into the catch below and closes the client.
                if (datagram)
                {
                    foreach (var item in datagrams)
                    {
                        //准备回调Self.ReceiveMessage
                        ReceiveMessage(client.SessionId, item);
                    }
                }

                //非阻塞，开启下一分等待接受消息的异步操作
                StartReceive(receiveEventArgs);
            }
            catch (Exception theException)
            {
                //Raise the ClientDisconnected as the client is really disconnected
                CloseReceiveSocketAsyncEventArgs(receiveEventArgs);
                FileLog.Default.Write(EntryType.Error, string.Format("处理消息异常:{0}\n堆栈信息:{1}", theException.Message, theException.StackTrace));
            }

            Interlocked.Decrement(ref this._concurrentCalls);
            this.RefreshServiceState();
        }

        /// <summary>
        /// Sends a message to a connected session.
        /// </summary>
        /// <param name="sessionId">Session id of the connected client.</param>
        /// <param name="packet">Packet data to send to the client.</param>
        public void AsyncSendMessage(string sessionId, Datagram packet)
        {
            if (packet == null)
            {
                throw new ArgumentNullException("packet");
            }

            byte[] _sendBuffs = Resolver.ToByteArray(packet);

            if (_sendBuffs == null)
            {
                throw new ArgumentNullException("packet序列化为Null");
            }
            AsyncSendMessage(sessionId, _sendBuffs);
        }

        /// <summary>
        /// Sends a message to a connected session.
        /// </summary>
        /// <param name="sessionId">Session id of the connected client.</param>
        /// <param name="packet">Packet data to send to the client.</param>
        public void AsyncSendMessage(string sessionId, byte[] packet)
        {
            //查询此EP是否已经连接
            ClientInfo client = _socketClinetManager.FindUserClientInfoByKey(sessionId);
            if (client == null)
            {
                throw new Exception(string.Format("用户链路已断开，用户SessionId:{0}", sessionId));
            }
            AsyncSendMessage(client, packet);
        }

        /// <summary>
        /// 异步发送数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private bool SendAsyncEvent(ClientInfo info, byte[] buffer)
        {
            if (info.Sock == null)
            {
                return false;
            }

            try
            {
                // This is the same lock AsyncSendMessage already holds. Monitor locks are
                // reentrant, so neither that call nor the synchronous-completion chain back
                // through ProcessSend and SendCompleted into this method blocks on it.
                lock (info.SyncLockObj)
                {
                    // Send args get no block from the buffer manager; each send points them
                    // straight at the packet's own array.
                    info.SendEventArgs.SetBuffer(buffer, 0, buffer.Length);

                    var willRaiseEvent = info.Sock.SendAsync(info.SendEventArgs);
                    // When SendAsync returns false the send finished synchronously and Completed
                    // is not raised, so the completion is handled inline.
                    if (!willRaiseEvent)
                    {
                        return ProcessSend(info.SendEventArgs);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                info.SendAsync = false;
                CloseSendSocketAsyncEventArgs(info.SendEventArgs);
                return false;
            }
        }

        /// <summary>
        /// 异步发送数据
        /// </summary>
        /// <param name="connectSocket"></param>
        /// <param name="sendEventArgs"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private bool SendAsyncEvent(Socket connectSocket, SocketAsyncEventArgs sendEventArgs, byte[] buffer)
        {
            if (connectSocket == null)
            {
                return false;
            }

            try
            {
                sendEventArgs.SetBuffer(buffer, 0, buffer.Length);

                var willRaiseEvent = connectSocket.SendAsync(sendEventArgs);
                if (!willRaiseEvent)
                {
                    return ProcessSend(sendEventArgs);
                }
                return true;
            }
            catch (Exception)
            {
                CloseSendSocketAsyncEventArgs(sendEventArgs);
                return false;
            }
        }

        /// <summary>
        /// 处理发送异步操作
        /// </summary>
        /// <param name="sendEventArgs"></param>
        private bool ProcessSend(SocketAsyncEventArgs sendEventArgs)
        {
            string sessionId = sendEventArgs.UserToken as string;
            ClientInfo client = _socketClinetManager.FindUserClientInfoByKey(sessionId);
            if (client == null)
            {
                this.poolOfSendEventArgs.Push(sendEventArgs);
                return false;
            }
            if (sendEventArgs.SocketError == SocketError.Success)
            {
                return SendCompleted(client);
            }
            else
            {
                client.SendAsync = false;
                CloseSendSocketAsyncEventArgs(sendEventArgs);
            }
            return false;
        }

        /// <summary>
        /// 每个Socket只能在（时间）顺序地发送数据，
        /// 如果要提高数据发送效率，需要进行队列管理，
        /// 当数据发送任务完毕恢复发送等待状态
        /// </summary>
        /// <param name="info"></param>
        private bool SendCompleted(ClientInfo info)
        {
            // This runs when the previous send completes. It either starts the next queued packet
            // or clears SendAsync, so the next AsyncSendMessage starts a fresh send.
            lock (info.SyncLockObj)
            {
                byte[] sendBuffer = info.SendBufferQueue.Dequeue();
                if (sendBuffer != null)
                {
                    return SendAsyncEvent(info, sendBuffer);
                }
                else
                {
                    info.SendAsync = false;
                    return true;
                }
            }
        }

        /// <summary>
        /// 发送数据至已经成连的客户端
        /// </summary>
        /// <param name="info">被验证的客户端</param>
        /// <param name="packet">发送的数据包</param>
        public void AsyncSendMessage(ClientInfo info, byte[] packet)
        {
            Socket connectSocket = info.Sock;

            if (connectSocket == null || !connectSocket.Connected)
            {
                throw new Exception("Socket为NULL或当前状态为未连接");
            }

            if (packet == null)
            {
                throw new ArgumentNullException("packet");
            }

            // The limit is checked per packet before queueing; over-long packets never enter the
            // queue.
            if (packet.Length > MaxPacketLength)
            {
                throw new ArgumentOutOfRangeException("datagram", "报文超过了最大报文限制长度：" + MaxPacketLength);
            }
            if (info == null || info.SendBufferQueue == null) return;
            lock (info.SyncLockObj)
            {
                info.SendBufferQueue.Enqueue(packet);
                // SendAsync marks one send in flight on the client's single SendEventArgs. While
                // it is set, new packets only queue, and the completion path (ProcessSend, then
                // SendCompleted) takes the next one, so sends on one client never overlap. A null
                // from Dequeue is treated as an empty queue.
                if (info.SendAsync == false)
                {
                    info.SendAsync = true;
                    // ProcessSend finds the client only through this token, so it is set before
                    // the first SendAsync.
                    info.SendEventArgs.UserToken = info.SessionId;
                    //Socket每次只能接受一个异步请求，这一次搞完了其他的请求再处理；
                    //需要在上一次异步请求结束后紧接着（只能够后续紧接着，不能插队或在整个处理流水线中间插进去，
                    //否则整个就会死掉）处理这个异步请求；主要是设置offset;
                    //SocketAsyncEventArgs里面应该维护了一个出栈索引
                    var sendBuffer = info.SendBufferQueue.Dequeue();
                    if (sendBuffer != null)
                    {
                        SendAsyncEvent(info, sendBuffer);
                    }
                }
            }
        }

        /// <summary>
        /// 获取所有在线用户
        /// </summary>
        /// <returns></returns>
        public string[] GetOnLineUser()
        {
            if (_socketClinetManager == null) return null;
            return _socketClinetManager.CountAllUserListToString();
        }

        /// <summary>
        /// 获取客户端用户
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public ClientInfo GetClientInfo(string sessionId)
        {
            if (_socketClinetManager == null) return null;
            ClientInfo client = _socketClinetManager.FindUserClientInfoByKey(sessionId);
            return client;
        }

        /// <summary>
        /// A failed accept still took a semaphore slot in StartAccept. Releasing it here lets the
        /// StartAccept that follows wait again with no net loss. Errors while closing are swallowed
        /// so the release always runs.
        /// </summary>
        private void HandleBadAccept(SocketAsyncEventArgs acceptEventArgs)
        {
            //This method closes the socket and releases all resources, both
            //managed and unmanaged. It internally calls Dispose.
            try
            {
                acceptEventArgs.AcceptSocket.Close();
            }
            catch
            { }
            //Make sure the new Socket is null.
            acceptEventArgs.AcceptSocket = null;

            //Free up the strict FIFO right for the next000 accept.
            //"ReleaseOnce:Exits the Semaphore once:return the previous count of the semaphore"
            //Semaphore：我的停车场车位不够车很多，只能让有车位的车停好，如果没有车位就别进来等着；
            //同样最大用户数不够，就别再接用户请求；如果够就减一；
            //这里释放以后，可以继续等待下一个Accept请求，开启新一轮的监听  
            this.theMaxConnectionsEnforcer.Release();
        }

        /// <summary>
        /// 精确关闭超时客户端Socket
        /// </summary>
        /// <param name="sessionId">The session id of the client to close.</param>
        private void CloseClientSocket(string sessionId)
        {
            ClientInfo client = _socketClinetManager.FindUserClientInfoByKey(sessionId);
            try
            {
                if (client != null)
                {
                    lock (client.SyncLockObj)
                    {
                        // Closed is raised before the client is removed, so PointStateChanged
                        // handlers can still look it up through GetClientInfo. The client lock
                        // keeps AsyncSendMessage from enqueueing or sending while the send args go
                        // back to the pool; args with a send still pending go back when it completes.
                        ClientConnectStateChanged(client.SessionId, CommunicationState.Closed);

                        //从管理链表中删除超时的用户
                        //Shuts down the client connection
                        _socketClinetManager.OffOnlineAndExeption(client.SessionId);
                        //回收发送对象
                        if (client.SendEventArgs != null && !client.SendAsync)
                            this.poolOfSendEventArgs.Push(client.SendEventArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLog.Default.Write(string.Format("关闭客户端异常:{0}\n堆栈信息:{1}", ex.Message, ex.StackTrace));

                ClientConnectStateChanged(client.SessionId, CommunicationState.Faulted);
            }
        }

        /// <summary>
        /// Closes the send SocketAsyncEventArgs.
        /// </summary>
        /// <param name="e">The <see cref="SocketAsyncEventArgs"/> instance containing the event data.</param>
        private void CloseSendSocketAsyncEventArgs(SocketAsyncEventArgs e)
        {
            string sessionId = e.UserToken as string;
            //从管理链表中删除超时的用户
            //Shuts down the client connection
            CloseClientSocket(sessionId);
        }

        /// <summary>
        /// Closes the receive SocketAsyncEventArgs.
        /// </summary>
        /// <param name="e">The <see cref="SocketAsyncEventArgs"/> instance containing the event data.</param>
        private void CloseReceiveSocketAsyncEventArgs(SocketAsyncEventArgs e)
        {
            string sessionId = e.UserToken as string;
            CloseClientSocket(sessionId);

            //回收接受、发送对象
            poolOfAcceptAndReceiveEventArgs.Push(e);
            // This Decrement and the Release below undo the Increment in ProcessAccept and the
            // slot taken for this connection's accept. Only this receive-side path does so;
            // CloseClient and the send path leave both untouched.
            Interlocked.Decrement(ref numberOfAcceptedSockets);
            theMaxConnectionsEnforcer.Release();
        }

        /// <summary>
        /// Closes the client connection of the given session.
        /// </summary>
        /// <param name="sessionId">Session id of the connected client.</param>
        public void CloseClient(string sessionId)
        {
            CloseClientSocket(sessionId);
        }

        #region 服务关闭
        /// <summary>
        /// Issues a close call on the underlying listening sockets.
        /// </summary>
        public void Close()
        {
            if (this.listenSocket != null)
            {
                // Timers close before the listening socket and clients are torn down, so no new
                // sweep starts against clients being shut down.
                this.State = ServiceState.Closing;
                if (this.heartbeatKickTimer != null)
                {
                    this.heartbeatKickTimer.Close();
                }
                if (this.heartbeatTimer != null)
                {
                    this.heartbeatTimer.Close();
                }
                if (listenSocket.Connected)
                {
                    listenSocket.Shutdown(SocketShutdown.Both);
                }
                this.listenSocket.Close();
                this.listenSocket.Dispose();
                this.CleanUpOnExit();
                this.State = ServiceState.Closed;
            }
            GC.Collect();
        }

        /// <summary>
        /// Shutsdown all remaining client sockets on exit.
        /// </summary>
        internal void CleanUpOnExit()
        {
            this._socketClinetManager.CloseShutDownAllUser();

            DisposeAllSaeaObjects();
        }

        /// <summary>
        /// 服务端状态刷新
        /// This method represents an event handler which will update the state of the service
        /// depending of the state.It will allow open connection and call to be established in
        /// function of the state.
        /// </summary>
        private void RefreshServiceState()
        {
            // Calls must exceed MaxConcurrentCalls, while connections only need to reach
            // MaxConnections. With limits 10 and 50, Busy needs 11 concurrent calls and Full holds
            // at 50 connections.
            if (this._concurrentCalls > this._socketListenerSettings.MaxConcurrentCalls && this.numberOfAcceptedSockets >= this._socketListenerSettings.MaxConnections)
            {
                this.State = ServiceState.FullAndBusy;
            }
            else if (this._concurrentCalls > this._socketListenerSettings.MaxConcurrentCalls)
            {
                this.State = ServiceState.Busy;
            }
            else if (this.numberOfAcceptedSockets >= this._socketListenerSettings.MaxConnections)
            {
                this.State = ServiceState.Full;
            }
            if (this._concurrentCalls <= this._socketListenerSettings.MaxConcurrentCalls)
            {
                this.State = ServiceState.Expected;
            }
        }

        /// <summary>
        /// 销毁所有发送和接受对象
        /// </summary>
        private void DisposeAllSaeaObjects()
        {
            SocketAsyncEventArgs socketEventArgs;
            while (this.poolOfAcceptAndReceiveEventArgs.Count > 0)
            {
                socketEventArgs = this.poolOfAcceptAndReceiveEventArgs.Pop();
                socketEventArgs.Dispose();
            }
            while (this.poolOfSendEventArgs.Count > 0)
            {
                socketEventArgs = this.poolOfSendEventArgs.Pop();
                socketEventArgs.Dispose();
            }
        }
        #endregion

        #region 事件回调
        /// <summary>
        /// 客户端连接状态改变
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="state"></param>
        private void ClientConnectStateChanged(string sessionId, CommunicationState state)
        {
            switch (state)
            {
                case CommunicationState.Opened:
                case CommunicationState.Closed:
                case CommunicationState.Faulted:
                    if (this.PointStateChanged != null)
                    {
                        try
                        {
                            // Handler exceptions are only logged, so a failing subscriber cannot
                            // abort an accept or a close.
                            this.PointStateChanged(this, new CommunicationStateEventArgs(sessionId, state));
                        }
                        catch (Exception ex)
                        {
                            FileLog.Default.Write(EntryType.Error, string.Format("连接状态改变处理错误:{0}", ex.Message));
                        }
                    }
                    break;
            }
            RefreshServiceState();
        }

        /// <summary>
        /// 服务端状态更新通知
        /// </summary>
        private void ServerStateChanged()
        {
            var evt = new ServiceStateEventArgs(this._state);

            if (StateChanged != null)
            {
                // Unlike PointStateChanged, exceptions from these handlers are not caught. They
                // reach whichever code changed the state, including the accept and receive paths.
                StateChanged(this, evt);
            }
        }

        /// <summary>
        /// 收到数据包处理
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="receiveBytes"></param>
        private void ReceiveMessage(string sessionId, byte[] receiveBytes)
        {
            //格式化为指定数据包
            Datagram packet = Resolver.FromByteArray(receiveBytes);
            // Frames the resolver cannot turn into a datagram (null) and heartbeat datagrams are
            // dropped without raising DatagramReceived. Subscribers run on the receive thread.
            if (packet == null || Resolver.IsHeartbeatDatagram(packet))
            {
                return;
            }
            DatagramEventArgs evt = new DatagramEventArgs(sessionId, packet);
            if (this.DatagramReceived != null)
            {
                this.DatagramReceived(this, evt);
            }
        }
        #endregion

    }
}
