namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    using System.Collections.Generic;


    /// <summary>
    /// 交易服务器配置
    /// </summary>
    public class ServerAddressConfig
    {
        /// <summary>
        /// 交易所ID
        /// </summary>
        public string ExchangeId { get; set; }

        /// <summary>
        /// 交易所名称
        /// </summary>
        public string ExchangeName { get; set; }

        /// <summary>
        /// 交易服务器地址
        /// </summary>
        public List<ServerAddress> ServerAddresses { get; set; }
    }

}
