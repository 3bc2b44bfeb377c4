/*
 * Switches the WPF application's display language and reads localized strings back from
 * application resources. SetLanguage removes every merged dictionary whose source lies under the
 * assembly's Languages folder. It then merges the .xaml dictionary named after the culture and
 * sets the current thread's culture and UI culture. FindResource resolves keys against whatever is
 * merged at that moment, and the editor language is handed on to a new DataService instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.DataAdapter;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class LanguageManager
    {
        /// <summary>
        /// Set to IsLanguageDictionary on the first SetLanguage call and reused on later calls.
        /// </summary>
        private static Func<ResourceDictionary, bool> _languageDictionaryFilter;

        public static string FindResource(string key)
        {
            string result;
            // Application.FindResource throws when the key is not found, and Application.Current
            // is null outside a running WPF application; both cases end in the catch and yield an
            // empty string.
            try
            {
                object resource = System.Windows.Application.Current.FindResource(key);
                if (resource == null)
                {
                    result = string.Empty;
                }
                else
                {
                    result = resource.ToString();
                }
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }

        public static void SetLanguage(string cultureString)
        {
            try
            {
                // Copied into lists so that removing from MergedDictionaries below does not change
                // a collection that is still being enumerated.
                List<ResourceDictionary> list = System.Windows.Application.Current.Resources.MergedDictionaries.ToList<ResourceDictionary>();
                List<ResourceDictionary> source = list;
                Func<ResourceDictionary, bool> predicate;
                if ((predicate = _languageDictionaryFilter) == null)
                {
                    predicate = (_languageDictionaryFilter = IsLanguageDictionary);
                }
                List<ResourceDictionary> list2 = source.Where(predicate).ToList<ResourceDictionary>();
                if (list2.Any<ResourceDictionary>())
                {
                    List<ResourceDictionary>.Enumerator enumerator = list2.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            ResourceDictionary item = enumerator.Current;
                            System.Windows.Application.Current.Resources.MergedDictionaries.Remove(item);
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                // For cultureString "en-US" the source is
                // /ZalriLia.Chart.WPF;component/Languages/en-US.xaml. Removing the old
                // dictionaries first keeps a single language dictionary merged, so keys missing
                // from the new file do not resolve from the old one.
                ResourceDictionary resourceDictionary = new ResourceDictionary
                {
                    Source = new Uri("/ZalriLia.Chart.WPF;component/Languages/" + cultureString + ".xaml", UriKind.Relative)
                };
                ResourceDictionary newDictionary = resourceDictionary;
                System.Windows.Application.Current.Resources.MergedDictionaries.Add(newDictionary);
                // Built after the dictionary is merged, so a name that is not a valid culture
                // throws only after the resources have already been switched.
                CultureInfo cultureInfo = new CultureInfo(cultureString);
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is the full text of
                // the original.
                throw new Exception(e.ToString());
            }
        }

        public static void SetEditorLanguage(ChartLanguageType languageType)
        {
            DataService dataService = new DataService();
            dataService.SetEditorLanguage(languageType);
        }

        /// <summary>
        /// Inline dictionaries without a Source never count as language dictionaries.
        /// </summary>
        private static bool IsLanguageDictionary(ResourceDictionary dictionary)
        {
            if (dictionary.Source != null)
            {
                return dictionary.Source.OriginalString.StartsWith("/ZalriLia.Chart.WPF;component/Languages/");
            }
            return false;
        }
    }
}
