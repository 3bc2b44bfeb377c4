using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Interfaces;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// Plain holder with no change notification; a bound screen does not see edits to its
    /// properties.
    /// </summary>
    public class LinkerEntity
    {
        /// <summary>
        /// 登陆帐号
        /// </summary>
        public string LoginCode { get; set; }

        /// <summary>
        /// 交易所
        /// </summary>
        public string ExchangeId { get; set; }

        /// <summary>
        /// 连接名称
        /// </summary>
        public string LinkName { get; set; }

        /// <summary>
        /// 链接类型
        /// </summary>
        public ServiceProxyType LinkerType { get; set; }

        /// <summary>
        /// 链接到交易服务器
        /// </summary>
        public IServiceProxy ServiceProxy { get; set; }
    }

    /// <summary>
    /// 连接状态实体
    /// </summary>
    public class LinkState : ViewModelBase
    {

        /// <summary>
        /// Only IsEnable raises change notification; Name, Ip, Port and LinkerEntity update a bound
        /// screen only when it reads them again.
        /// </summary>
        public LinkerEntity LinkerEntity { get; set; }

        /// <summary>
        /// 链接名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 链接地址
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// 链接端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 链接状态
        /// </summary>
        private bool _isEnable;
        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                // Set raises PropertyChanged only when the value actually changes.
                Set(() => IsEnable, ref _isEnable, value);
            }
        }

    }
}
