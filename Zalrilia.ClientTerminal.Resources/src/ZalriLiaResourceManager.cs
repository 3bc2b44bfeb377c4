/*
 * Serves localized strings from a resource file that the constructors read into ResourceSets under
 * the key zh-CN. GetString looks the name up in the set for the requested culture, which defaults
 * to zh-CN. If no set is loaded, it falls back to a manager over the resources embedded in the
 * Zalrilia_Resource assembly. A culture with no loaded set, or a lookup that throws, yields a
 * fixed marker string instead of an exception.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Zalrilia.ClientTerminal.Resources
{
    public class ZalriLiaResourceManager : ResourceManager
    {
        private const string _defaultFileName = "Zalrilia.Resource.zh-CN.dll";
        private const string _defaultCultureName = "zh-CN";
        /// <summary>
        /// Returned when sets exist but none matches the culture's name.
        /// </summary>
        private const string _unKnownResource = "UnKnownResource";
        /// <summary>
        /// Returned when the matching set throws during lookup.
        /// </summary>
        private const string _unfindResource = "UnFindResource";

        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use only, then reused on every later call.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Zalrilia.ClientTerminal.Resources.Zalrilia.Resource", typeof(Zalrilia_Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public ZalriLiaResourceManager()
        {

            //资源管理器资源集合
            ResourceSets = new Hashtable();

            // The default file is expected in the application's base directory.
            string defaultPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _defaultFileName);
            try
            {
                // A missing or unreadable file is caught here and leaves ResourceSets empty, which
                // routes every GetString call to the static ResourceManager.
                LoadResourceFiles(defaultPath, _defaultCultureName);
            }
            catch (Exception)
            {

            }
        }


        public ZalriLiaResourceManager(string resourceFilePath)
        {
            //资源管理器资源集合

            ResourceSets = new Hashtable();

            try
            {
                LoadResourceFiles(resourceFilePath, _defaultCultureName);
            }
            catch (Exception)
            {

            }


        }



        /// <summary>
        /// 加载资源文件
        /// </summary>
        /// <param name="resourceFile"></param>
        /// <param name="cultureName"></param>
        public void LoadResourceFiles(string resourceFile, string cultureName)
        {
            ResourceReader rr = new ResourceReader(resourceFile);
            ResourceSet rs = new ResourceSet(rr);
            // A second load under the same culture name replaces the earlier set.
            ResourceSets[cultureName] = rs;
        }

        /// <summary>
        ///     按默认区域性（简体中文）获取字符串资源
        /// </summary>
        /// <returns>Returns a string that contains the value of the resource.</returns>
        public override string GetString(string name)
        {
            CultureInfo cultureInfoResource = new CultureInfo(_defaultCultureName);
            return GetString(name, cultureInfoResource);
        }


        public override string GetString(string name, CultureInfo culture)
        {
            if (ResourceSets != null && ResourceSets.Count > 0)
            {
                //默认简体中文
                if (object.ReferenceEquals(null, culture))
                {
                    culture = new CultureInfo(_defaultCultureName);
                }

                // Matching is by culture name only, so "zh-CN" matches the default set but "zh"
                // does not.
                if (ResourceSets.Contains(culture.Name))
                {
                    var value = ResourceSets[culture.Name] as ResourceSet;
                    if (value != null)
                    {
                        try
                        {
                            // A name absent from the set is not an error here;
                            // ResourceSet.GetString returns null for it.
                            return value.GetString(name);
                        }
                        catch
                        {
                            return _unfindResource;
                        }
                    }
                }
            }
            else
            {
                return ResourceManager.GetString(name, culture);
            }

            return _unKnownResource;
        }
    }
}
