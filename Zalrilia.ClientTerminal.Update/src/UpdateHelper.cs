/*
 * Reads an UpdateInfo manifest from XML and builds one from a folder tree. LoadUpdateConfig loads
 * the XML without resolving external resources, copies it into a memory stream and hands it to
 * DeSerialize. CreateUpdateInfoFile walks a directory recursively and adds an UpdateFile carrying
 * the file's uppercase MD5 hex for each file found, top-level files by bare name and nested ones
 * by backslash path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Zalrilia.ClientTerminal.Update
{
    public class UpdateHelper
    {
        #region 加载服务器升级配置

        /// <summary>
        /// Joins the base URL and the type name UpdateInfo with exactly one slash, e.g. base and
        /// base/ both give base/UpdateInfo; a null URL gives an empty string.
        /// </summary>
        private string GetConfigPath(string applictionUpdateUrl)
        {
            string remoteConfigPath = string.Empty;

            if (applictionUpdateUrl == null) return remoteConfigPath;

            Type t = typeof(UpdateInfo);

            if (applictionUpdateUrl.EndsWith("/"))
            {
                remoteConfigPath = string.Format("{0}{1}", applictionUpdateUrl, t.Name);
            }
            else
            {
                remoteConfigPath = string.Format("{0}/{1}", applictionUpdateUrl, t.Name);
            }

            return remoteConfigPath;
        }

        public UpdateInfo DeSerialize(Stream stream)
        {
            // UpdateFile is registered as an extra known type for the serializer.
            Type[] extensiontype = { typeof(UpdateFile) };

            XmlSerializer serializer = new XmlSerializer(typeof(UpdateInfo), extensiontype);
            // 'as' yields null if the root object is not an UpdateInfo; malformed XML throws
            // instead.
            return serializer.Deserialize(stream) as UpdateInfo;
        }

        /// <summary>
        /// 加载升级配置文件
        /// </summary>
        /// <param name="updatePath"></param>
        /// <returns></returns>
        public UpdateInfo LoadUpdateConfig(string updatePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps the load from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(updatePath);
            using (MemoryStream stream = new MemoryStream())
            {
                xmlDoc.Save(stream);
                stream.Flush();
                // Rewinds after saving; otherwise the deserializer would start reading at the end
                // of the stream.
                stream.Position = 0;
                return this.DeSerialize(stream);
            }
        }
        #endregion

        #region 发布压缩

        /// <summary>
        /// Only names, extensions and MD5 codes are filled in; Version, flags and IsConfig keep
        /// their defaults, and UpdateFiles stays null for a tree with no files.
        /// </summary>
        public UpdateInfo CreateUpdateInfoFile(string path)
        {
            UpdateInfo d = new UpdateInfo();
            SearchfileCompress(d, path);

            return d;
        }

        private void SearchfileCompress(UpdateInfo updateFile, string directoryPath)
        {
            DirectoryInfo d = new DirectoryInfo(directoryPath);
            FileInfo[] fs = d.GetFiles();
            foreach (FileInfo fileInfo in fs)
            {
                // Top-level files are recorded by bare name, e.g. a.dll.
                string str = fileInfo.Name;
                string randomCode = this.GetFileMD5Code(fileInfo);
                UpdateFile f = new UpdateFile(str, fileInfo.Extension, randomCode);
                if (updateFile.UpdateFiles == null)
                {
                    updateFile.UpdateFiles = new List<UpdateFile>();
                }
                updateFile.UpdateFiles.Add(f);
            }

            //	//取出该目录下的所有子目录
            DirectoryInfo[] dirs = d.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                //	//递归搜索子目录
                this.EnumeratorDirectory(updateFile, dir, string.Empty, directoryPath);
            }
        }

        private void EnumeratorDirectory(UpdateInfo updateFile, DirectoryInfo directory, string parentDir, string baseCompessdir)
        {
            FileInfo[] fileInfos = directory.GetFiles();

            // ct is the relative folder path with a leading backslash: a subfolder sub of the root
            // gives \sub and its files \sub\a.dll, and deeper levels extend it, e.g. \sub\x.
            string ct = parentDir + "\\" + directory.Name;

            foreach (FileInfo f in fileInfos)
            {
                string str = ct + "\\" + f.Name;
                string randomCode = this.GetFileMD5Code(f);
                UpdateFile uf = new UpdateFile(str, f.Extension, randomCode);
                if (updateFile.UpdateFiles == null)
                {
                    updateFile.UpdateFiles = new List<UpdateFile>();
                }
                updateFile.UpdateFiles.Add(uf);
            }

            DirectoryInfo[] dirs = directory.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                this.EnumeratorDirectory(updateFile, dir, ct, baseCompessdir);
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// 获取文件的MD5码
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private string GetFileMD5Code(FileInfo fileInfo)
        {
            try
            {
                // FileShare.ReadWrite lets hashing proceed while another process has the file open
                // for writing.
                using (FileStream fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    MD5 random = new MD5CryptoServiceProvider();
                    byte[] dd = random.ComputeHash(fs);
                    fs.Close();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < dd.Length; i++)
                    {
                        // Two hex digits per byte, uppercased afterwards, so 16 hash bytes give 32
                        // characters.
                        sb.Append(dd[i].ToString("x2"));
                    }
                    return sb.ToString().ToUpper();
                }
            }
            catch (Exception)
            {
                // Any read or hash failure yields an empty code instead of stopping the scan.
                return string.Empty;
            }
        }

        #endregion
    }
}
