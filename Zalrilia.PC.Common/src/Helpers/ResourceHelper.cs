/*
 * Looks up a WPF resource by key from the running application and casts it to T. Any failure gives
 * null.
 */
using System.Windows;

namespace Zalrilia.PC.Common.Helpers
{
    public class ResourceHelper
    {
        /// <summary>
        /// 获取指定资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static T GetFromeResource<T>(string resourceName) where T : class
        {
            try
            {
                // The "as" cast gives null both when the key is missing and when the resource is
                // another type, so callers can't tell these apart.
                var obj = Application.Current.TryFindResource(resourceName) as T;
                if (obj == null)
                    return default(T);
                else
                    return obj;
            }
            catch
            {
                return default(T);
            }
        }
    }
}
