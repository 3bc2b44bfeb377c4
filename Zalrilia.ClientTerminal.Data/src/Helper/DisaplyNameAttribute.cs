/*
 * Attribute holding a resource class name and a resource key for a property's display name. Both
 * are set only through the constructor.
 */
using System;

namespace Zalrilia.ClientTerminal.Data.Helper
{
    /// <summary>
    /// 属性显示名称：资源类名与资源键
    /// </summary>
    public class DisaplyNameAttribute : Attribute
    {
        public DisaplyNameAttribute(string resourceName, string key)
        {
            ResourceName = resourceName;
            Key = key;
        }

        /// <summary>
        /// 资源类名
        /// </summary>
        public string ResourceName { get; private set; }

        /// <summary>
        /// 资源键
        /// </summary>
        public string Key { get; private set; }
    }
}
