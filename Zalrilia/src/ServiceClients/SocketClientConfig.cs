/*
 * Holds the settings one SocketClient runs with: server endpoint, receive buffer size, packet
 * limit, heartbeat and reconnect intervals, and the datagram resolver. Every constructor first
 * reads four appSettings keys, with fallbacks when a key is missing or not an integer. The
 * contract-and-name constructors take the first client endpoint of the contract from
 * ServiceModelConfigSection and build the IPEndPoint from its address and port; the endpoint
 * constructors take the address directly. Property setters clamp or restrict values, but the
 * appSettings values are stored without those checks.
 */
using System;
using System.Net;
using Zalrilia.Communication;
using Zalrilia.Consoles;
using System.Configuration;

namespace Zalrilia.ServiceClients
{
    /// <summary>
    /// 连接配置
    /// </summary>
    public class SocketClientConfig
    {
        /// <summary>
        /// 最小缓存长度
        /// </summary>
        const Int32 MinBufferLength = 2048;
        /// <summary>
        /// 最大缓存长度
        /// </summary>
        const Int32 MaxBufferLength = 8388608; //1024*1024*8


        private const int _opsToPreAlloc = 2;
        /// <summary>
        /// SocketClient creates this many receive args and this many send args, so two of each.
        /// </summary>
        private const int _numberOfSaeaForRecSend = 2;

        /// <summary>
        /// 心跳间隔最大值
        /// </summary>
        const int HeartbeatMaxInterval = 255;
        /// <summary>
        /// 心跳间隔最小值
        /// </summary>
        const int HeartbeatMinInterval = 3;

        /// <summary>
        /// 服务器地址
        /// </summary>
        IPEndPoint _serverEndPoint;

        /// <summary>
        /// 切换服务地址信息
        /// </summary>
        EndpointConfigElement _clientConfig;

        /// <summary>
        /// 缓存大小
        /// </summary>
        Int32 receiveBufferSize = 1024 * 5;
        /// <summary>
        /// 最大报文长度
        /// </summary>
        Int32 _maxPacketLength = MaxBufferLength;

        /// <summary>
        /// 心跳周期(0不间隔发送）
        /// </summary>
        int _heartbeatInterval = 0;
        /// <summary>
        /// 重连时间规则
        /// </summary>
        int _reconnectInterval = 3;

        /// <summary>
        /// 协议编解码器，默认是构造函数初始化。
        /// </summary>
        IDatagramResolver _Resolver = new DatagramResolver();

        /// <summary>
        /// 初始化客户端连接配置
        /// </summary>
        /// <param name="contract">服务契约</param>
        /// <param name="name">服务配置节上服务所对应的名称</param>
        /// <param name="versions">序列化版本</param>
        public SocketClientConfig(String contract, String name, DatagramResolverVersionCollection versions)
        {
            // App settings are read first, so they replace the field initializers; later code here
            // overrides only what it sets itself.
            InitAppConfigValue();
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (string.IsNullOrEmpty(contract))
            {
                throw new ArgumentNullException("contract");
            }
            _name = name;
            _contract = contract;
            _versions = versions;
            //  需求修改成不管当前是什么，这里都获取下一个要连接的地址。
            _clientConfig = ServiceModelConfigSection.Default.GetNextClientAddress(_contract, _clientConfig == null ? null : _clientConfig.Name);

            // In a new instance _clientConfig is still null when GetNextClientAddress is called
            // above, so it gets a null name and returns the first client endpoint of the contract.
            // Address must be an IP literal for IPAddress.Parse.
            _serverEndPoint = new IPEndPoint(IPAddress.Parse(_clientConfig.Address), _clientConfig.Port);
            //当版本存在时获取当前版本的协议
            if (_versions != null && _versions[_clientConfig.DatagramVersion] != null)
            {
                // Picks the resolver registered for the endpoint's DatagramVersion; otherwise the
                // default DatagramResolver from the field initializer stays.
                _Resolver = _versions[_clientConfig.DatagramVersion];
            }
        }

        /// <summary>
        /// 初始化客户端连接配置
        /// </summary>
        /// <param name="contract">服务契约</param>
        /// <param name="name">服务配置节上服务所对应的名称</param>
        /// <param name="resolver">协议数据报文解析器</param>
        public SocketClientConfig(String contract, String name, IDatagramResolver resolver)
        {
            InitAppConfigValue();
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (string.IsNullOrEmpty(contract))
            {
                throw new ArgumentNullException("contract");
            }
            _name = name;
            _contract = contract;
            // The resolver is stored as given, with no null check.
            _Resolver = resolver;
            _clientConfig = ServiceModelConfigSection.Default.GetNextClientAddress(_contract, _clientConfig == null ? null : _clientConfig.Name);
            // Same first-endpoint selection as the versions constructor; Versions stays null.
            _serverEndPoint = new IPEndPoint(IPAddress.Parse(_clientConfig.Address), _clientConfig.Port);
        }
        /// <summary>
        /// 初始化客户端连接配置
        /// </summary>
        /// <param name="serverEndPoint"></param>
        public SocketClientConfig(IPEndPoint serverEndPoint)
        {
            InitAppConfigValue();
            // Name, Contract and Versions stay null for the endpoint constructors.
            _serverEndPoint = serverEndPoint;
        }
        /// <summary>
        /// 初始化客户端连接配置
        /// </summary>
        /// <param name="serverEndPoint"></param>
        /// <param name="receiveBufferSize"></param>
        public SocketClientConfig(IPEndPoint serverEndPoint, Int32 receiveBufferSize)
        {
            InitAppConfigValue();
            // Clamps to 2048..8388608; for example 1000 becomes 2048 and 10000000 becomes 8388608.
            // This replaces any BufferSize read from app settings.
            if (receiveBufferSize < MinBufferLength)
            {
                receiveBufferSize = MinBufferLength;
            }
            if (receiveBufferSize > MaxBufferLength)
            {
                receiveBufferSize = MaxBufferLength;
            }
            // The parameter shadows the field, hence the explicit this.
            this.receiveBufferSize = receiveBufferSize;

            _serverEndPoint = serverEndPoint;
        }

