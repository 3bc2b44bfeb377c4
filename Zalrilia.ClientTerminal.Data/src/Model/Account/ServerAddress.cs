namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    using Zalrilia.ClientTerminal.Data.Enums;
    using System;

    public class ServerAddress
    {
        /// <summary>
        /// 地址名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 在线人数
        /// </summary>
        public int OnlineCount { get; set; }

        /// <summary>
        /// 最大可用
        /// </summary>
        public int MaxAvaliable { get; set; }

        /// <summary>
        /// 在线百分比
        /// </summary>
        public decimal OnlinePecentage
        {
            // A zero capacity counts as 100% full, which ranks that server last when choosing the
            // least-loaded one. For example, 45 online of 60 gives 75.
            get { return MaxAvaliable == 0 ? 100 : OnlineCount * 100m / MaxAvaliable; }
        }

        /// <summary>
        /// 是否选中
        /// 默认选中最少人数的
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 连接耗时
        /// 单位毫秒
        /// </summary>
        public TimeSpan ConnectTime { get; set; }

        /// <summary>
        /// 所属代理类型
        /// </summary>
        public ServiceProxyType ServiceProxyType { get; set; }

        /// <summary>
        /// 所属服务类型
        /// </summary>
        public Services Services { get; set; }
    }
}
