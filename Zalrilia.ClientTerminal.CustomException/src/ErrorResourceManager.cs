/*
 * Resolves error text from resource sets, loading a file by default from ErrorResources.zh-CN.dll
 * beside the executable. When the base manager holds resource sets, lookups go through it.
 * Otherwise they fall back to the ErrorResources embedded in this assembly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Zalrilia.ClientTerminal.Resources
{
    /// <summary>
    /// 错误资源管理器：与 ZalriLiaResourceManager 相同，但未加载资源文件时使用内嵌的 ErrorResources
    /// </summary>
    public class ErrorResourceManager : ZalriLiaResourceManager
    {
        private const string _defaultFileName = "ErrorResources.zh-CN.dll";

        private static ResourceManager errorResourceMan;

        private static ResourceManager EmbeddedResourceManager
        {
            get
            {
                // The embedded manager is built on first use and then shared by all instances.
                if (object.ReferenceEquals(errorResourceMan, null))
                {
                    errorResourceMan = new ResourceManager("Zalrilia.ClientTerminal.CustomException.ErrorResources", typeof(ErrorResources).Assembly);
                }
                return errorResourceMan;
            }
        }

        public ErrorResourceManager()
            : base(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _defaultFileName))
        {
        }

        public ErrorResourceManager(string resourceFilePath)
            : base(resourceFilePath)
        {
        }

        public override string GetString(string name, CultureInfo culture)
        {
            // A null or empty ResourceSets collection sends the lookup to the embedded resources.
            if (ResourceSets != null && ResourceSets.Count > 0)
            {
                return base.GetString(name, culture);
            }
            return EmbeddedResourceManager.GetString(name, culture);
        }
    }
}
