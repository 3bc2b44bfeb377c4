/*
 * Keeps one TCP connection to an upstream service for a contract, choosing its address and
 * datagram resolver from configuration and rebuilding the connection after it closes or faults.
 * The Client property, under syncRoot, creates each TcpPoint from the next configured address, and
 * the constructors, ResolverInUse, ValidSession and the reconnect loop all reach the connection
 * through it. A timer checks the connection every ReconnectInterval seconds and, when it is down,
 * starts Maintain on a background thread, which retries through Client until Enabled turns true.
 * State changes and received datagrams of the TcpPoint are raised again as this component's own
 * events, and subscriber exceptions are logged rather than thrown. Send and BeginSend use the
 * current connection as it stands and do not reconnect.
 */
using System;
using System.Windows.Forms;
using Zalrilia.Communication;
using Zalrilia.Log;
using System.Threading;
using System.ComponentModel;
using System.Configuration;

namespace Zalrilia.Consoles
{
    /// <summary>
    /// 创建一个Tcp服务客户端，用于向上游服务发送指令和接收报文。
    /// 如果此对象出现异常，表示与上游连接已经关闭，它会自动重连。
    /// 如果上游连接不能创建，比如未启动、网线断开，则此对象直到接受请求时才报错。
    /// </summary>
    [CLSCompliant(false)]
    public class TcpServiceClient : Component, IServiceClientOperate
    {
        /// <summary>
        /// Given to each new TcpPoint as its heartbeat interval; the constructors set it from the
        /// HeartBeatIntervalUp setting and never below 3.
        /// </summary>
        private int HeartbeatInterval = 30;
        /// <summary>
        /// Guards building, replacing and tearing down _Client, so only one thread at a time
        /// creates or drops a connection.
        /// </summary>
        private object syncRoot = new object();
        private TcpPoint _Client;
        #region 构造函数
        public TcpServiceClient(string contract, DatagramResolverVersionCollection versions, string name)
        {
            // Must run first: it creates _Timer, which the lines below configure and start.
            InitializeComponent();
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (string.IsNullOrEmpty(contract))
                throw new ArgumentNullException("contract");
            this._Description = name;
            this._Contract = contract;
            this._Versions = versions;
            int i = 30;
            // A missing setting keeps 30; an unparsable one makes TryParse leave 0, so it is reset
            // to 30; anything below 3 is raised to 3, e.g. "1" gives 3.
            if (ConfigurationManager.AppSettings["HeartBeatIntervalUp"] != null && !Int32.TryParse(ConfigurationManager.AppSettings["HeartBeatIntervalUp"], out i))
                i = 30;
            if (i < 3) i = 3;
            this.HeartbeatInterval = i;
            int j = 3;
            // A missing ReconnectInterval keeps 3 seconds, an unparsable one gives 30, and
            // anything below 1 is raised to 1; the timer period is that many seconds in
            // milliseconds, e.g. 5 gives 5000.
            if (ConfigurationManager.AppSettings["ReconnectInterval"] != null && !Int32.TryParse(ConfigurationManager.AppSettings["ReconnectInterval"], out j))
                j = 30;
            this._ReconnectInterval = j;
            if (_ReconnectInterval < 1) _ReconnectInterval = 1;
            this._Timer.Interval = _ReconnectInterval * 1000;
            // The timer starts before the first connection attempt, so a failed attempt is retried
            // through Timer_Elapsed.
            this._Timer.Start();
            // Reading Client makes the first connection attempt; it yields null when no
            // configuration was found or opening threw, which is logged as an error here.
            TcpPoint point = Client;
            if (point == null || point.State != CommunicationState.Opened)
                FileLog.Default.Write(EntryType.Error, "使用当前配置的地址访问" + this.Name + "失败。请检查配置文件。");
            else
                FileLog.Default.Write(EntryType.SuccessAudit, "使用当前配置的地址访问" + this.Name + "成功。");
        }
        /// <summary>
        /// Same startup as the other constructor, but with one shared resolver and no version
        /// collection, so every connection gets resolver.
        /// </summary>
        public TcpServiceClient(string contract, string name, IDatagramResolver resolver)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (string.IsNullOrEmpty(contract))
                throw new ArgumentNullException("contract");
            this._Description = name;
            this._Contract = contract;
            this._Resolver = resolver;
            int i = 30;
            if (ConfigurationManager.AppSettings["HeartBeatIntervalUp"] != null && !Int32.TryParse(ConfigurationManager.AppSettings["HeartBeatIntervalUp"], out i))
                i = 30;
            if (i < 3) i = 3;
            this.HeartbeatInterval = i;
            int j = 3;
            // Here a missing and an unparsable ReconnectInterval both give 3 seconds.
            if (ConfigurationManager.AppSettings["ReconnectInterval"] != null && !Int32.TryParse(ConfigurationManager.AppSettings["ReconnectInterval"], out j))
                j = 3;
            this._ReconnectInterval = j;
            if (_ReconnectInterval < 1) _ReconnectInterval = 1;
            this._Timer.Interval = _ReconnectInterval * 1000;
            this._Timer.Start();
            TcpPoint point = Client;
            if (point == null || point.State != CommunicationState.Opened)
                FileLog.Default.Write(EntryType.Error, "使用当前配置的地址访问" + this.Name + "失败。请检查配置文件。");
            else
                FileLog.Default.Write(EntryType.SuccessAudit, "使用当前配置的地址访问" + this.Name + "成功。");
        }
        /// <summary>
        /// Passes the current session id and state through _Client_StateChanged, so Enabled matches
        /// that state and StateChanged subscribers receive it again; reading Client first may
        /// rebuild the connection.
        /// </summary>
        public void ValidSession()
        {
            TcpPoint tcp = this.Client;
            if (tcp != null)
            {
                this._Client_StateChanged(this, new CommunicationStateEventArgs(tcp.SessionId, tcp.State));
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Key into Component.Events; the handlers stored under it are the ones
        /// _Client_DatagramReceived invokes.
        /// </summary>
        static readonly object datagramReceived = new object();
        public event EventHandler<DatagramEventArgs> DatagramReceived
        {
            add { Events.AddHandler(datagramReceived, value); }
            remove { Events.RemoveHandler(datagramReceived, value); }
        }
        static readonly object stateChanged = new object();
        /// <summary>
        /// 上游服务状态发生变更
        /// </summary>
        public event EventHandler<CommunicationStateEventArgs> StateChanged
        {
            add { Events.AddHandler(stateChanged, value); }
            remove { Events.RemoveHandler(stateChanged, value); }
        }
        #endregion

        #region Public
        public string Contract
        {
            get { return this._Contract; }
        }
        public string Name
        {
            get { return this._Description; }
        }
        private int _ReconnectInterval = 3;
        /// <summary>
        /// Clamps to at least 1 second and changes the timer period; Maintain also sleeps this long
        /// between attempts.
        /// </summary>
        protected int ReconnectInterval
        {
            get { return _ReconnectInterval; }
            set
            {
                if (value < 1) value = 1;
                this._ReconnectInterval = value;
                this._Timer.Interval = value * 1000;
            }
        }
        /// <summary>
        /// 通道是否启用
        /// </summary>
        public bool Enabled { get; private set; }
        /// <summary>
        /// Set only after Open returns, and cleared on a Closed or Faulted state or by
        /// DisposeClient, so InUse is null while no connection is up.
        /// </summary>
        private EndpointConfigElement clientConfigInUse;
        /// <summary>
        /// 当前正在使用的服务配置
        /// </summary>
        public EndpointConfigElement InUse
        {
            get { return this.clientConfigInUse; }
        }
        public IDatagramResolver ResolverInUse
        {
            // Goes through Client, so reading it can start a connection attempt; the result is
            // whatever resolver the current TcpPoint holds.
            get {
                if (this.Client != null)
                    return this.Client.Resolver;
                else
                    return null;
            }
        }
        #endregion

        #region 工作时使用的属性
        /// <summary>
        /// 获取当前使用的Client，根据需要创建和销毁。
        /// </summary>
        protected TcpPoint Client
        {
            get
            {
                lock (this.syncRoot)
                {
                    try
                    {
                        // A connection is rebuilt only when there is none or it is Closed or
                        // Faulted; any other state is returned as is.
                        if (this._Client == null || this._Client.State == CommunicationState.Closed ||
                            this._Client.State == CommunicationState.Faulted)
                        {
                            // Passes the name of the config used last, or null on the first
                            // attempt; a null result means no section for this contract and leaves
                            // _Client unchanged.
                            this.clientConfig = ServiceModelConfigSection.Default.GetNextClientAddress(Contract, this.clientConfig == null ? null : this.clientConfig.Name);
                            if (this.clientConfig != null)
                            {
                                this._Client = new TcpPoint(this.clientConfig.Address, this.clientConfig.Port);
                                // The shared resolver is applied first and one registered for the
                                // config's DatagramVersion replaces it; with _Versions set, a
                                // blank DatagramVersion makes the collection's indexer throw
                                // ArgumentException, which the catch turns into a failed attempt.
                                if (this._Resolver != null)
                                    this._Client.Resolver = this._Resolver;
                                if (_Versions != null && _Versions[clientConfig.DatagramVersion] != null)
                                    this._Client.Resolver = this._Versions[clientConfig.DatagramVersion];
                                // Handlers and heartbeat are set before Open, so any state change
                                // that Open raises already reaches _Client_StateChanged.
                                this._Client.StateChanged += _Client_StateChanged;
                                this._Client.DatagramReceived += _Client_DatagramReceived;
                                this._Client.HeartbeatInterval = this.HeartbeatInterval;
                                this._Client.HeartbeatEnabled = true;
                                this._Client.Open();
                                FileLog.Default.Write(EntryType.SuccessAudit, this.Name + "连接成功:" + this._Client.RemoteEndPoint);
                                // Enabled and InUse are set only once Open has returned without
                                // throwing.
                                Enabled = true;
                                this.clientConfigInUse = this.clientConfig;
                            }
                            else
                                FileLog.Default.Write(EntryType.Error, this.Contract + "的服务模型配置节未找到。请配置后重新启动程序。");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reports Closed for the failed connection so Enabled and InUse are
                        // cleared and subscribers are told, then drops it, so the getter returns
                        // null.
                        if (this._Client != null)
                            this._Client_StateChanged(this, new CommunicationStateEventArgs(this._Client.SessionId, CommunicationState.Closed));
                        DisposeClient();
                        FileLog.Default.Write(EntryType.Error, this.Name + "连接失败:" + ex.GetBaseException().Message);
                    }
                    return this._Client;
                }
            }
        }
        /// <summary>
        /// 重连线程
        /// </summary>
        bool InMaintain;
        /// <summary>
        /// Runs on the timer's thread and reads _Client without the lock; InMaintain keeps a second
        /// Maintain loop from starting while one is still running.
        /// </summary>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            if (this._Client == null || this._Client.State == CommunicationState.Closed ||
                this._Client.State == CommunicationState.Faulted)
            {
                if (!InMaintain)
                {
                    InMaintain = true;
                    MethodInvoker doReconnect = new MethodInvoker(Maintain);
                    // BeginInvoke runs Maintain on a thread-pool thread, so the timer callback
                    // returns at once.
                    doReconnect.BeginInvoke(null, null);
                }
            }
        }
        /// <summary>
        /// Tries through Client once per ReconnectInterval until Enabled is true, e.g. with 3 it
        /// tries at about 0, 3 and 6 seconds; when Dispose clears InMaintain, the loop ends after
        /// its current sleep.
        /// </summary>
        private void Maintain()
        {
            do
            {
                if (Enabled)
                {
                    InMaintain = false;
                    return;
                }
                // The getter rebuilds the connection when it is missing, Closed or Faulted, and
                // otherwise returns the existing one.
                _Client = this.Client;
                Thread.Sleep(_ReconnectInterval * 1000);
            } while (InMaintain);
        }
        /// <summary>
        /// Callers already hold syncRoot; clientConfig is kept, so the next Client access asks for
        /// the config after the one just dropped.
        /// </summary>
        private void DisposeClient()
        {
            if (this._Client != null)
            {
                this._Client.Close();
                this._Client = null;
                this.Enabled = false;
                this.clientConfigInUse = null;
            }
        }
        #endregion

        #region 手动切换操作
        /// <summary>
        /// 切换到下一个客户端配置。
        /// </summary>
        public void UseNextConfig()
        {
            // Only drops the connection; the next read of Client, from Maintain or any caller,
            // builds one from the config after the dropped one.
            lock (this.syncRoot)
            {
                DisposeClient();
            }
        }
        /// <summary>
        /// 按指定配置运行客户端。
        /// </summary>
        public void UseNextConfig(EndpointConfigElement config)
        {
            lock (this.syncRoot)
            {
                if (this._Client != null)
                {
                    DisposeClient();
                }
                try
                {
                    // A null config or one for another contract is only logged, leaving no
                    // connection until the timer's reconnect picks a configured address.
                    if (config != null && config.Contract == this.Contract)
                    {
                        // Stored before opening, so if this attempt fails, later rebuilds ask for
                        // the config after this one.
                        this.clientConfig = config;
                        this._Client = new TcpPoint(config.Address, config.Port);
                        if (this._Resolver != null)
                            this._Client.Resolver = this._Resolver;
                        if (_Versions != null && _Versions[config.DatagramVersion] != null)
                            this._Client.Resolver = this._Versions[config.DatagramVersion];
                        this._Client.StateChanged += _Client_StateChanged;
                        this._Client.DatagramReceived += _Client_DatagramReceived;
                        this._Client.HeartbeatInterval = this.HeartbeatInterval;
                        this._Client.HeartbeatEnabled = true;
                        this._Client.Open();
                        FileLog.Default.Write(EntryType.SuccessAudit, this.Name + "切换成功:" + this._Client.RemoteEndPoint);
                        Enabled = true;
                        this.clientConfigInUse = config;
                    }
                    else
                    {
                        FileLog.Default.Write(EntryType.Error, this.Name + "切换失败:" + this.Contract + "的服务模型配置节内容丢失或错误的契约。");
                    }
                }
                catch (System.Exception ex)
                {
                    if (this._Client != null)
                        this._Client_StateChanged(this, new CommunicationStateEventArgs(this._Client.SessionId, CommunicationState.Closed));
                    DisposeClient();
                    FileLog.Default.Write(EntryType.Error, this.Name + "连接失败:" + ex.GetBaseException().Message);
                }
            }
        }
        #endregion

        #region 连接、断开、重连管理
        /// <summary>
        /// Opened sets Enabled and Closed or Faulted clears it; other states are passed on without
        /// changing Enabled.
        /// </summary>
        private void _Client_StateChanged(object sender, CommunicationStateEventArgs e)
        {
            if (e.State == CommunicationState.Opened)
                Enabled = true;
            if (e.State == CommunicationState.Closed || e.State == CommunicationState.Faulted)
            {
                Enabled = false;
                this.clientConfigInUse = null;
            }
            if (Events[stateChanged] != null)
            {
                try
                {
                    // DynamicInvoke wraps a subscriber's exception in TargetInvocationException,
                    // hence GetBaseException; the exception stops the remaining subscribers and is
                    // logged here instead of reaching the TcpPoint.
                    Events[stateChanged].DynamicInvoke(this, e);
                }
                catch (System.Exception ex)
                {
                    FileLog.Default.Write(EntryType.Error, "处理上游服务状态变更时出现异常：" + ex.GetBaseException().Message);
                }
            }
        }
        #endregion

        #region 通信相关={绑定消息响应、发送请求}
        /// <summary>
        /// Uses the _Client field, not the Client property, so it never reconnects; with no
        /// connection it throws, and each failure is logged and then thrown to the caller.
        /// </summary>
        public void Send(Datagram datagram)
        {
            try
            {
                if (this._Client != null)
                {
                    this._Client.AsyncSend(datagram);
                }
                else
                {
                    throw new Exception("因" + this.Name + "无法连接或连接已经关闭。请求数据已被迫丢弃。");
                }
            }
            catch (Exception ex)
            {
                FileLog.Default.Write(EntryType.Error, "发送至" + this.Name + "的请求出现异常：" + ex.GetBaseException().Message);
                throw ex;
            }
        }
        /// <summary>
        /// Same rules as Send, handing callback and the state object to TcpPoint.BeginSend.
        /// </summary>
        public void BeginSend(Datagram datagram, AsyncCallback callback, object @object)
        {
            try
            {
                if (this._Client != null)
                {
                    this._Client.BeginSend(datagram, callback, @object);
                }
                else
                {
                    throw new Exception("因" + this.Name + "无法连接或连接已经关闭。请求数据已被迫丢弃。");
                }
            }
            catch (Exception ex)
            {
                FileLog.Default.Write(EntryType.Error, "发送至" + this.Name + "的请求出现异常：" + ex.GetBaseException().Message);
                throw ex;
            }
        }
        /// <summary>
        /// Raises the datagram again with this component as sender; subscriber exceptions are
        /// logged so they do not go back into the TcpPoint.
        /// </summary>
        private void _Client_DatagramReceived(object sender, DatagramEventArgs e)
        {
            if (Events[datagramReceived] != null)
            {
                try
                {
                    Events[datagramReceived].DynamicInvoke(this, e);
                }
                catch (Exception ex)
                {
                    FileLog.Default.Write(EntryType.Error, "服务处理一个报文时出现异常：" + ex.GetBaseException().Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// When disposing, stops the timer so no new Maintain loop starts; clearing InMaintain ends
        /// a running loop after its sleep, and the connection is disposed under the lock.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (_Timer != null)
                {
                    _Timer.Stop();
                    _Timer.Dispose();
                }
            }
            InMaintain = false;
            Enabled = false;
            lock (this.syncRoot)
            {
                if (this._Client != null)
                {
                    this._Client.Dispose();
                    this._Client = null;
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 此属性中的配置信息主要用于辅助创造有效的契约通道
        /// </summary>
        EndpointConfigElement clientConfig;
        /// <summary>
        /// 此成员仅保存数据
        /// </summary>
        string _Description;
        /// <summary>
        /// 此属性中的契约字符串主要用于辅助创造有效的契约通道
        /// </summary>
        string _Contract;
        /// <summary>
        /// 数据报文解析器，使用共享方式解析
        /// </summary>
        IDatagramResolver _Resolver;
        /// <summary>
        /// 重连定时器
        /// </summary>
        System.Timers.Timer _Timer;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化组件和设置默认值
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._Timer = new System.Timers.Timer();
            this._Timer.Interval = 6000;
            this._Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer_Elapsed);
        }
        #endregion

        /// <summary>
        /// Null when built with the single-resolver constructor; otherwise each config's
        /// DatagramVersion picks a resolver from it.
        /// </summary>
        DatagramResolverVersionCollection _Versions;
    }
}
