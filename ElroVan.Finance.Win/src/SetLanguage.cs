/*
 * Switches the program's display language. One path maps a chart language value to a culture name
 * and reloads plugin assemblies from that language's folder. The other sets the thread's UI
 * culture and reapplies a form's localized resources to the form and, recursively, to its child
 * controls and menu items. Both paths write the shared static languageName.
 */
using ZalriLia.Chart.Data.EnumTypes;

namespace ElroVan.Finance.Win
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Threading;

    public class SetLanguage
    {
        public static string languageName = string.Empty;

        public static ChartLanguageType currentLanguage;

        /// <summary>
        /// Any value without its own case falls back to "zh-Hans". The plugin path is built from
        /// the current directory, so English loads from "&lt;current dir&gt;\Plugins\en-us".
        /// </summary>
        public static void SetcurrentLanguage(ChartLanguageType language)
        {
            currentLanguage = language;
            switch (language)
            {
                case ChartLanguageType.SimplifiedChinese:
                    languageName = "zh-Hans";
                    break;
                case ChartLanguageType.TraditionalChinese:
                    languageName = "zh-Hant";
                    break;
                case ChartLanguageType.English:
                    languageName = "en-us";
                    break;
                default:
                    languageName = "zh-Hans";
                    break;
            }
            PluginManager.htAssemblyClear();
            PluginManager.Load(Environment.CurrentDirectory + @"\Plugins\" + languageName);
        }
        static void SetLang(string lang, Form form, Type frmtype)
        {
            languageName = lang;
            // The UI culture is set before the resource manager is used so that ApplyResources
            // picks resources for this culture. A lang that is not a valid culture name makes
            // CultureInfo throw.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(languageName);
            if (form != null)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(frmtype);
                resources.ApplyResources(form, "$this");
                SetLanguage.AppLang(form, resources);
            }
        }

        /// <summary>
        /// Walks the control tree depth-first. Menu strips also have their Items walked, because
        /// ToolStripItems are not part of Controls.
        /// </summary>
        static void AppLang(Control control, ComponentResourceManager resources)
        {
            resources.ApplyResources(control.Controls, control.Name);
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip ms = control as MenuStrip;
                if (ms.Items.Count > 0)
                {
                    foreach (ToolStripItem item in ms.Items)
                    {
                        // Items that are not ToolStripMenuItem, such as separators, become null
                        // through the cast and are skipped by the null check in the overload.
                        AppLang(item as ToolStripMenuItem, resources);
                    }
                }
            }
            foreach (Control ctrl in control.Controls)
            {
                resources.ApplyResources(ctrl, ctrl.Name);
                AppLang(ctrl, resources);
            }
        }

        /// <summary>
        /// Recurses into DropDownItems so that nested submenus at any depth are localized.
        /// </summary>
        static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                ToolStripMenuItem ctrlItem = item;
                if (ctrlItem.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem tmi in ctrlItem.DropDownItems)
                    {
                        AppLang(tmi as ToolStripMenuItem, resources);
                    }
                }

            }
        }
    }

    public delegate string OnSelectFormula(string Default,string[] FilterPrefixes, bool SelectLine);
}
