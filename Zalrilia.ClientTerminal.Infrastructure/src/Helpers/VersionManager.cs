/*
 * Checks whether the member configuration on the update server is newer than the local copy, and
 * saves the server copy locally. NeedUpdateResource drives the check: GetServerModifyTime picks a
 * member-specific or default remote folder, records it in _folderName and loads that
 * MemberConfig.xml into serverXmlDoc. GetLocalModifyTime then reads the local file under the same
 * folder name. SaveXmlToLocal writes the already-loaded document, so it belongs after a check on
 * the same instance. GetServerVersion separately reads the version from UpdateConfig.xml.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Infrastructure.Helpers
{
    public class VersionManager
    {
        /// <summary>
        /// Shared between GetServerModifyTime, which loads it, and SaveXmlToLocal, which writes it
        /// out.
        /// </summary>
        private XmlDocument serverXmlDoc = new XmlDocument();
        /// <summary>
        /// Reset to the member code or the default folder whenever a remote MemberConfig.xml is
        /// found; local reads and saves use it.
        /// </summary>
        private string _folderName = ApplicationParameter.UpdateFolderName;

        public string FolderName
        {
            // Exposes the folder picked by the most recent server lookup.
            get { return _folderName; }
        }

        /// <summary>
        /// 获取自动更新服务器上的版本号
        /// </summary>
        /// <returns></returns>
        public string GetServerVersion()
        {
            // A missing Version element yields an empty string, and so does any failure, which is
            // also logged.
            string serverVersion = string.Empty;
            try
            {
                var configPath = GetConfigPath();
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(configPath);
                var verEle = xmlDoc.SelectSingleNode("UpdateInfo/Version");
                if (verEle != null)
                {
                    serverVersion = verEle.InnerText;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(typeof (VersionManager), "GetServerVersion", ex.ToString());
            }

            return serverVersion;
        }

        private string GetConfigPath()
        {
            var url = ApplicationParameter.ApplictionUpdateUrl;
            var fullConfigUrl = string.Empty;
            // A base ending in "/" gets the file name appended directly; otherwise "/" is
            // inserted, so the path never doubles or loses a slash.
            if (url.EndsWith("/"))
            {
                fullConfigUrl = string.Format("{0}UpdateConfig.xml", url);
            }
            else
            {
                fullConfigUrl = string.Format("{0}/UpdateConfig.xml", url);
            }
            return fullConfigUrl;
        }

        /// <summary>
        /// 判断是否需要更新程序
        /// </summary>
        /// <returns></returns>
        public bool NeedUpdateResource(string memberCode)
        {
            bool result = false;
            // MinValue marks a failed or absent server time, which means no update. Each
            // GetServerModifyTime call repeats the remote probes and the reload.
            if (DateTime.Compare(this.GetServerModifyTime(memberCode), DateTime.MinValue) > 0)
            {
                // Arguments are evaluated left to right, so the server lookup sets _folderName
                // before the local file is read; equal times mean no update.
                if (DateTime.Compare(this.GetServerModifyTime(memberCode), GetLocalModifyTime()) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 获取服务器上该程序的最后修改时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetServerModifyTime(string memberCode)
        {
            // If the file loads without UpdateInfo/LastModifyTime, MaxValue is returned and counts
            // as newer than any local time. An empty path, unparseable text or any exception gives
            // MinValue.
            var result = DateTime.MaxValue;
            try
            {
                var serverUrl = GetServerModifyConfigPath(memberCode);
                if (serverUrl != null && serverUrl != "")
                {
                    serverXmlDoc.Load(serverUrl);
                    var timeEle = serverXmlDoc.SelectSingleNode("UpdateInfo/LastModifyTime");
                    if (timeEle != null)
                    {
                        var timeStr = timeEle.InnerText;
                        if (!DateTime.TryParse(timeStr, out result))
                        {
                            result = DateTime.MinValue;
                        }
                    }
                }
                else
                {
                    result = DateTime.MinValue;
                }
            }
            catch (Exception ex)
            {
                result = DateTime.MinValue;
                LogManager.WriteLog(typeof (VersionManager), "GetServerModifyTime", ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// 将更新的config文件保存到本地
        /// </summary>
        public void SaveXmlToLocal()
        {
            // The copy lands in the folder chosen by the last server lookup; an old file is
            // deleted first and IO errors are rethrown.
            var localPath = Path.Combine(UserManager.SysConfigFolderPath, _folderName);
            var filePath = Path.Combine(localPath, "MemberConfig.xml");
            try
            {
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                serverXmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取服务器端记录文件完整路径(假如/Config/会员编号文件夹中存在MemberConfig.xml,取此配置文件，否则取/Config/默认更新文件夹中的MemberConfig.xml)
        /// </summary>
        /// <returns></returns>
        private string GetServerModifyConfigPath(string memberCode)
        {
            // 首先判断/Config/会员编号文件夹中文件是否存在，如果存在则优先使用此文件夹中的文件
            var url = ApplicationParameter.ApplictionUpdateUrl;
            var fullConfigUrl = string.Empty;
            if (url.EndsWith("/"))
            {
                // The member's own folder wins if its file answers, otherwise the default folder
                // is used. If neither answers, the path stays empty and _folderName is unchanged.
                // With member code A01 the probed path is the base plus
                // "Config/A01/MemberConfig.xml".
                if (RemoteFielExists(string.Format("{0}/MemberConfig.xml", url + "Config/" + memberCode)))
                {
                    fullConfigUrl = string.Format("{0}/MemberConfig.xml", (url + "Config/" + memberCode));
                    _folderName = memberCode;
                }
                else if (
                    RemoteFielExists(string.Format("{0}/MemberConfig.xml",
                        url + "Config/" + ApplicationParameter.UpdateFolderName)))
                {
                    fullConfigUrl = string.Format("{0}/MemberConfig.xml",
                        (url + "Config/" + ApplicationParameter.UpdateFolderName));
                    _folderName = ApplicationParameter.UpdateFolderName;
                }
            }
            else
            {
                // Same lookup for a base without a trailing slash, so "/Config/" supplies the
                // separator.
                if (RemoteFielExists(string.Format("{0}/MemberConfig.xml", url + "/Config/" + memberCode)))
                {
                    fullConfigUrl = string.Format("{0}/MemberConfig.xml", (url + "/Config/" + memberCode));
                    _folderName = memberCode;
                }
                else if (
                    RemoteFielExists(string.Format("{0}/MemberConfig.xml",
                        url + "/Config/" + ApplicationParameter.UpdateFolderName)))
                {
                    fullConfigUrl = string.Format("{0}/MemberConfig.xml",
                        (url + "/Config/" + ApplicationParameter.UpdateFolderName));
                    _folderName = ApplicationParameter.UpdateFolderName;
                }
            }
            return fullConfigUrl;
        }

        /// <summary>
        /// 获取本地记录文件中程序的记录时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetLocalModifyTime()
        {
            // A missing folder, file or time element gives MinValue, so any valid server time is
            // newer. Load or parse errors are not caught here and reach the caller of
            // NeedUpdateResource.
            var result = DateTime.MinValue;
            var localFolder = Path.Combine(UserManager.SysConfigFolderPath, _folderName);
            var localPath = Path.Combine(localFolder, "MemberConfig.xml");
            if (Directory.Exists(localFolder))
            {
                if (File.Exists(localPath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(localPath);
                    var timeEle = xmlDoc.SelectSingleNode("UpdateInfo/LastModifyTime");
                    if (timeEle != null)
                    {
                        var timeStr = timeEle.InnerText;
                        result = DateTime.Parse(timeStr);
                    }
                    else
                    {
                        result = DateTime.MinValue;
                    }
                }
            }
            else
            {
                result = DateTime.MinValue;
            }

            return result;
        }

        // 判断远程服务器上文件是否存在
        private bool RemoteFielExists(string remoteFileUri)
        {
            var result = false;
            WebResponse response = null;
            try
            {
                var req = WebRequest.Create(remoteFileUri);
                // Probes wait at most 3000 ms; any exception, including the WebException that
                // error responses raise, counts as the file being absent.
                req.Timeout = 3000;
                response = req.GetResponse();
                result = response != null;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // Closing in finally releases the connection on every path.
                if (response != null)
                {
                    response.Close();
                }
            }

            return result;
        }
    }
}
