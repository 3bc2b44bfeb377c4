/*
 * Holds one connected client's state: its socket, endpoint, session id, a receive history used to
 * reassemble frames, and a send queue of byte pieces. Each instance draws a SocketId from a
 * counter shared by all instances and builds its SessionId from it during construction. Incoming
 * bytes go through CheckDoneFrame, which appends them to the history and asks an IDatagramResolver
 * for complete datagrams until none are left. MaxPacketLength must be set before that call.
 * Outgoing data goes through AddBuffer, which cuts it into bufferSize pieces and enqueues them on
 * SendBufferQueue; SplitPacketBuffer makes the same cut but returns the pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Zalrilia.Communication
{


    /// <summary>
    /// 客户端session会话与Socket访问信息
    /// </summary>
    public class ClientInfo : IDisposable
    {
        /// <summary>
        /// Guards _tokenId across all instances, because the counter is static.
        /// </summary>
        private static readonly object _tokenLockObj = new object();

        /// <summary>
        ///  分配连接socket的会话ID
        /// </summary>
        private static UInt32 _tokenId;

        /// <summary>
        ///   会话Id
        /// </summary>
        private string _sessionId;
        /// <summary>
        ///  会话Socket连接的远程客户端主机IP地址和端口号
        /// </summary>
        private EndPoint _endpoint;
        /// <summary>
        ///  客户端IP地址+端口
        /// </summary>
        private string _name;
        /// <summary>
        ///    会话Socket连接
        /// </summary>
        private Socket _sock;
        /// <summary>
        ///   最大包约定长度
        /// </summary>
        private int _maxPacketLength;
        /// <summary>
        ///   最新通讯时间
        /// </summary>
        private DateTime _lastCallTime;

        private DateTime _lastResponseTime;

        /// <summary>
        /// Bytes received but not yet consumed as a full datagram. They stay here between
        /// CheckDoneFrame calls.
        /// </summary>
        private List<byte> _receiveHistoryBuffer;

        protected SocketAsyncEventArgs _sendEventArgs;

        private BufferQueue _bufferQueue;

        private bool _sendAsync;

        #region 构造函数

        public ClientInfo()
        {
            Init();
        }

        public ClientInfo(string name, EndPoint endpoint, Socket sock)
        {
            _endpoint = endpoint;
            _name = name;
            _sock = sock;
            Init();
        }

        #endregion

        #region 初始化

        public object SyncLockObj = new object();

        /// <summary>
        /// Both constructors call this, so every instance gets a fresh SocketId, SessionId, send
        /// queue and empty receive history.
        /// </summary>
        private void Init()
        {
            NewSession();
            _bufferQueue = new BufferQueue();
            _receiveHistoryBuffer = new List<byte>();
        }

        #endregion 初始化

        #region 属性

        public SocketAsyncEventArgs SendEventArgs
        {
            get { return _sendEventArgs; }
            set { _sendEventArgs = value; }
        }

        public bool SendAsync
        {
            get { return _sendAsync; }
            set { _sendAsync = value; }
        }

        public BufferQueue SendBufferQueue
        {
            get { return _bufferQueue; }
            set { _bufferQueue = value; }
        }

        public object Tag { get; set; }

        /// <summary>
        /// 会话ID号
        /// </summary>
        public string SessionId
        {
            get { return this._sessionId; }
        }

        /// <summary>
        /// 加入该池的远程客户端主机IP地址和端口号
        /// </summary>
        public EndPoint Host
        {
            get { return _endpoint; }
            set { _endpoint = value; }
        }

        /// <summary>
        /// 客户端工作名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 会话Session中的socket连接
        /// </summary>
        public Socket Sock
        {
            get { return _sock; }
            set { _sock = value; }
        }

        /// <summary>
        /// 数据报文约定的最大包长度
        /// </summary>
        public int MaxPacketLength
        {
            get { return _maxPacketLength; }
            set { _maxPacketLength = value; }
        }

        /// <summary>
        /// 会话最近一次通讯时间，注意不是心跳检测时间
        /// </summary>
        public DateTime LastCallTime
        {
            get { return _lastCallTime; }
            set { _lastCallTime = value; }
        }


        /// <summary>
        /// 会话最近一次通讯时间，注意不是心跳检测时间
        /// </summary>
        public DateTime LastResponseTime
        {
            get { return _lastResponseTime; }
            set { _lastResponseTime = value; }
        }


        /// <summary>
        /// Socket的唯一连接号
        /// </summary>
        public UInt32 SocketId { get; set; }

        #endregion  属性

        #region 公共方法

        /// <summary>
        /// 用UUID方式生成一个唯一ID
        /// </summary>
        private void NewSession()
        {
            // SocketId must be assigned first because the session id embeds it.
            this.SocketId = this.AssignId();
            // With SocketId 7, the id is the 32 hex digits of the GUID in "N" format followed by
            // ";7".
            this._sessionId = string.Empty + Guid.NewGuid().ToString("N") + ";" + this.SocketId.ToString();
        }

        internal UInt32 AssignId()
        {
            lock (_tokenLockObj)
            {
                // The first call in the process returns 1, and each later call returns one more
                // than the last.
                _tokenId += 1;

                return _tokenId;
            }
        }

        #endregion  公共方法


        /// <summary>
        /// 检查一个接收数据帧是否完成，如果完成则取得一整包数据
        /// </summary>
        /// <param name="receiveBuffer"></param>
        /// <param name="resolver"></param>
        /// <param name="packetBuffer"></param>
        public Boolean CheckDoneFrame(Byte[] receiveBuffer, IDatagramResolver resolver, List<Byte[]> packetBuffer)
        {
            var result = false;

            // A null or empty buffer returns false at once and leaves the history untouched.
            if (null != receiveBuffer && receiveBuffer.Length > 0)
            {
                this._receiveHistoryBuffer.AddRange(receiveBuffer);

                // MaxPacketLength is 0 on a new instance, so it must be set before the first call.
                // Otherwise any non-empty input returns here. The history is dropped when this
                // returns, as TcpPoint does, so the next frame starts from an empty history.
                if (this._receiveHistoryBuffer.Count > this.MaxPacketLength)
                {
                    this._receiveHistoryBuffer.Clear();
                    return false;
                }

                // The resolver sees a copy of the whole history, so the segment's Offset is
                // counted from the start of the history.
                var datagramArraySegment = resolver.HasDatagram(this._receiveHistoryBuffer.ToArray());
                // No complete datagram yet, so the bytes stay in the history and wait for the next
                // call.
                if (datagramArraySegment.Array == null || datagramArraySegment.Count <= 0)
                {
                    return false;
                }

                // The loop stops when the resolver finds no more datagrams. Any leftover partial
                // bytes remain in the history for the next call.
                while (datagramArraySegment.Array != null && datagramArraySegment.Count > 0)
                {
                    // Each datagram is copied into its own array of exactly Count bytes before the
                    // history is trimmed.
                    var datagramBufferPacket = new byte[datagramArraySegment.Count];
                    Buffer.BlockCopy(datagramArraySegment.Array, datagramArraySegment.Offset, datagramBufferPacket, 0, datagramBufferPacket.Length);
                    packetBuffer.Add(datagramBufferPacket);
                    // Removes everything up to the end of the datagram, including any bytes before
                    // Offset. For example, a 10-byte history with segment Offset 2 and Count 5
                    // gives a 5-byte packet, removes 7 bytes and leaves 3 for the next resolver
                    // pass.
                    this._receiveHistoryBuffer.RemoveRange(0, Math.Min(datagramArraySegment.Offset + datagramArraySegment.Count, this._receiveHistoryBuffer.Count));
                    if (this._receiveHistoryBuffer.Count > 0)
                    {
                        // A fresh copy is needed because the history list has changed since the
                        // last ToArray.
                        var nextBuffer = this._receiveHistoryBuffer.ToArray();
                        datagramArraySegment = resolver.HasDatagram(nextBuffer);
                    }
                    else
                    {
                        break;
                    }
                }

                // True whenever packetBuffer holds any item, including items it held before this
                // call.
                result = packetBuffer.Count > 0 ? true : false;
            }

            return result;

        }

        /// <summary>
        /// 数据分包
        /// </summary>
        /// <param name="bufferSize">每次发送缓冲区的大小,单位为字节</param>
        /// <param name="sourceBuffer">数据来源数组</param>
        /// <returns></returns>
        public List<byte[]> SplitPacketBuffer(int bufferSize, Byte[] sourceBuffer)
        {
            var result = new List<byte[]>();

            var bufferZoneCount = 0;//需要自动分割的数据发送包的数量
            var lastPacketLinght = 0; //上述包长

            #region 大于缓冲区大小的自动分割数据包

            // For example, 10 bytes with bufferSize 4 gives 3 pieces, the last holding 10 % 4 = 2
            // bytes, while 8 bytes gives 2 full pieces. An empty source gives an empty list, and a
            // bufferSize of 0 throws DivideByZeroException.
            if (sourceBuffer.Length % bufferSize != 0)
            {
                bufferZoneCount = (sourceBuffer.Length / bufferSize) + 1;
                lastPacketLinght = sourceBuffer.Length % bufferSize;
            }
            else
            {
                bufferZoneCount = sourceBuffer.Length / bufferSize;
                lastPacketLinght = bufferSize;
            }

            byte[] bytesForOnePerPacket = null;

            for (int i = 0; i < bufferZoneCount; i++)
            {
                // Only the last piece can be shorter than bufferSize.
                if (i == bufferZoneCount - 1) //在最后一个包
                {
                    bytesForOnePerPacket = new byte[lastPacketLinght];
                    Buffer.BlockCopy(sourceBuffer, i * bufferSize, bytesForOnePerPacket, 0, lastPacketLinght);
                }
                else
                {
                    bytesForOnePerPacket = new byte[bufferSize];
                    Buffer.BlockCopy(sourceBuffer, i * bufferSize, bytesForOnePerPacket, 0, bufferSize);
                }
                result.Add(bytesForOnePerPacket);
            }

            #endregion 大于缓冲区大小的自动分割数据包

            return result;
        }


        /// <summary>
        /// 将字节拐为包塞入发送队列，发生只认包概念
        /// </summary>
        /// <param name="sendBuffer"></param>
        /// <param name="bufferSize"></param>
        public void AddBuffer(Byte[] sendBuffer, int bufferSize)
        {
            #region 大于缓冲区大小的自动分割数据包

            var bufferZoneCount = 0;//需要自动分割的数据发送包的数量
            var lastPacketLinght = 0; //上述包长

            // This is the same split as SplitPacketBuffer: 9 bytes with bufferSize 4 enqueues
            // pieces of 4, 4 and 1 bytes.
            if (sendBuffer.Length % bufferSize != 0)
            {
                bufferZoneCount = (sendBuffer.Length / bufferSize) + 1;
                lastPacketLinght = sendBuffer.Length % bufferSize;
            }
            else
            {
                bufferZoneCount = sendBuffer.Length / bufferSize;
                lastPacketLinght = bufferSize;
            }

            // Locks the queue instance itself, which is not the object SyncRoot returns. It keeps
            // one call's pieces together only against other code that also locks this instance,
            // and each Enqueue still takes the queue's own lock.
            lock (this._bufferQueue)
            {
                for (int i = 0; i < bufferZoneCount; i++)
                {
                    if (i != bufferZoneCount - 1)
                    {
                        // Skip and Take build a new array for each piece, so BufferQueue's
                        // duplicate check never drops one.
                        _bufferQueue.Enqueue(sendBuffer.Skip(i * bufferSize).Take(bufferSize).ToArray());
                    }
                    else   //在最后一个包
                    {
                        _bufferQueue.Enqueue(sendBuffer.Skip(i * bufferSize).Take(lastPacketLinght).ToArray());
                    }
                }
            }
            #endregion 大于缓冲区大小的自动分割数据包


        }


        public void Dispose()
        {
            // Only drops references: the socket is not shut down or closed here. SendEventArgs
            // must be set, or this throws NullReferenceException. CheckDoneFrame throws after this
            // because the history is null.
            this._receiveHistoryBuffer = null;
            this.Sock = null;
            this.SendEventArgs.AcceptSocket = null;
            this.Name = null;
        }
    }
}
