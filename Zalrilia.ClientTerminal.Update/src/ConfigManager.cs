/*
 * Reads update configuration XML from a base location and turns its UpdateInfo/UpdateFileList/File
 * entries into a queue of files to fetch. A constructor loads one of three things, with external
 * entity resolution off: the root UpdateConfig.xml, one Config/<folder>/MemberConfig.xml, or the
 * root file plus one MemberConfig.xml per folder. IsReStart and StartAppName read the loaded
 * document each time they are called. GetUpdateFile reads either that single document or every
 * collected path. A load failure sets isLoadError and the exception is rethrown from the
 * constructor.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Update
{
    /// <summary>
    /// FullPath is the base location and FileName joined with '/'; FileName is the File element's
    /// text.
    /// </summary>
    public class UpdateFileInfo
    {
        public string FullPath { get; set; }

        public string FileName { get; set; }
    }

    public class ConfigManager
    {
        private String applictionUpdateUrl = string.Empty;
        private List<string> updateUrls = null;
        private XmlDocument doc = null;
        private bool isLoadError = false;
        /// <summary>
        /// These two hold the last value read, so a getter returns the earlier value, or the
        /// default, when its node is missing or empty.
        /// </summary>
        private bool isReStart = false;
        private string startAppName = null;

        public bool IsLoadError
        {
            get
            {
                return isLoadError;
            }
        }

        public bool IsReStart
        {
            get
            {
                if (!isLoadError)
                {
                    XmlNode xn = doc.SelectSingleNode(@"UpdateInfo/ReStart");

                    if (xn != null && !string.IsNullOrEmpty(xn.InnerText))
                    {
                        // Boolean.Parse accepts only true or false, in any letter case; any other
                        // text throws FormatException out of this getter.
                        isReStart = Boolean.Parse(xn.InnerText);
                    }
                }
                return isReStart;
            }
        }

        public string StartAppName
        {
            get
            {
                if (!isLoadError)
                {
                    XmlNode xn = doc.SelectSingleNode(@"UpdateInfo/StartAppName");

                    if (xn != null && !string.IsNullOrEmpty(xn.InnerText))
                    {
                        startAppName = xn.InnerText;
                    }
                }
                return startAppName;
            }
        }

        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="applictionUpdateUrl">自动更新文件放置路径</param>
        public ConfigManager(String applictionUpdateUrl)
        {
            this.applictionUpdateUrl = applictionUpdateUrl;
            try
            {
                string updateConfigPath = GetConfigPath();
                doc = new XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities while
                // it loads.
                doc.XmlResolver = null;
                doc.Load(updateConfigPath);
            }
            catch (Exception ex)
            {
                isLoadError = true;
                throw ex;
            }
        }

        public ConfigManager(String applictionUpdateUrl, String folderName)
        {
            this.applictionUpdateUrl = applictionUpdateUrl;
            try
            {
                // Only the member file for folderName is loaded, so IsReStart and StartAppName
                // read MemberConfig.xml rather than the root UpdateConfig.xml.
                string updateConfigPath = GetConfigPath(folderName);
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(updateConfigPath);
            }
            catch (Exception ex)
            {
                isLoadError = true;
                throw ex;
            }
        }

        public ConfigManager(String applictionUpdateUrl, List<string> folderNames)
        {
            this.applictionUpdateUrl = applictionUpdateUrl;
            // updateUrls holds the root file first, then each folder's MemberConfig.xml in the
            // order of folderNames; GetUpdateFile switches to it once it has more than one entry.
            updateUrls = new List<string>();
            updateUrls.Add(GetConfigPath());
            try
            {
                string updateConfigPath = GetConfigPath();
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(updateConfigPath);
            }
            catch (Exception ex)
            {
                isLoadError = true;
                throw ex;
            }

            foreach (var folderName in folderNames)
            {
                updateUrls.Add(GetConfigPath(folderName));
            }

            // Every path, including the root already loaded into doc, is loaded again only to
            // check that it exists and parses; the parsed copies are discarded.
            foreach (var url in updateUrls)
            {
                try
                {
                    XmlDocument tempdoc = new XmlDocument();
                    tempdoc.XmlResolver = null;
                    tempdoc.Load(url);
                }
                catch (Exception ex)
                {
                    isLoadError = true;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reloads each path in order and appends its File entries to one queue, so root entries
        /// come first and duplicates across files are kept.
        /// </summary>
        private Queue<UpdateFileInfo> GetUpdateFiles(List<string> updateUrls)
        {
            Queue<UpdateFileInfo> updateFilesInfo = new Queue<UpdateFileInfo>();
            foreach (var url in updateUrls)
            {
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(url);
                    XmlNodeList fileXmlNodeList = xmlDoc.SelectNodes(@"UpdateInfo/UpdateFileList/File");

                    if (fileXmlNodeList != null)
                    {
                        foreach (XmlNode xn in fileXmlNodeList)
                        {
                            if (xn != null && !string.IsNullOrEmpty(xn.InnerText))
                            {
                                UpdateFileInfo updateFile = new UpdateFileInfo();
                                updateFile.FullPath = string.Format("{0}/{1}", applictionUpdateUrl, xn.InnerText);
                                updateFile.FileName = xn.InnerText;
                                updateFilesInfo.Enqueue(updateFile);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    isLoadError = true;
                    throw ex;
                }
            }
            return updateFilesInfo;
        }

        /// <summary>
        /// 得到要更新的文件
        /// </summary>
        /// <returns></returns>
        public Queue<UpdateFileInfo> GetUpdateFile()
        {
            Queue<UpdateFileInfo> updateFilesInfo = new Queue<UpdateFileInfo>();
            try
            {
                // After a failed load an empty queue is returned without touching doc.
                if (isLoadError)
                {
                    return updateFilesInfo;
                }
                // More than one path means at least one member folder was given; because this call
                // is inside the try, any failure in it ends in the empty queue created above.
                if (updateUrls != null && updateUrls.Count > 1)
                {
                    return GetUpdateFiles(updateUrls);
                }
                XmlNodeList fileXmlNodeList = doc.SelectNodes(@"UpdateInfo/UpdateFileList/File");

                if (fileXmlNodeList != null)
                {
                    foreach (XmlNode xn in fileXmlNodeList)
                    {
                        if (xn != null && !string.IsNullOrEmpty(xn.InnerText))
                        {
                            UpdateFileInfo updateFile = new UpdateFileInfo();
                            updateFile.FullPath = string.Format("{0}/{1}", applictionUpdateUrl, xn.InnerText);
                            updateFile.FileName = xn.InnerText;
                            updateFilesInfo.Enqueue(updateFile);
                        }
                    }
                }
            }
            catch (Exception) { }
            // Errors on the single-document path are swallowed, so the queue holds whatever
            // entries were added before the failure.
            return updateFilesInfo;
        }

        private string GetConfigPath()
        {
            string confPath = string.Empty;
            // A null base gives an empty path, and XmlDocument.Load then throws in the
            // constructors.
            if (applictionUpdateUrl == null)
            {
                return confPath;
            }
            // Avoids a doubled slash: a base of upd and a base of upd/ both give
            // upd/UpdateConfig.xml.
            if (applictionUpdateUrl.EndsWith("/"))
            {
                confPath = string.Format("{0}UpdateConfig.xml", applictionUpdateUrl);
            }
            else
            {
                confPath = string.Format("{0}/UpdateConfig.xml", applictionUpdateUrl);
            }
            return confPath;
        }

        private string GetConfigPath(string folderName)
        {
            string confPath = string.Empty;
            if (applictionUpdateUrl == null)
            {
                return confPath;
            }
            // With folder A, a base of upd or of upd/ gives upd/Config/A/MemberConfig.xml.
            if (applictionUpdateUrl.EndsWith("/"))
            {
                confPath = string.Format("{0}/MemberConfig.xml", applictionUpdateUrl + @"Config/" + folderName);
            }
            else
            {
                confPath = string.Format("{0}/MemberConfig.xml", applictionUpdateUrl + @"/Config/" + folderName);
            }
            return confPath;
        }
    }
}
