/*
 * Runs a TCP listener that accepts clients on a background polling thread, wraps each accepted
 * connection in a TcpPoint, and passes the points' state changes and received datagrams on to
 * subscribers through the component's event list. Open starts the listener and the Listen loop,
 * and Listen hands each pending connection to AcceptTcpClient through BeginAcceptTcpClient, then
 * blocks on connectDone until that callback signals it. Accepted points are kept in a per-instance
 * table keyed by SessionId and in a static list shared by every server, and both drop a point when
 * it reports Closed. The service state tracks capacity (Full) and handler load (Busy), and once it
 * reaches Closed it never changes again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Configuration;
using System.Collections.ObjectModel;

namespace Zalrilia.Communication
{
    /// <summary>
    /// Deriving from Component gives the class the inherited Events handler list that the three
    /// event accessors use, and the Dispose(bool) override that Close ends with.
    /// </summary>
    [ToolboxItem(true)]
    [System.CLSCompliant(false)]
    public class TcpServer : Component
    {
        /// <summary>
        /// Each of these three objects serves only as a unique key into the Events list, one per
        /// public event.
        /// </summary>
        private static object stateChanged = new object();

        private static object pointStateChanged = new object();

        private static object datagramReceived = new object();

        private static List<TcpPoint> _ClientList = new List<TcpPoint>();
        /// <summary>
        /// The read-only wrapper exposes _ClientList without letting callers add or remove points,
        /// and it reflects later changes to the list rather than taking a copy.
        /// </summary>
        private static ReadOnlyCollection<TcpPoint> _ClientsBuild = new ReadOnlyCollection<TcpPoint>(_ClientList);
        /// <summary>
        /// 同时并发接收报文的线程数量
        /// </summary>
        private int ReceiveInvoker;
        private TcpListener m_Listener;
        private IPEndPoint m_ip;
        private int m_Backlog = 10;
        private int m_MaxClient = 2000;
        private int m_ConcurrentCalls;
        private int m_MaxConcurrentCalls = 200;
        private int m_DefaultBufferLength = 8192;
        private int m_MaxPacketLength = 65536 * 10;
        private int m_HeartbeatInterval = 60;
        private Hashtable m_ClientReceiveList = Hashtable.Synchronized(new Hashtable());
        private Hashtable m_Clients = Hashtable.Synchronized(new Hashtable());
        private IDatagramResolver m_Resolver = new DatagramResolver();
        private bool m_Listening = false;
        private volatile ServiceState _State;
        /// <summary>
        /// 侦听连接
        /// </summary>
        private ManualResetEvent connectDone = new ManualResetEvent(false);
        private object syncRoot = new object();

        public TcpServer(string ip, int port)
        {
            Name = "*服务";
            // IPAddress.Parse throws on a string that is not a valid address, so a bad ip fails
            // here at construction and not later at Open.
            m_ip = new IPEndPoint(IPAddress.Parse(ip), port);
            string recInvoker = ConfigurationManager.AppSettings["ReceiveInvoker"];
            int RecInvoker = Environment.ProcessorCount;
            // A missing or non-numeric "ReceiveInvoker" setting falls back to the processor count,
            // and so does any value outside 0 to 10. For example, "16" becomes ProcessorCount,
            // while "0" and "10" are kept as given.
            if (!int.TryParse(recInvoker, out RecInvoker))
            {
                RecInvoker = Environment.ProcessorCount;
            }
            if (RecInvoker > 10 || RecInvoker < 0)
            {
                RecInvoker = Environment.ProcessorCount;
            }
            this.ReceiveInvoker = RecInvoker;
        }

        protected Hashtable Clients
        {
            get
            {
                return m_Clients;
            }
        }

        /// <summary>
        /// 服务名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 心跳
        /// </summary>
        public bool HeartbeatEnabled { get; set; }

        /// <summary>
        /// 绑定的端点
        /// </summary>
        public IPEndPoint BindEndPoint
        {
            get
            {
                return m_ip;
            }
        }

        public int Backlog
        {
            get
            {
                return m_Backlog;
            }
            set
            {
                // Values outside 1 to 100 are ignored silently and the previous backlog is kept.
                // The value takes effect only at the next Open, which passes it to Start.
                if (value > 0 && value < 101)
                {
                    m_Backlog = value;
                }
            }
        }
        public static ReadOnlyCollection<TcpPoint> ClientList
        {
            get
            {
                return _ClientsBuild;
            }
        }

        /// <summary>
        /// 当前客户端的数客户端个数总量
        /// </summary>
        public int ClientCount
        {
            get
            {

                // m_Clients is assigned at construction, so this branch only guards the count, and
                // the property returns the table's current size otherwise.
                if (m_Clients == null)
                {
                    return 0;
                }
                return m_Clients.Count;
            }
        }

        /// <summary>
        /// 最大客户端数量
        /// </summary>
        public int MaxClientCount
        {
            get
            {
                return m_MaxClient;
            }
            set
            {
                // Zero and negative values are ignored. Listen compares ClientCount against this
                // value before each accept, and AcceptTcpClient sets Full when the count reaches
                // it.
                if (value > 0)
                {
                    m_MaxClient = value;
                }
            }
        }

        public int ConcurrentCalls
        {
            get { return m_ConcurrentCalls; }
        }

        /// <summary>
        /// 最大的并发数量
        /// </summary>
        public int MaxConcurrentCalls
        {
            get
            {
                return m_MaxConcurrentCalls;
            }
            set
            {
                // The value is the threshold that point_ReceivePacket compares the count of
                // in-flight DatagramReceived handlers against. Values below 1 are ignored.
                if (value >= 1)
                {
                    m_MaxConcurrentCalls = value;
                }
            }
        }

        /// <summary>
        /// 缓冲区大小,用以确定缓冲区大小
        /// </summary>
        public int DefaultBufferLength
        {
            get
            {
                return m_DefaultBufferLength;
            }
            set
            {
                // The setter keeps MaxPacketLength at or above DefaultBufferLength. When the new
                // buffer length is larger, it raises the packet limit first, because the
                // MaxPacketLength setter would otherwise still compare against the old buffer
                // length. For example, with 8192 and 655360, setting 1000000 lifts both values to
                // 1000000. Values below 1024 are ignored.
                if (value >= 1024)
                {
                    if (m_MaxPacketLength < value)
                    {
                        this.MaxPacketLength = value;
                    }
                    m_DefaultBufferLength = value;
                }
            }
        }

        /// <summary>
        /// 包的最大大小
        /// </summary>
        public int MaxPacketLength
        {
            get
            {
                return m_MaxPacketLength;
            }
            set
            {
                // A limit smaller than the current buffer length is ignored, so the limit can
                // never fall below DefaultBufferLength.
                if (value >= m_DefaultBufferLength)
                {
                    m_MaxPacketLength = value;
                }
            }
        }

        /// <summary>
        /// 心跳间隔
        /// </summary>
        public int HeartbeatInterval
        {
            get
            {
                return m_HeartbeatInterval;
            }
            set
            {
                // Unlike the other numeric setters, which ignore bad values, this one throws for
                // anything outside 3 to 255. The value is copied to each TcpPoint only when it is
                // accepted, so a change does not reach points that are already connected.
                if (value < 3 || value > 255)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                m_HeartbeatInterval = value;
            }
        }

        /// <summary>
        /// 解析器
        /// </summary>
        public IDatagramResolver Resolver
        {
            get
            {
                return m_Resolver;
            }
            set
            {
                // The resolver is handed by reference to each point as it is accepted, so
                // replacing it later affects only new connections.
                m_Resolver = value;
            }
        }

        /// <summary>
        /// 判断当前监听状态
        /// </summary>
        public bool Listening
        {
            get
            {
                return m_Listening;
            }
        }

        public ServiceState State
        {
            get
            {
                return _State;
            }
            private set
            {
                // StateChanged fires only on a real change, so repeated assignments of the same
                // value are silent. Once the state is Closed, every later assignment is ignored,
                // which makes Closed terminal.
                if (_State != value && _State != ServiceState.Closed)
                {
                    _State = value;
                    OnStateChanged();
                }
            }
        }

        /// <summary>
        /// 客户端状态改变
        /// </summary>
        public event EventHandler<CommunicationStateEventArgs> PointStateChanged
        {
            add { Events.AddHandler(pointStateChanged, value); }
            remove { Events.RemoveHandler(pointStateChanged, value); }
        }

        /// <summary>
        /// TCP服务状态改变
        /// </summary>
        public event EventHandler<ServiceStateEventArgs> StateChanged
        {
            add { Events.AddHandler(stateChanged, value); }
            remove { Events.RemoveHandler(stateChanged, value); }
        }

        /// <summary>
        /// 收到数据
        /// </summary>
        public event EventHandler<DatagramEventArgs> DatagramReceived
        {
            add { Events.AddHandler(datagramReceived, value); }
            remove { Events.RemoveHandler(datagramReceived, value); }
        }

        /// <summary>
        /// 打开服务
        /// </summary>
        public void Open()
        {
            // A second Open while the loop is running does nothing.
            if (m_Listening)
            {
                return;
            }
            State = ServiceState.Opening;
            lock (syncRoot)
            {
                // An existing listener instance is reused, so an Open after Stop restarts the same
                // listener on the same endpoint.
                if (m_Listener == null)
                {
                    m_Listener = new TcpListener(this.BindEndPoint);
                }
                m_Listener.Start(Backlog);
            }
            ThreadStart ts = new ThreadStart(Listen);
            Thread th = new Thread(ts);
            // The flag is set before the thread starts, because Listen's while condition would
            // otherwise read false and the loop would exit at once.
            m_Listening = true;
            th.Start();
            State = ServiceState.Opened;
        }

        /// <summary>
        /// 开始侦听
        /// </summary>
        private void Listen()
        {
            // The loop polls Pending instead of blocking in an accept, so a Stop that clears
            // m_Listening ends it within about one 55 ms sleep. While ClientCount is at
            // MaxClientCount, pending connections are left queued in the backlog.
            while (m_Listening)
            {
                bool lockHold = false;
                try
                {
                    Monitor.Enter(syncRoot, ref lockHold);
                    // The lock stays held across WaitOne. This works only because AcceptTcpClient
                    // sets connectDone before it takes syncRoot; reversing that order would leave
                    // each thread waiting on the other.
                    if (m_Listening && m_Listener.Pending() && ClientCount < this.MaxClientCount)
                    {
                        connectDone.Reset();
                        m_Listener.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClient), m_Listener);
                        //阻止直到连接到客户端为止
                        connectDone.WaitOne();
                        // Continue skips the sleep so that queued connections are accepted back to
                        // back. The finally block still releases the lock on this path.
                        continue;
                    }
                }
                finally
                {
                    if (lockHold)
                    {
                        Monitor.Exit(syncRoot);
                    }
                }
                Thread.Sleep(55);
            }
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void Stop()
        {
            bool lockHold = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockHold);
                if (m_Listening)
                {
                    if (m_Listener != null)
                    {
                        m_Listener.Stop();
                    }
                    // This check keeps a closed server from being reported as Suspended, although
                    // the State setter also ignores changes once Closed.
                    if (State != ServiceState.Closed)
                    {
                        State = ServiceState.Suspended;
                    }
                    // Clearing the flag under the same lock that Listen holds makes the loop see
                    // it on its next pass.
                    m_Listening = false;
                }
            }
            finally
            {
                if (lockHold)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Close()
        {
            Stop();
            if (State != ServiceState.Closed)
            {
                State = ServiceState.Closing;
            }
            bool lockHold = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockHold);
                if (m_Listener != null)
                {
                    // Only the receive direction is shut down, and only when the listener socket
                    // reports that it is connected. The socket itself is closed later in Dispose.
                    if (m_Listener.Server.Connected)
                    {
                        m_Listener.Server.Shutdown(SocketShutdown.Receive);
                    }
                }
            }
            finally
            {
                if (lockHold)
                {
                    Monitor.Exit(syncRoot);
                }
            }

            CloseAllClient();

            // Dispose runs Stop again only if listening, closes the listener socket, and sets
            // State to Closed, after which the state can no longer change.
            this.Dispose();
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When the component is disposed directly, without Close, this still stops the loop.
            // In that case the connected points are not closed here.
            if (m_Listening)
            {
                Stop();
            }
            bool lockHold = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockHold);
                if (m_Listener != null)
                {
                    m_Listener.Server.Close();
                    // Nulling the listener makes a later Open build a new TcpListener rather than
                    // reuse the closed one.
                    m_Listener = null;
                }
            }
            finally
            {
                if (lockHold)
                {
                    Monitor.Exit(syncRoot);
                }
            }
            State = ServiceState.Closed;
            base.Dispose(disposing);
        }

        /// <summary>
        /// 获取客户端
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public TcpPoint GetClient(string sessionId)
        {
            // The Hashtable indexer returns null for an unknown session, so callers get null
            // rather than an exception.
            return (TcpPoint)m_Clients[sessionId];
        }

        /// <summary>
        /// 关闭客户端
        /// </summary>
        /// <param name="sessionId"></param>
        public void CloseClient(string sessionId)
        {
            // An empty id is rejected as well as a null one.
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentNullException(sessionId);
            }
            try
            {
                TcpPoint point = (TcpPoint)m_Clients[sessionId];
                if (point != null)
                {
                    point.Close();
                }
                // Removing a key that is already gone is a no-op on Hashtable. Any exception from
                // Close or Remove is swallowed, so the call never reports a failure.
                m_Clients.Remove(sessionId);
            }
            catch { }
        }

        /// <summary>
        /// 关闭所有客户端
        /// </summary>
        private void CloseAllClient()
        {
            // The loop walks a snapshot of the keys rather than m_Clients itself, so entries that
            // point_StateChanged removes while points close do not disturb the iteration. The null
            // check skips keys that are already gone by the time they are read.
            string[] keys = new string[m_Clients.Count];
            m_Clients.Keys.CopyTo(keys, 0);
            foreach (string sessionId in keys)
            {
                TcpPoint point = (TcpPoint)m_Clients[sessionId];
                if (point != null)
                {
                    point.Close();
                }
            }
        }

        /// <summary>
        /// 创建客户端进来
        /// </summary>
        /// <param name="ar"></param>
        private void AcceptTcpClient(IAsyncResult ar)
        {
            // Once the service is Closed, a late callback is dropped before it touches the
            // listener.
            if (_State == ServiceState.Closed)
            {
                return;
            }
            // Listen is released before this callback takes syncRoot, which Listen holds while it
            // waits.
            connectDone.Set();
            TcpClient tc = null;
            lock (syncRoot)
            {
                try
                {
                    // A stopped or closed listener makes EndAcceptTcpClient throw. That connection
                    // is then abandoned without a TcpPoint.
                    tc = ((TcpListener)ar.AsyncState).EndAcceptTcpClient(ar);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    return;
                }
            }
            TcpPoint point = new TcpPoint(tc);
            point.Resolver = m_Resolver;
            point.HeartbeatInterval = this.HeartbeatInterval;
            point.HeartbeatEnabled = this.HeartbeatEnabled;
            // Both handlers are attached before StartReceive, so no state change or datagram from
            // the new point can be raised before the server is listening to it.
            point.StateChanged += new EventHandler<CommunicationStateEventArgs>(point_StateChanged);
            point.DatagramReceived += new EventHandler<DatagramEventArgs>(point_ReceivePacket);
            point.MaxPacketLength = this.MaxPacketLength;
            point.DefaultBufferLength = this.DefaultBufferLength;
            lock (syncRoot)
            {
                // Hashtable.Add throws if the SessionId is already present, so session ids must be
                // unique across live points.
                m_Clients.Add(point.SessionId, point);
                // The list is static and shared by every server, so it takes its own lock.
                lock (_ClientList) _ClientList.Add(point);
            }
            // Subscribers hear about the point before it starts receiving, so they know its
            // SessionId before any DatagramReceived event carries it.
            RaisePointStateChanged(new CommunicationStateEventArgs(point.SessionId, point.State));
            point.StartReceive();
            point.SendHeartRestart();

            point = null;
            // Reaching the limit marks the service Full. For example, with MaxClientCount 2000,
            // the 2000th accepted client sets Full, and Listen stops accepting until a point
            // closes.
            if (m_Clients.Count >= MaxClientCount)
            {
                State = ServiceState.Full;
            }
        }

        /// <summary>
        /// 客户端状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point_StateChanged(object sender, CommunicationStateEventArgs e)
        {
            // Every point state change is forwarded, and only Closed also updates the tables.
            RaisePointStateChanged(e);
            if (e.State == CommunicationState.Closed)
            {
                lock (syncRoot)
                {
                    m_Clients.Remove(e.SessionId);
                    // The point is removed from the shared static list by instance, because that
                    // list holds points from every server and is not keyed by session.
                    lock (_ClientList) _ClientList.Remove((TcpPoint)sender);
                }
                // Freeing a slot returns a Full service to Expected. For example, at 2000 of 2000
                // one close leaves 1999, which gives Expected. The state is left alone while Busy,
                // and also when the last client leaves (count 0).
                if (m_Clients.Count > 0 && m_Clients.Count < MaxClientCount && State != ServiceState.Busy)
                {
                    State = ServiceState.Expected;
                }
            }
        }

        /// <summary>
        /// 事件:客户端状态改变
        /// </summary>
        private void RaisePointStateChanged(CommunicationStateEventArgs e)
        {
            // Handlers are invoked through DynamicInvoke on the stored delegate. Any exception
            // they throw is swallowed, so a failing subscriber cannot break the accept or close
            // path that raised the event.
            if (Events[pointStateChanged] != null)
            {
                try
                {
                    (Events[pointStateChanged] as Delegate).DynamicInvoke(this, e);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 收到报文数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void point_ReceivePacket(object sender, DatagramEventArgs e)
        {
            if (Events[datagramReceived] != null)
            {
                // m_ConcurrentCalls counts DatagramReceived handler calls that are running at the
                // same time across all points. For example, with MaxConcurrentCalls 200, the 201st
                // overlapping call marks the service Busy.
                Interlocked.Increment(ref m_ConcurrentCalls);

                if (m_ConcurrentCalls > MaxConcurrentCalls)
                {
                    State = ServiceState.Busy;
                }
                try
                {
                    if (Events[datagramReceived] != null)
                    {
                        (Events[datagramReceived] as Delegate).DynamicInvoke(this, e);
                    }
                }
                catch
                { }
                // The decrement runs even when a handler throws, because the catch above swallows
                // the exception. The count therefore returns to its earlier value after each call.
                Interlocked.Decrement(ref m_ConcurrentCalls);

                // When load drops back to the limit or below, the state becomes Expected. That
                // also replaces Full or Opened after the first datagram, and it fires StateChanged
                // only if the state actually differs.
                if (m_ConcurrentCalls <= MaxConcurrentCalls)
                {
                    State = ServiceState.Expected;
                }
            }
        }

        /// <summary>
        /// 触发服务状态发生改变事件
        /// </summary>
        private void OnStateChanged()
        {
            // The event arguments carry the State value as it is read here, which is the value
            // that was just stored by the setter.
            if (Events[stateChanged] != null)
            {
                try
                {
                    (Events[stateChanged] as Delegate).DynamicInvoke(this, new ServiceStateEventArgs(this.State));
                }
                catch { }
            }
        }

    }
    /// <summary>
    /// TCP客户端连接的所有可能状态。
    /// </summary>
    public enum CommunicationState
    {
        /// <summary>
        /// 客户端Socket尚未被分配。
        /// </summary>
        Created,
        /// <summary>
        /// 客户端Socket正在打开。
        /// </summary>
        Opening,
        /// <summary>
        /// 客户端Socket已打开。
        /// </summary>
        Opened,
        /// <summary>
        /// 客户端Socket正在关闭。
        /// </summary>
        Closing,
        /// <summary>
        /// 客户端Socket已关闭，不允许再执行关闭操作。
        /// </summary>
        Closed,
        /// <summary>
        /// 客户端Socket发生错误。
        /// </summary>
        Faulted
    }
    /// <summary>
    /// 服务端监听状态。
    /// </summary>
    [Serializable]
    [System.Flags]
    public enum ServiceState
    {
        /// <summary>
        /// 无。
        /// </summary>
        None = 0,
        /// <summary>
        /// 正在打开。
        /// </summary>
        Opening = 1,
        /// <summary>
        /// 已打开。
        /// </summary>
        Opened = 2,
        /// <summary>
        /// 正在关闭。
        /// </summary>
        Closing = 4,
        /// <summary>
        /// 已关闭。
        /// </summary>
        Closed = 8,
        /// <summary>
        /// 发生异常。
        /// </summary>
        Faulted = 16,
        /// <summary>
        /// 已暂停。
        /// </summary>
        Suspended = 32,
        /// <summary>
        /// 期望。
        /// </summary>
        Expected = 64,
        /// <summary>
        /// 繁忙，超过了并发限制。
        /// </summary>
        Busy = 128,
        /// <summary>
        /// 达到了客户端限制数量
        /// </summary>
        Full = 256,
        /// <summary>
        /// The value 384 combines the Full and Busy flags, so a state with both bits set equals
        /// this named member.
        /// </summary>
        FullAndBusy = 256 | 128
    }
    /// <summary>
    /// 报文解析器接口
    /// </summary> 
    [System.CLSCompliant(false)]
    public interface IDatagramResolver
    {
        /// <summary>
        /// 报文头长度
        /// </summary>
        int HeadLength { get; }
        /// <summary>
        /// 报文头标记
        /// </summary>
        byte HeadTag { get; }
        /// <summary>
        /// 报文尾标记
        /// </summary>
        byte FootTag { get; }
        /// <summary>
        /// 心跳包标记
        /// </summary>
        byte HeartbeatTag { get; }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        byte[] ToByteArray(Datagram packet);

        /// <summary>
        /// 转换为报文
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        Datagram FromByteArray(byte[] buffer);

        /// <summary>
        /// 查找传送缓冲中有没有报文，如果有返回报文段位置，没有返回空段，buffer内容不变。
        /// </summary>
        /// <param name="buffer">接收缓冲区</param>
        ArraySegment<byte> HasDatagram(byte[] buffer);

        /// <summary>
        /// 创建报文
        /// </summary>
        /// <returns></returns>
        Datagram CreateDatagram();

        /// <summary>
        /// 创建心跳包
        /// </summary>
        /// <returns></returns>
        Datagram CreateHeartbeatDatagram();

        /// <summary>
        /// 是心跳报文
        /// </summary>
        /// <param name="datagram"></param>
        /// <returns></returns>
        bool IsHeartbeatDatagram(Datagram datagram);
    }
}
