/*
 * Reads endpoint entries of a configuration section as typed elements, each with a name, contract,
 * address, port and optional datagram version. The collection lets the configuration system build
 * entries through CreateNewElement and key them by Name. Callers can then fetch entries by
 * position or by name. The properties only read the values already parsed from the attributes.
 */
using System;
using System.Configuration;

namespace Zalrilia.Consoles
{
    /// <summary>
    /// 服务模型配置节中的一个结点：名称、契约、地址、端口和报文版本。
    /// </summary>
    public class EndpointConfigElement : ConfigurationElement
    {
        /// <summary>
        /// 结点名称，在集合中唯一
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public String Name
        {
            get { return (String)this["name"]; }
        }

        /// <summary>
        /// 结点对应的服务契约
        /// </summary>
        [ConfigurationProperty("contract", IsRequired = true)]
        public String Contract
        {
            get { return (String)this["contract"]; }
        }

        /// <summary>
        /// 服务地址
        /// </summary>
        [ConfigurationProperty("address", IsRequired = true)]
        public String Address
        {
            get { return (String)this["address"]; }
        }

        /// <summary>
        /// 服务端口
        /// </summary>
        [ConfigurationProperty("port", IsRequired = true)]
        public Int32 Port
        {
            // The configuration system converts the port attribute to Int32 when loading, so this
            // cast reads a value that is already an Int32.
            get { return (Int32)this["port"]; }
        }

        /// <summary>
        /// 数据报文版本，用于选择报文解析器
        /// </summary>
        [ConfigurationProperty("datagramVersion")]
        public String DatagramVersion
        {
            get { return (String)this["datagramVersion"]; }
        }
    }

    /// <summary>
    /// 服务模型结点集合，按名称索引。
    /// </summary>
    public class EndpointsConfigCollection : ConfigurationElementCollection
    {
        public EndpointConfigElement this[int index]
        {
            get { return (EndpointConfigElement)BaseGet(index); }
        }

        /// <summary>
        /// Looks up an entry by its name attribute; a name that does not exist gives null.
        /// </summary>
        public new EndpointConfigElement this[String name]
        {
            get { return (EndpointConfigElement)BaseGet(name); }
        }

        public Int32 IndexOf(EndpointConfigElement element)
        {
            return BaseIndexOf(element);
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new EndpointConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Name is the key the collection uses for lookups by name and for matching entries.
            return ((EndpointConfigElement)element).Name;
        }
    }
}
