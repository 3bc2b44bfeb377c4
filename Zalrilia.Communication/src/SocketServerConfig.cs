/*
 * Gathers the listening endpoint and limits for the socket server: connection counts, backlog,
 * receive buffer size, maximum packet length, heartbeat intervals and the datagram resolver. Each
 * constructor first loads values from appSettings, falling back to built-in defaults, and then
 * applies its own arguments. Most setters enforce ranges by clamping or by ignoring out-of-range
 * values. Values read from appSettings are written straight to the fields and skip those checks.
 */
using System;
using System.Configuration;
using System.Net;

namespace Zalrilia.Communication
{
    public class SocketServerConfig
    {
        /// <summary>
        /// Minimum size, in bytes, allowed for any Stream.
        /// </summary>
        private const int MinBufferLength = 1024 * 2; //2k

        /// <summary>
        /// Maximum size, in bytes, allowed for any Stream.
        /// </summary>
        private const int MaxBufferLength = 1024 * 1024 * 8; //8m     

        /// <summary>
        /// 每个套接字预分配操作次数
        /// </summary>
        private const int _opsToPreAlloc = 2;

        #region 服务端配置参数

        /// <summary>
        /// InitAppConfigValue overwrites these initializers, and each constructor calls it first.
        /// Its fallback for MaxConcurrentCalls is 300, not 500.
        /// </summary>
        private int _maxConnections = 3000;
        private int _maxConcurrentCalls = 500;
        private int _backlog = 20; //此参数是根据实际应用情况动态变化，原作者给的是100
        /// <summary>
        /// Only the constructors set this, to the connection count plus one.
        /// </summary>
        private int _numberOfSaeaForRecSend;

        /// <summary>
        /// 待等待的客户端LocalEndPoint规则
        /// </summary>
        private IPEndPoint _localEndPoint;

        /// <summary>
        ///   receiving buffer size in bytes. must be greater than zero.
        /// </summary>
        private Int32 _receiveBufferSize = 1024 * 6; //6k,必须最少大于2048，不然不能一包解析一次

        /// <summary>
        /// 每个数据包允许的最大长度(针对于数据包)
        /// </summary>
        private Int32 _maxPacketLength = 1024 * 1024 * 8;


        /// <summary>
        /// 心跳间隔, 秒；小于等于0表示不发送
        /// </summary>
        private int _heartbeatInterval;

        /// <summary>
        /// 空闲断线间隔, 秒
        /// </summary>
        private int _heartbeatKickInterval;

        /// <summary>
        /// 序列化适配器
        /// </summary>
        private IDatagramResolver _resolver = new DatagramResolver();

        #endregion 服务端配置参数


        /// <summary>
        /// 服务器配置类构造函数1
        /// </summary>
        /// <param name="theLocalEndPoint">服务端监听端口和客户端约定的监听IP</param>
        public SocketServerConfig(IPEndPoint theLocalEndPoint)
        {
            // Must run before the line below, which derives NumberOfSaeaForRecSend from the loaded
            // connection limit. For example, MaxConcurrentSessions 3000 gives 3001.
            this.InitAppConfigValue();

            //只能放在这里
            NumberOfSaeaForRecSend = _maxConnections + 1;  //作者原来是这样写的，卡卡如果启用非常多的缓冲区
            LocalEndPoint = theLocalEndPoint;
        }

        /// <summary>
        /// 服务器配置类构造函数2
        /// </summary>
        /// <param name="maxConnections">服务器端允许的最大会话数</param>
        /// <param name="maxConcurrentCalls">服务器端允许的最大并发请求数,建议为maxConnections的80%</param>
        /// <param name="backlog">服务端允许挂起的链接等待socket连接处理的最大数量。季战申请连接缓冲队列的大小事根据实际情况动态变化</param>
        /// <param name="bufferSize">允许接受数据大小</param>
        /// <param name="theLocalEndPoint">服务端监听端口和客户端约定的监听IP</param>
        public SocketServerConfig(int maxConnections, int maxConcurrentCalls, int backlog, int bufferSize, IPEndPoint theLocalEndPoint)
        {
            this.InitAppConfigValue();

            // Arguments go through the setters, so out-of-range values are dropped or clamped and
            // the appSettings value stays.
            MaxConnections = maxConnections;
            MaxConcurrentCalls = maxConcurrentCalls;
            // Derived from the argument itself, so it follows the passed value even when the
            // MaxConnections setter rejects it. For example, passing 5 gives 6 while
            // MaxConnections keeps its loaded value.
            NumberOfSaeaForRecSend = maxConnections + 1;  //作者原来是这样写的，卡卡如果启用非常多的缓冲区
            Backlog = backlog;
            BufferSize = bufferSize;
            LocalEndPoint = theLocalEndPoint;
        }

        /// <summary>
        /// Config key names differ from property names: MaxConcurrentSessions feeds MaxConnections
        /// and MaxDatagramLength feeds MaxPacketLength.
        /// </summary>
        private void InitAppConfigValue()
        {
            // int.TryParse sets the field to 0 when the key is missing or cannot be parsed, so
            // each fallback must be assigned after it.
            if (!int.TryParse(ConfigurationManager.AppSettings["MaxConcurrentSessions"], out _maxConnections))
            {
                _maxConnections = 3000;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings["MaxConcurrentCalls"], out _maxConcurrentCalls))
            {
                _maxConcurrentCalls = 300;
            }

