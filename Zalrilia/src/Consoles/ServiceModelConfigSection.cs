/*
 * Loads the "zalrilia.serviceModel" configuration section once, into a static field set when the
 * type is first used, and exposes its "client" and "service" endpoint collections. Lookups go by
 * contract. GetFirstServiceAddress returns the first service endpoint whose contract matches.
 * GetNextClientAddress rotates through the client endpoints of one contract: given the name of the
 * endpoint used last, it returns the next matching entry after it and wraps to the first match at
 * the end. Both return null when no endpoint has the contract.
 */
using System;
using System.Configuration;

namespace Zalrilia.Consoles
{
    /// <summary>
    /// Socket客户端服务模型配置节
    /// </summary>
    public class ServiceModelConfigSection : ConfigurationSection
    {
        // 配置类级别缓存
        private static ServiceModelConfigSection _ServiceModelConfig = (ServiceModelConfigSection)ConfigurationManager.GetSection("zalrilia.serviceModel");

        /// <summary>
        /// ServiceModel配置节实例
        /// </summary>
        public static ServiceModelConfigSection Default
        {
            get
            {
                return _ServiceModelConfig;
            }
        }

        #region Socket客户端服务模型配置信息
        /// <summary>
        /// Socket客户端服务模型
        /// </summary>
        [ConfigurationProperty("client")]
        [ConfigurationCollection(typeof(EndpointsConfigCollection))]
        public EndpointsConfigCollection Client
        {
            get
            {
                return (EndpointsConfigCollection)this["client"];
            }
        }
        /// <summary>
        /// Socket服务器服务模型
        /// </summary>
        [ConfigurationProperty("service")]
        [ConfigurationCollection(typeof(EndpointsConfigCollection))]
        public EndpointsConfigCollection Service
        {
            get
            {
                return (EndpointsConfigCollection)this["service"];
            }
        }
        #endregion


        /// <summary>
        /// Scans in collection order and compares contracts with ordinal string equality, so the
        /// first listed match wins and later duplicates are never returned.
        /// </summary>
        public EndpointConfigElement GetFirstServiceAddress(String contract)
        {
            foreach (EndpointConfigElement address in Service)
            {
                if (address.Contract == contract)
                {
                    return address;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取下一个客户端连接地址
        /// </summary>
        /// <param name="contract"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public EndpointConfigElement GetNextClientAddress(String contract, String name)
        {
            //首先判断是否有改变
            if (!string.IsNullOrEmpty(name))
            {
                // The name is used only to find a position; the scan for a matching contract
                // starts just after it.
                EndpointConfigElement lastAddress = Client[name];
                Int32 lastIndex = Client.IndexOf(lastAddress);
                // Example: client entries A(x), B(y), C(x) and last name A with contract x; the
                // loop checks B, skips it, then returns C.
                for (Int32 i = (lastIndex + 1); i < Client.Count; i++)
                {
                    EndpointConfigElement aitem = Client[i];
                    if (aitem.Contract == contract)
                    {
                        return aitem;
                    }
                }
            }
            // 如果是轮询到了节尾，也没有下一个地址，则返回第一个地址
            foreach (EndpointConfigElement address in Client)
            {
                // Reached when no name was given or no later entry matches; this wraps to the
                // first entry with the contract, which is the same endpoint again if it is the
                // only one.
                if (address.Contract == contract)
                {
                    return address;
                }
            }
            return null;
        }
    }
}
