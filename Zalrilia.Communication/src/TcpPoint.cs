/*
 * Wraps a TcpClient as a component that connects, or adopts an already accepted connection, and
 * then keeps one asynchronous read pending at a time. Received bytes build up in a shared list
 * that an IDatagramResolver cuts into datagrams; heartbeat datagrams only update LastHeartbeat,
 * and every other datagram is raised through DatagramReceived. Sends run synchronously or
 * asynchronously under the same lock that guards the client, and each send or receive restarts a
 * timer so a heartbeat goes out only after an idle interval. State moves through
 * CommunicationState with a StateChanged event, and a Faulted state closes the point. Three locks
 * split the work: syncRoot for the client, receiveSyncRoot for the byte list, heartRoot for the
 * timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using Zalrilia.Log;

namespace Zalrilia.Communication
{

    /// <summary>
    /// Component supplies the Events handler list used by both events and the Dispose(bool) hook
    /// overridden below.
    /// </summary>
    [ToolboxItem(true)]
    [CLSCompliant(false)]
    public class TcpPoint : Component
    {
        /// <summary>
        /// Clamp range in seconds for HeartbeatInterval: values below 3 become 3 and values above
        /// 255 become 255.
        /// </summary>
        private const int HeartbeatMaxInterval = 0xff;
        private const int HeartbeatMinInterval = 3;
        /// <summary>
        /// The public constructors leave this at its default value; the internal constructor writes
        /// Opened straight to the field, so no event is raised.
        /// </summary>
        private CommunicationState m_State;
        private TcpClient m_Client;
        /// <summary>
        /// Gates the read loop: OnReceived and OnStartRecieve do nothing once StopReceive or
        /// Dispose clears it.
        /// </summary>
        private bool m_ReceiveEnabled;
        /// <summary>
        /// Static keys index each instance's own Events list, so sharing them across instances does
        /// not mix handlers.
        /// </summary>
        private static Object stateChanged = new Object();
        private static Object datagramReceived = new Object();
        private System.Timers.Timer m_Heart;
        /// <summary>
        /// Holds bytes that are not yet parsed across reads; only touched under receiveSyncRoot.
        /// </summary>
        private List<byte> m_ReceivedData;
        /// <summary>
        /// One read buffer is reused for every BeginRead and passed as AsyncState, so OnReceived
        /// copies out of it before the next read is posted.
        /// </summary>
        private byte[] m_DefaultBuffer;
        private Object receiveSyncRoot = new Object();
        private Object syncRoot = new Object();
        private Object heartRoot = new Object();
        private Guid instanceGuid;
        private int socketId;
        /// <summary>
        /// Seconds; the timer gets value * 1000 milliseconds, for example 37 becomes 37000.
        /// </summary>
        private int m_HeartbeatInterval = 37;
        private int m_DefaultBufferLength = 8192;
        /// <summary>
        /// 8 * 1024 * 1024 = 8388608 bytes; this is both the largest outgoing packet and the cap on
        /// buffered incoming bytes.
        /// </summary>
        private int m_MaxPacketLength = 1024 * 1024 * 8;
        private bool m_HeartbeatEnabled = false;
        private IDatagramResolver m_Resolver = new DatagramResolver();
        private string sessionId;

        public TcpPoint()
        {
            this.instanceGuid = Guid.NewGuid();
            this.m_Client = new TcpClient();
            // The socket handle number is kept for SessionId and does not change for the life of
            // the instance.
            this.socketId = this.m_Client.Client.Handle.ToInt32();
            this.Initialize();
        }

        public TcpPoint(IPEndPoint binding)
        {
            instanceGuid = Guid.NewGuid();
            this.m_Client = new TcpClient(binding);
            this.socketId = this.m_Client.Client.Handle.ToInt32();
            this.Initialize();
        }

        /// <summary>
        /// TcpClient connects inside its constructor, but State is not set here, so Open is still
        /// needed; it skips Connect because the client is already connected, then moves to Opened
        /// and starts receiving.
        /// </summary>
        public TcpPoint(string hostName, int port)
        {
            this.instanceGuid = Guid.NewGuid();
            this.m_Client = new TcpClient(hostName, port);
            this.RemoteEndPoint = (IPEndPoint)this.m_Client.Client.RemoteEndPoint;
            this.socketId = this.m_Client.Client.Handle.ToInt32();
            this.Initialize();
        }

        /// <summary>
        /// Used for an accepted connection: the point starts Opened with a session id, but reading
        /// begins only when the owner calls StartReceive.
        /// </summary>
        internal TcpPoint(TcpClient client)
        {
            instanceGuid = Guid.NewGuid();
            IPEndPoint remoteEndpoint = (IPEndPoint)client.Client.RemoteEndPoint;
            this.m_Client = client;
            this.socketId = this.m_Client.Client.Handle.ToInt32();
            this.m_State = CommunicationState.Opened;
            this.RemoteEndPoint = remoteEndpoint;
            this.NewSession();
            this.Initialize();
        }

        public int SocketId
        {
            get { return this.socketId; }
        }

        public bool HeartbeatEnabled
        {
            get { return this.m_HeartbeatEnabled; }
            // Enabling applies the stored interval first, so the timer starts with the clamped
            // interval and not the timer's own default.
            set
            {
                this.m_HeartbeatEnabled = value;
                if (value)
                    this.SetHeartbeatInternal(m_HeartbeatInterval);
                if (this.m_Heart != null)
                    this.m_Heart.Enabled = value;
            }
        }

        public Object Tag { get; set; }

        public int HeartbeatInterval
        {
            get { return this.m_HeartbeatInterval; }
            // Clamps before storing, for example 1 becomes 3 and 300 becomes 255.
            set
            {
                if (value < HeartbeatMinInterval)
                    value = HeartbeatMinInterval;
                if (value > HeartbeatMaxInterval)
                    value = HeartbeatMaxInterval;
                this.m_HeartbeatInterval = value;
                SetHeartbeatInternal(value);
            }
        }

        /// <summary>
        /// Applies only while heartbeats are enabled; an interval set while disabled stays in
        /// m_HeartbeatInterval and is applied by the HeartbeatEnabled setter.
        /// </summary>
        private void SetHeartbeatInternal(int value)
        {
            lock (this.heartRoot)
            {
                if (this.m_Heart != null && this.HeartbeatEnabled)
                    this.m_Heart.Interval = value * 1000;
            }
        }

        public DateTime LastHeartbeat { get; private set; }

        public int DefaultBufferLength
        {
            get { return m_DefaultBufferLength; }
            set { m_DefaultBufferLength = value; }
        }

        public int MaxPacketLength
        {
            get { return m_MaxPacketLength; }
            set { m_MaxPacketLength = value; }
        }

        public IPEndPoint LocalEndPoint
        {
            get
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client == null || this.m_Client.Client == null)
                        return null;
                    return (IPEndPoint)this.m_Client.Client.LocalEndPoint;
                }
            }
        }

        public IPEndPoint RemoteEndPoint { get; set; }

        public CommunicationState State
        {
            get { return this.m_State; }
            // Closed is terminal: once reached, no later assignment changes the state or raises an
            // event, and assigning the current value is ignored too.
            private set
            {
                if (value != this.m_State && this.m_State != CommunicationState.Closed)
                {
                    this.m_State = value;
                    this.OnStateChanged();
                }
            }
        }

        public string SessionId
        {
            get { return this.sessionId; }
        }

        public IDatagramResolver Resolver
        {
            get { return m_Resolver; }
            set { m_Resolver = value; }
        }

        public event EventHandler<CommunicationStateEventArgs> StateChanged
        {
            add { Events.AddHandler(stateChanged, value); }
            remove { Events.RemoveHandler(stateChanged, value); }
        }

        public event EventHandler<DatagramEventArgs> DatagramReceived
        {
            add { Events.AddHandler(datagramReceived, value); }
            remove { Events.RemoveHandler(datagramReceived, value); }
        }

        /// <summary>
        /// Closing and any unlisted state raise no event; Opened refreshes the session id before
        /// handlers run; Faulted raises its event and then calls Close, which in turn produces a
        /// Closed event.
        /// </summary>
        private void OnStateChanged()
        {
            switch (this.m_State)
            {
                case CommunicationState.Opened:
                    break;
                case CommunicationState.Closing:
                    return;
                case CommunicationState.Closed:
                    break;
                case CommunicationState.Faulted:
                    break;

                default:
                    return;
            }
            if (this.m_State == CommunicationState.Opened)
                this.NewSession();
            // Handlers run synchronously on whichever thread changed the state, which may be an
            // I/O callback or timer thread.
            if (Events[stateChanged] != null)
                Events[stateChanged].DynamicInvoke(this,
                                                   new CommunicationStateEventArgs(this.SessionId,
                                                                                   this.m_State));
            if (this.m_State == CommunicationState.Faulted)
                this.Close();
        }

        /// <summary>
        /// Sets 30-second timeouts for blocking socket calls; the timer is created here but stays
        /// stopped until heartbeats are enabled.
        /// </summary>
        private void Initialize()
        {
            this.m_Client.ReceiveTimeout = 30000;
            this.m_Client.SendTimeout = 30000;
            this.m_Heart = new System.Timers.Timer();
            this.m_Heart.Elapsed += m_Heart_Elapsed;
            this.m_ReceivedData = new List<byte>(m_DefaultBufferLength);
            this.LastHeartbeat = DateTime.Now;
        }

        private void NewSession()
        {
            // Format is the 32-digit GUID in N form, a semicolon and the socket id; both parts are
            // fixed per instance, so repeated calls give the same id.
            this.sessionId = string.Empty + this.instanceGuid.ToString("N") + ";" + this.SocketId;
        }

        /// <summary>
        /// Setting Closed first means the state changes inside Dispose are ignored, so at most one
        /// Closed event is raised.
        /// </summary>
        public void Abort()
        {
            this.State = CommunicationState.Closed;
            this.Dispose(true);
        }

        /// <summary>
        /// Disconnect already nulls the client, so the following Dispose skips CloseSocket and only
        /// stops the timer and the base component.
        /// </summary>
        public void Close()
        {
            this.Disconnect();
            this.Dispose(true);
        }

        /// <summary>
        /// Only a point still in Created can open, and RemoteEndPoint must be set first; any used,
        /// faulted or closed point throws.
        /// </summary>
        public void Open()
        {
            if (this.State == CommunicationState.Opening)
                throw new InvalidOperationException("正准备连接到服务器，请稍后[RemoteEndPoint].");
            if (this.State == CommunicationState.Opened && m_ReceiveEnabled)
                throw new InvalidOperationException("已经连接了服务器[RemoteEndPoint],并打开了服务.");
            if (this.State != CommunicationState.Created)
                throw new InvalidOperationException("通讯对象异常或已关闭，对象不能再次使用.");
            if (this.State == CommunicationState.Created)
            {
                if (RemoteEndPoint == null)
                    throw new InvalidOperationException("请先设置准备连接的服务器[RemoteEndPoint].");
                this.State = CommunicationState.Opening;
                if (m_Client == null)
                {
                    this.State = CommunicationState.Faulted;
                    throw new ObjectDisposedException("无法访问已释放对象，基础通讯对象已释放。", (Exception)null);
                }
                try
                {
                    lock (this.syncRoot)
                    {
                        // Connect is skipped when the client is already connected, as with the
                        // host-and-port constructor.
                        if (this.m_Client != null && !this.m_Client.Connected)
                            this.m_Client.Connect(this.RemoteEndPoint);
                    }
                }
                catch (SocketException)
                {
                    // A socket error returns to Created so Open can be retried; any other error
                    // faults the point, which closes it.
                    this.State = CommunicationState.Created;
                    throw;
                }
                catch (Exception)
                {
                    this.State = CommunicationState.Faulted;
                    throw;
                }
                lock (this.syncRoot)
                {
                    // Receiving starts only on a live connection; State becomes Opened first so
                    // handlers see Opened before any data event.
                    if (this.m_Client.Connected)
                    {
                        this.State = CommunicationState.Opened;
                        this.StartReceive();
                    }
                }
            }
        }


        /// <summary>
        /// Closing raises no event; the Closed assignment afterwards raises the event unless the
        /// point was already Closed.
        /// </summary>
        private void Disconnect()
        {

            if (this.State != CommunicationState.Closed)
                this.State = CommunicationState.Closing;
            this.CloseSocket();

            this.State = CommunicationState.Closed;
        }

        /// <summary>
        /// Stops the read loop before closing so a pending read callback sees the flag cleared;
        /// nulling m_Client makes every later client access take its null branch.
        /// </summary>
        private void CloseSocket()
        {

            if (m_ReceiveEnabled)
                this.StopReceive();
            lock (this.syncRoot)
            {
                if (this.m_Client != null)
                {
                    if (this.m_Client.Connected)
                    {
                        // Errors while closing the stream are ignored because the client is closed
                        // next regardless.
                        try
                        {
                            NetworkStream stream = this.m_Client.GetStream();
                            stream.Close();
                        }
                        catch
                        {

                        }
                    }
                    this.m_Client.Close();
                    this.m_Client = null;
                }
            }
        }

        /// <summary>
        /// Order matters: clear the read flag, dispose the timer under its lock, close the socket,
        /// then mark Closed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.m_ReceiveEnabled = false;
            lock (this.heartRoot)
            {
                if (this.m_Heart != null)
                {
                    this.m_Heart.Dispose();
                    this.m_Heart = null;
                }
            }
            if (this.m_Client != null)
            {
                this.CloseSocket();
            }
            base.Dispose(disposing);
            this.State = CommunicationState.Closed;
        }

        /// <summary>
        /// The buffer is sized from DefaultBufferLength here, so changing that property later
        /// affects only a new start.
        /// </summary>
        internal void StartReceive()
        {
            if (!this.m_ReceiveEnabled)
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        this.m_DefaultBuffer = new byte[this.m_DefaultBufferLength];
                        this.m_ReceiveEnabled = true;
                    }
                }
                this.OnStartRecieve();
            }
        }

        /// <summary>
        /// Posts one BeginRead; OnReceived posts the next one, which forms the receive loop with a
        /// single read outstanding.
        /// </summary>
        private void OnStartRecieve()
        {
            if (this.m_ReceiveEnabled)
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        try
                        {
                            NetworkStream stream = this.m_Client.GetStream();
                            stream.BeginRead(this.m_DefaultBuffer, 0, this.m_DefaultBuffer.Length, this.OnReceived,
                                             this.m_DefaultBuffer);
                        }
                        catch (Exception)
                        {
                            // Failing to begin a read faults the point, which closes it.
                            this.State = CommunicationState.Faulted;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// EndRead runs under syncRoot; if the client is already gone, len stays 0 and the data is
        /// treated as a closed connection.
        /// </summary>
        private void OnReceived(IAsyncResult ar)
        {
            if (!this.m_ReceiveEnabled)
                return;
            byte[] buffer = (byte[])ar.AsyncState;
            int len = 0;
            NetworkStream stream;
            try
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        stream = (NetworkStream)this.m_Client.GetStream();
                        len = stream.EndRead(ar);
                    }
                }
            }
            catch (Exception)
            {
                this.State = CommunicationState.Faulted;
                return;
            }
            // Any incoming data counts as activity and pushes the next heartbeat back by one
            // interval.
            if (len > 0)
            {
                this.SendHeartRestart();
                var tempBuffer = new byte[len];
                Buffer.BlockCopy(buffer, 0, tempBuffer, 0, len);
                lock (this.receiveSyncRoot)
                {
                    this.m_ReceivedData.AddRange(tempBuffer);
                    // Past the cap, every buffered byte is dropped, including a partial frame;
                    // with the default cap, 9 MiB arriving without a complete frame is discarded.
                    if (this.m_ReceivedData.Count > this.m_MaxPacketLength)
                        this.m_ReceivedData.Clear();
                    if (this.m_ReceivedData.Count > 0)
                    {
                        byte[] source = this.m_ReceivedData.ToArray();
                        // A segment with no array or zero count means no complete datagram is
                        // available yet.
                        ArraySegment<byte> datagram = this.m_Resolver.HasDatagram(source);
                        while (datagram.Array != null && datagram.Count > 0)
                        {
                            var deObject = new byte[datagram.Count];
                            Buffer.BlockCopy(datagram.Array, datagram.Offset, deObject, 0, deObject.Length);
                            Datagram newDatagram = this.m_Resolver.FromByteArray(deObject);
                            // Removes everything up to the end of the frame, including any bytes
                            // before Offset; for example, Offset 2 and Count 10 remove 12 bytes.
                            this.m_ReceivedData.RemoveRange(0, Math.Min(datagram.Offset + datagram.Count,
                                                                        this.m_ReceivedData.Count));
                            // A frame that the resolver cannot turn into a datagram is already
                            // removed; parsing stops until more data arrives.
                            if (newDatagram == null)
                                break;
                            // Heartbeats raise no event; LastHeartbeat moves only while heartbeats
                            // are enabled.
                            if (this.m_Resolver.IsHeartbeatDatagram(newDatagram))
                            {
                                if (this.HeartbeatEnabled)
                                    this.LastHeartbeat = DateTime.Now;
                            }
                            else
                            {
                                var e = new DatagramEventArgs(this.SessionId, newDatagram);
                                if (Events[datagramReceived] != null)
                                    Events[datagramReceived].DynamicInvoke(this, e);
                            }
                            if (this.m_ReceivedData.Count <= 0)
                                break;
                            // Re-scans a fresh copy because the list shrank after the removal.
                            source = this.m_ReceivedData.ToArray();
                            datagram = this.m_Resolver.HasDatagram(source);
                        }
                    }
                }
            }
            else
            {
                // A zero-length read means the peer closed or the client is gone; after Close the
                // flag is false, so the OnStartRecieve call below returns without reading.
                this.Close();
            }
            this.OnStartRecieve();

        }

        /// <summary>
        /// Stops the heartbeat timer as well but does not cancel a read that is already pending.
        /// </summary>
        private void StopReceive()
        {
            this.m_ReceiveEnabled = false;
            lock (this.heartRoot)
            {
                if (this.m_Heart != null)
                {
                    this.m_Heart.Stop();
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread; Send takes syncRoot again inside this lock, which Monitor allows
        /// on the same thread.
        /// </summary>
        private void m_Heart_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (this.HeartbeatEnabled)
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        this.SendHeart();
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Restarting rather than resetting an interval makes the next heartbeat fire one full
        /// interval after the latest send or receive.
        /// </summary>
        internal void SendHeartRestart()
        {
            lock (this.heartRoot)
            {
                if (this.m_Heart != null)
                {
                    this.m_Heart.Stop();
                    if (this.HeartbeatEnabled)
                        this.m_Heart.Start();
                }
            }
        }

        internal void SendHeart()
        {
            if (this.HeartbeatEnabled && this.m_Heart != null)
            {
                Datagram datagram = this.m_Resolver.CreateHeartbeatDatagram();
                this.Send(datagram);
            }
        }

        /// <summary>
        /// Checks the datagram's own Length after serializing; Send(byte[]) then checks the
        /// serialized size again, and a negative Length becomes a large uint and is rejected.
        /// </summary>
        public void Send(Datagram packet)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            byte[] data = this.m_Resolver.ToByteArray(packet);
            var length = (uint)packet.Length;
            if (length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            this.Send(data);
        }

        /// <summary>
        /// Writes block under syncRoot, so sends do not interleave; with no connection nothing is
        /// written and no error is raised, while a write failure faults and closes the point.
        /// </summary>
        public void Send(byte[] packet)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            if (packet.Length < 1)
                throw new ArgumentException("不能发送空的字节流", "packet");
            if (packet.Length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            try
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        var stream = this.m_Client.GetStream();
                        stream.Write(packet, 0, packet.Length);
                    }
                }
            }
            catch (Exception)
            {
                this.State = CommunicationState.Faulted;
            }
            this.SendHeartRestart();
        }

        /// <summary>
        /// Returns the stream's IAsyncResult, or null when the point is not connected or the write
        /// fails to start; both cases fault the point.
        /// </summary>
        public IAsyncResult BeginSend(Datagram packet, AsyncCallback callback, object @object)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            byte[] data = this.m_Resolver.ToByteArray(packet);
            var length = (uint)packet.Length;
            if (length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            return this.BeginSend(data, callback, @object);
        }

        public IAsyncResult BeginSend(byte[] packet, AsyncCallback callback, object @object)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            if (packet.Length < 1)
                throw new ArgumentException("不能发送空的字节流", "packet");
            if (packet.Length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            NetworkStream stream;
            try
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        stream = this.m_Client.GetStream();
                        return stream.BeginWrite(packet, 0, packet.Length, callback, @object);
                    }
                    this.State = CommunicationState.Faulted;
                }
            }
            catch (Exception err)
            {
                this.State = CommunicationState.Faulted;
                FileLog.Default.Write(EntryType.Error, string.Format("BeginSend方法出错：{0}", err.Message));
            }
            return null;
        }

        /// <summary>
        /// Fire-and-forget send: EndSend completes the write and restarts the heartbeat timer.
        /// </summary>
        public void AsyncSend(Datagram packet)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            byte[] data = this.m_Resolver.ToByteArray(packet);
            var length = (uint)packet.Length;
            if (length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            this.AsyncSend(data);
        }

        /// <summary>
        /// Unlike BeginSend, a missing connection is silently skipped here; only an exception while
        /// starting the write faults the point.
        /// </summary>
        public void AsyncSend(byte[] packet)
        {
            if (packet == null)
                throw new ArgumentNullException("packet");
            if (packet.Length < 1)
                throw new ArgumentException("不能发送空的字节流", "packet");
            if (packet.Length > MaxPacketLength)
                throw new ArgumentOutOfRangeException("packet", "报文超过了最大报文限制长度：" + MaxPacketLength);
            try
            {
                lock (this.syncRoot)
                {
                    if (this.m_Client != null && this.m_Client.Connected)
                    {
                        var stream = this.m_Client.GetStream();
                        stream.BeginWrite(packet, 0, packet.Length, this.EndSend, stream);
                    }
                }
            }
            catch (Exception)
            {
                this.State = CommunicationState.Faulted;
            }
        }

        /// <summary>
        /// Ignores null or unfinished results; any exception, including a client already closed,
        /// faults the point, and the heartbeat timer is restarted in every other case.
        /// </summary>
        public void EndSend(IAsyncResult ar)
        {
            if (ar == null || !ar.IsCompleted)
                return;
            try
            {
                lock (this.syncRoot)
                {
                    NetworkStream stream = this.m_Client.GetStream();
                    if (stream != null)
                    {
                        stream.EndWrite(ar);
                    }
                }
            }
            catch (Exception)
            {
                this.State = CommunicationState.Faulted;
            }
            this.SendHeartRestart();
        }
    }
}