            //心跳检测
            if (!int.TryParse(ConfigurationManager.AppSettings["HeartBeatInterval"], out _heartbeatInterval))
            {
                // Both heartbeat values are 0 when not configured.
                _heartbeatInterval = 0;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings["Backlog"], out _backlog))
            {
                _backlog = 20;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings["HeartbeatKickInterval"], out _heartbeatKickInterval))
            {
                _heartbeatKickInterval = 0;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings["BufferSize"], out _receiveBufferSize))
            {
                _receiveBufferSize = 1024 * 6;
            }

            if (!int.TryParse(ConfigurationManager.AppSettings["MaxDatagramLength"], out _maxPacketLength))
            {
                _maxPacketLength = MaxBufferLength;
            }
        }

        #region  公共属性



        /// <summary>
        /// 服务器端允许的最大会话数
        /// </summary>
        public Int32 MaxConnections
        {
            get { return _maxConnections; }
            set
            {
                // Only values from 11 through 19999 are accepted. Other values are ignored without
                // an error.
                if (value > 10 && value < 20000)
                {
                    _maxConnections = value;
                }
            }
        }

        /// <summary>
        /// 服务器端允许的最大异步并发请求数,要发挥稳定Server性能就请不要使用默认值
        /// </summary>
        public Int32 MaxConcurrentCalls
        {
            get { return _maxConcurrentCalls; }
            set
            {
                _maxConcurrentCalls = value;
            }
        }

        /// <summary>
        /// 服务端预分配SocketAsyncEventArgs数量
        /// </summary>
        public Int32 NumberOfSaeaForRecSend
        {
            get { return this._numberOfSaeaForRecSend; }
            private set
            {
                this._numberOfSaeaForRecSend = value;
            }
        }
        /// <summary>
        /// 服务端允许挂起的链接等待socket连接处理的最大数量，设置为0时，由系统自动为其确视一个合理的值
        /// </summary>
        public Int32 Backlog
        {
            get { return this._backlog; }
            private set
            {
                // Only values from 11 through 199 are kept. Other values leave the loaded backlog
                // in place.
                if (value > 10 && value < 200)
                {
                    this._backlog = value;
                }
            }
        }

        /// <summary>
        /// 服务端用于接收数据的缓冲区大小
        /// </summary>
        public Int32 BufferSize
        {
            get
            {
                // A 0 loaded from appSettings is reported as 2048.
                if (this._receiveBufferSize == 0)
                {
                    return MinBufferLength;
                }
                return _receiveBufferSize;
            }
            set
            {
                // Clamps the value into 2048..8388608: 1000 becomes 2048, and 10000000 becomes
                // 8388608.
                if (value < MinBufferLength)
                {
                    _receiveBufferSize = MinBufferLength;
                }
                else if (value > MaxBufferLength)
                {
                    _receiveBufferSize = MaxBufferLength;
                }
                else
                {
                    _receiveBufferSize = value;
                }
            }
        }

        /// <summary>
        /// 每个套接字预分配操作次数，可理解为每次向缓冲池里放几个对象
        /// </summary>
        public Int32 OpsToPreAllocate
        {
            get
            {
                return _opsToPreAlloc;
            }
        }



        /// <summary>
        /// 待等待的客户端LocalEndPoint规则
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get { return _localEndPoint; }
            set { _localEndPoint = value; }
        }


        /// <summary>
        /// 服务端允许的最大数据包长度
        /// </summary>
        public Int32 MaxPacketLength
        {
            get { return _maxPacketLength; }
            set
            {
                // Only equal or larger values are taken, so the limit can grow but never shrink
                // through this setter. With 8388608 loaded, setting 1048576 is ignored.
                if (value >= _maxPacketLength)
                {
                    _maxPacketLength = value;
                }
            }
        }



        /// <summary>
        /// 客户端注入每60秒发送一个心跳检测包
        /// 心跳间隔, 秒；小于等于0表示不发送
        /// </summary>
        public Int32 HeartbeatInterval
        {
            get
            {
                return this._heartbeatInterval;
            }
            set
            {
                // Anything below 3, including 0, becomes 3. An interval of 0 or less can therefore
                // only come from appSettings or the default.
                if (value < 3)
                {
                    this._heartbeatInterval = 3;
                }
                else
                {
                    this._heartbeatInterval = value;
                }
            }
        }

        /// <summary>
        /// 服务器任务注入每180秒检测一次所有连接，看看是否超过30秒没有下来的通讯则断线，这种判断叫心跳检测
        /// 空闲断线间隔, 秒；必须大于Timeout,推荐60秒以上
        /// 最大为2分钟检测
        /// </summary>
        public int HeartbeatKickInterval
        {
            get { return this._heartbeatKickInterval; }
            set
            {
                // Clamps the value into 10..120 seconds: 5 becomes 10, and 300 becomes 120.
                if (value < 10)
                {
                    this._heartbeatKickInterval = 10;
                }
                else
                {
                    if (value > 120)
                    {
                        this._heartbeatKickInterval = 120;
                    }
                    else
                    {
                        this._heartbeatKickInterval = value;
                    }
                }
            }
        }

        /// <summary>
        /// 数据报文解析适配器
        /// </summary>
        public IDatagramResolver Resolver
        {
            get { return this._resolver; }
            // There is no null check. The default is a separate DatagramResolver for each config
            // instance.
            set { this._resolver = value; }
        }

        #endregion
    }
}