        /// <summary>
        /// 初始化程序配置
        /// </summary>
        private void InitAppConfigValue()
        {
            //整数读配置
            if (!int.TryParse(ConfigurationManager.AppSettings["HeartBeatIntervalUp"], out _heartbeatInterval))
            {
                //如果转换失败，将值改为正0
                _heartbeatInterval = 0;
            }
            // TryParse writes 0 into the field on failure, so each fallback must assign its
            // default again. These values skip the property clamps: ReconnectInterval=0 turns off
            // SocketClient's reconnect timer, and HeartBeatIntervalUp=1 stays 1 rather than 3.
            if (!int.TryParse(ConfigurationManager.AppSettings["ReconnectInterval"], out _reconnectInterval))
            {
                //如果转换失败，将值改为默认值正3
                _reconnectInterval = 3;
            }
            // The fallback 1024 × 8192 = 8388608 equals MaxBufferLength, the field's initial
            // value.
            if (!int.TryParse(ConfigurationManager.AppSettings["MaxDatagramLength"], out _maxPacketLength))
            {
                //如果转换失败，将值改为默认值1024 *8192
                _maxPacketLength = 1024 * 8192;
            }

            // A configured 0 is stored as is; the BufferSize getter then reports 2048.
            if (!int.TryParse(ConfigurationManager.AppSettings["BufferSize"], out receiveBufferSize))
            {
                receiveBufferSize = 1024 * 5;
            }

        }

        /// <summary>
        /// 操作项预分配数量
        /// </summary>
        public int NumberOfSaeaForRecSend
        {
            get
            {
                return _numberOfSaeaForRecSend;
            }
        }
        /// <summary>
        /// Socket缓存大小
        /// </summary>
        public int BufferSize
        {
            get
            {
                // Only 0 maps to 2048; negative and other values are returned unchanged.
                if (receiveBufferSize == 0)
                {
                    return MinBufferLength;
                }
                else
                {
                    return receiveBufferSize;
                }
            }
            set
            {
                // No clamping here, unlike the buffer-size constructor.
                receiveBufferSize = value;
            }
        }
        public int MaxPacketLength
        {
            get
            {
                return this._maxPacketLength;
            }
            set
            {
                // The limit can only grow: with 8388608 current, 4096 is ignored and 16777216 is
                // accepted.
                if (value >= _maxPacketLength)
                {
                    this._maxPacketLength = value;
                }
            }
        }
        /// <summary>
        /// 操作的项
        /// </summary>
        public int OpsToPreAllocate
        {
            get { return _opsToPreAlloc; }
        }

        /// <summary>
        /// 连接地址信息
        /// </summary>
        public IPEndPoint ServerEndPoint
        {
            get
            {
                return _serverEndPoint;
            }
        }
        /// <summary>
        /// 服务契约
        /// </summary>
        public String Contract
        {
            get
            {
                return _contract;
            }
        }
        private String _name;
        /// <summary>
        /// 服务名称
        /// </summary>
        public String Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// 协议数据报文解析器
        /// </summary>
        public IDatagramResolver Resolver
        {
            get
            {
                return _Resolver;
            }
            set
            {
                _Resolver = value;
            }
        }

        private string _contract;

        DatagramResolverVersionCollection _versions;
        /// <summary>
        /// Non-null only for the versions constructor; UseNextConfig(config) looks resolvers up
        /// here by DatagramVersion.
        /// </summary>
        public DatagramResolverVersionCollection Versions
        {
            get { return _versions; }
        }

        /// <summary>
        /// 重连时间间隔
        /// </summary>
        public int ReconnectInterval
        {
            get
            {
                return _reconnectInterval;
            }
            set
            {
                // Raised to at least 3 seconds, with no upper bound; for example 1 becomes 3.
                if (value < HeartbeatMinInterval)
                {
                    value = HeartbeatMinInterval;
                }
                _reconnectInterval = value;
            }
        }

        /// <summary>
        /// 默认的心跳周期(0不间隔发送）
        /// </summary>
        public int HeartbeatInterval
        {
            get
            {
                return _heartbeatInterval;
            }
            set
            {
                // Clamps to 3..255 seconds; for example 0 becomes 3 and 300 becomes 255, so 0 (no
                // heartbeat) can only come from app settings.
                if (value < HeartbeatMinInterval)
                {
                    _heartbeatInterval = HeartbeatMinInterval;
                }
                else if (value > HeartbeatMaxInterval)
                {
                    _heartbeatInterval = HeartbeatMaxInterval;
                }
                else
                {
                    _heartbeatInterval = value;
                }
            }
        }
    }
}
