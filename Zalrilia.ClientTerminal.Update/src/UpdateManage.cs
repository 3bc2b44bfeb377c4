/*
 * Decides at startup what the updater must download: main application files, member resource files
 * under Config, or both. RunUpdate asks CheckMainAppUpdate and CheckMemberResource whether the
 * server side is newer, prompts the user and kills running copies of the start application. It
 * then builds one UpdateInfo listing changed or missing files plus the UpdateInfo.xml descriptors,
 * keeping only paths that resolve inside the application folder. Local state comes from
 * UpdateInfo.xml in the base directory, Config/UpdateInfo.xml and MD5 hashes of files in Config's
 * subfolders.
 */
using System;
using Zalrilia.ClientTerminal;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Net.Sockets;

using System.Text;
using System.Windows;
using System.Security.Cryptography;

using System.Linq;
using System.Diagnostics;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Update
{
 public class UpdateManage
    {
     // 资源更新文件夹
     private const string resource = "Config";
     // 默然 资源名称
     private const string DefaultFolder = "DefaultFolder";
     /// <summary>
     /// 启动时 检查主程序及资源更新
     /// </summary> 
     public static UpdateInfo RunUpdate(string updatePath, string memberCode)
     {
         UpdateInfo updateInfo;
            string localPath = AppDomain.CurrentDomain.BaseDirectory; 
         bool localConfigExists;
         //检查主程序更新
         bool isNeedUpdate = CheckMainAppUpdate(updatePath, out localConfigExists,out updateInfo); 
         //检查资源更新
         UpdateInfo resouceUpdateInfo;
         bool isNeedResourceUpdate = CheckMemberResource(updatePath,memberCode, out resouceUpdateInfo);
            // Null is returned, which makes App exit, when neither check finds work or the user
            // does not confirm the prompt.
            if (isNeedUpdate || isNeedResourceUpdate)
            {
                TipsWindow tipsWindow = new TipsWindow(" 检测到交易端有新版本是否更新？");
                bool? dialog = tipsWindow.ShowDialog();
                if (dialog != null && (bool)dialog == true)
                {
                    // Each running process whose name matches the server's StartAppName minus .exe
                    // is killed. updateInfo here is the server copy from CheckMainAppUpdate, even
                    // when only resources changed.
                    Process[] processes = Process.GetProcessesByName(updateInfo.StartAppName.Replace(".exe", string.Empty));

                    if (processes.Length >0 )
                    {
                        foreach (Process item in processes)
                        {
                            item.Kill();
                        }
                    }

                    if (isNeedUpdate)
                    {
                        //获取主程序更新信息   
                        var updateHelper = new UpdateHelper();

                        // localConfigExists is false when a local UpdateInfo.xml exists, so that
                        // file is loaded and compared. It is true only when that file was missing
                        // and the executable's file version was older; then
                        // UpdateHelper.CreateUpdateInfoFile supplies the local list.
                        if (!localConfigExists)
                        {
                            var localUpdateInfo = updateHelper.LoadUpdateConfig(string.Format("{0}\\{1}.xml", localPath, typeof(UpdateInfo).Name)); 
                            updateInfo.UpdateFiles = CompareUpdateFile(updateInfo, localUpdateInfo);
                        }
                        else
                        {
                            var updateInfoLocation = updateHelper.CreateUpdateInfoFile(localPath);
                            updateInfo.UpdateFiles = CompareUpdateFile(updateInfo, updateInfoLocation);
                        }
                        // After a main update the server's UpdateInfo.xml is appended last,
                        // flagged IsConfig and with an empty MD5.
                        updateInfo.UpdateFiles.Add(new UpdateFile(string.Format("{0}.xml", typeof(UpdateInfo).Name), ".xml", string.Empty)
                        {
                            IsConfig = true
                        });
                    }
                    else
                    {
                        updateInfo.UpdateFiles.Clear();
                    }

                    if (isNeedResourceUpdate)
                    {
                        foreach (var file in resouceUpdateInfo.UpdateFiles)
                        {
                            // A resource path such as A\logo.png becomes Config\A\logo.png,
                            // relative to the application folder.
                            file.FilePath = string.Format("{0}\\{1}", resource, file.FilePath);
                        }
                        updateInfo.UpdateFiles.AddRange(resouceUpdateInfo.UpdateFiles); 
                        updateInfo.UpdateFiles.Add(new UpdateFile(string.Format("{0}\\{1}.xml", resource, typeof(UpdateInfo).Name), ".xml", string.Empty)
                        {
                            IsConfig = true
                        });    
                    } 
                    // Entries with an empty path, or a path that escapes the base directory
                    // through .. segments or a rooted path, are dropped.
                    updateInfo.UpdateFiles.RemoveAll(file => !IsInsideFolder(localPath, file.FilePath));
                   return updateInfo;
                }
            }
     return null;
     }

     /// <summary>
     /// Normalises both paths and checks that the combined one starts with the base plus a trailing
     /// separator. With base C:\App, Config\a.xml gives C:\App\Config\a.xml and passes, while
     /// ..\x.dll gives C:\x.dll and fails. The separator keeps C:\AppX from matching C:\App.
     /// Invalid paths throw, which returns false.
     /// </summary>
     private static bool IsInsideFolder(string basePath, string relativePath)
     {
         if (string.IsNullOrEmpty(relativePath))
         {
             return false;
         }
         try
         {
             string root = Path.GetFullPath(basePath);
             if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
             {
                 root += Path.DirectorySeparatorChar;
             }
             string fullPath = Path.GetFullPath(Path.Combine(root, relativePath));
             return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
         }
         catch (Exception)
         {
             return false;
         }
     }

     /// <summary>
     /// 检查主程序是否需要更新
     /// </summary> 
     public static bool CheckMainAppUpdate(string updatePath, out bool localConfigExists, out UpdateInfo updateInfo)
     {
         localConfigExists = false;
         var updateHelper = new UpdateHelper(); //帮助类
         // The server UpdateInfo.xml is loaded first with no try, so any exception here reaches
         // RunUpdate.
         updateInfo = updateHelper.LoadUpdateConfig(string.Format("{0}/{1}.xml", updatePath, typeof(UpdateInfo).Name)); //从更新文件夹里读取主程序更新信息

         String localPath = AppDomain.CurrentDomain.BaseDirectory;

         // With a local UpdateInfo.xml its Version string is compared; otherwise the executable's
         // FileVersion is used. Both must parse as System.Version, where 1.2.0 is older than
         // 1.10.0, or the constructor throws.
         if (File.Exists(string.Format("{0}\\{1}.xml", localPath, typeof(UpdateInfo).Name)))
         {
             var localUpdateInfo = updateHelper.LoadUpdateConfig(string.Format("{0}\\{1}.xml", localPath, typeof(UpdateInfo).Name)); 
             var localVersion = new Version(localUpdateInfo.Version);
             var updateVersion = new Version(updateInfo.Version);

             if ( localVersion.CompareTo(updateVersion) < 0)
             {
                 return true;
             }
         }
         else
         {
             var localVersion = FileVersionInfo.GetVersionInfo(Path.Combine(localPath, updateInfo.StartAppName));
             var localFileVersion = new Version(localVersion.FileVersion);
             var updateVersion = new Version(updateInfo.Version);

             if (localFileVersion.CompareTo(updateVersion) < 0)
             {
                 // Set only here, telling RunUpdate there is no local UpdateInfo.xml to load.
                 localConfigExists = true;
                 return true;
             }
         }
         return false;
     }

     /// <summary>
     /// 检查资源是否需要更新
     /// </summary>
     public static bool CheckMemberResource(string updatePath, string memberCode, out UpdateInfo updateInfo)
     {
         // No resource update is reported without a member code, or when the server's
         // Config/UpdateInfo.xml fails to load or lists nothing.
         if (string.IsNullOrEmpty(memberCode))
         {
                updateInfo = null;
             return false; 
         }
         var updateHelper = new UpdateHelper();

         try
         {
             updateInfo = updateHelper.LoadUpdateConfig(string.Format("{0}/{1}/{2}.xml", updatePath, resource, typeof(UpdateInfo).Name));
         }catch (Exception)
         {
             updateInfo = null;
             return false;
         }
         if (updateInfo == null || updateInfo.UpdateFiles == null || !updateInfo.UpdateFiles.Any())
         {
             return false;
         }
         // Server entries whose Directory equals memberCode are used. If there are none,
         // DefaultFolder entries are used instead, and isDefaultDirectory makes the comparison use
         // that name.
         var files = updateInfo.UpdateFiles.Where(item => item.Directory == memberCode); 
         bool isDefaultDirectory = false;
         if (!files.Any())
         {
             files = updateInfo.UpdateFiles.Where(item => item.Directory == DefaultFolder); 
             isDefaultDirectory = true;
         }
         String localPath = AppDomain.CurrentDomain.BaseDirectory;
             // Config/UpdateInfo.xml only gates the comparison; the local list comes from hashing
             // Config's subfolders. If the file is absent, the scan fails or it finds no files,
             // every selected server entry is returned.
             if (File.Exists(string.Format("{0}\\{1}\\{2}.xml",localPath,  resource, typeof(UpdateInfo).Name)))
             { 
                 UpdateInfo localUpdateInfo =null;
                 try
                 {
                     //取本地资源列表
                localUpdateInfo = CurrentDirectory(Path.Combine(localPath, resource)); 
                 }catch(Exception)
                 {
                  localUpdateInfo = null;
                 }

                 if (localUpdateInfo != null && localUpdateInfo.UpdateFiles != null && localUpdateInfo.UpdateFiles.Any())
                 {
                     //比较
                     if (!isDefaultDirectory)
                     {
                         updateInfo.UpdateFiles = CompareResoureFile(localUpdateInfo, memberCode, files.ToList());
                     }
                     else
                     {
                         updateInfo.UpdateFiles = CompareResoureFile(localUpdateInfo, DefaultFolder, files.ToList());
                     }

                     // True only when at least one selected file is new or has a different MD5.
                     return updateInfo.UpdateFiles.Any();
                 }
             }

         updateInfo.UpdateFiles = files.ToList(); 
         return files.Any();
     }

     /// <summary>
     /// Returns server entries that are missing locally or whose MD5 string differs, matched by
     /// FilePath; files that exist only locally are ignored. Duplicate FilePath values in either
     /// list make ToDictionary throw ArgumentException.
     /// </summary>
     public static List<UpdateFile> CompareUpdateFile(UpdateInfo serverInfo, UpdateInfo localinfo)
     {
         var localFilesDictionary = localinfo.UpdateFiles.ToDictionary(file => file.FilePath);
         var remoteFilesDictionary = serverInfo.UpdateFiles.ToDictionary(item => item.FilePath);

         var updateFiles = new List<UpdateFile>();
         foreach (var key in remoteFilesDictionary.Keys)
         {
             if (localFilesDictionary.ContainsKey(key))
             {
                 if (remoteFilesDictionary[key].MD5Code.CompareTo(localFilesDictionary[key].MD5Code) != 0)
                 {
                     updateFiles.Add(remoteFilesDictionary[key]);
                 }
             }
             else
             {
                 updateFiles.Add(remoteFilesDictionary[key]);
             }
         }
         return updateFiles;
     }


     /// <summary>
     /// When the local scan has no entries for directory, a copy of every remote file is returned;
     /// otherwise it compares like CompareUpdateFile, limited to that subfolder.
     /// </summary>
     public static List<UpdateFile> CompareResoureFile(UpdateInfo localUpdateInfo, string directory, List<UpdateFile> remoteFiles)
     {
         var localfileInfos = localUpdateInfo.UpdateFiles.Where(item => item.Directory == directory);
         if (!localfileInfos.Any())
         {
             return remoteFiles.ToList();
         }
         var updateFiles = new List<UpdateFile>();
         var localFilesDictionary = localfileInfos.ToDictionary(item => item.FilePath); ///本地文件HASH数据字典库
         var remoteFilesDictionary = remoteFiles.ToDictionary(item => item.FilePath);
         foreach (var key in remoteFilesDictionary.Keys)
         {
             if (localFilesDictionary.ContainsKey(key))
             {
                 if (remoteFilesDictionary[key].MD5Code.CompareTo(localFilesDictionary[key].MD5Code) != 0)
                 {
                     updateFiles.Add(remoteFilesDictionary[key]);
                 }
             }
             else
             {
                 updateFiles.Add(remoteFilesDictionary[key]);
             }
         }

         return updateFiles;
     }

     /// <summary>
     /// Scans one level only: files directly in directoryPath and files in deeper folders are
     /// skipped. Each file gets FilePath sub\name and Directory sub, and UpdateFiles stays null
     /// when no file is found.
     /// </summary>
     public static UpdateInfo CurrentDirectory(string directoryPath)
     {
         UpdateInfo updateInfo = new UpdateInfo();
         var dir = new DirectoryInfo(directoryPath);
         //获得子目录
         var subDir = dir.GetDirectories();
         foreach (var directoryInfo in subDir)
         {
             var fileInfos = directoryInfo.GetFiles();
             foreach (var fileInfo in fileInfos)
             {
                 string filePath = directoryInfo.Name + "\\" + fileInfo.Name;
                 string mD5Code = GetFileMD5Code(fileInfo);
                 UpdateFile updateFile = new UpdateFile(filePath, fileInfo.Extension, mD5Code);
                 updateFile.Directory = directoryInfo.Name;
                 if (updateInfo.UpdateFiles == null)
                 {
                     updateInfo.UpdateFiles = new List<UpdateFile>();
                 }
                 updateInfo.UpdateFiles.Add(updateFile);
             }
         }
         return updateInfo;
     }

     /// <summary>
     /// 获取文件MD5码
     /// </summary>
     /// <param name="fileInfo">指定文件的FileInfo</param>
     /// <returns></returns>
     public static string GetFileMD5Code(FileInfo fileInfo)
     {
         // Hashes the whole file and returns 32 uppercase hex characters, two for each of the 16
         // MD5 bytes.
         using (FileStream fileStream = File.OpenRead(fileInfo.FullName))
         {
             MD5 md5 = new MD5CryptoServiceProvider();
             byte[] bytes = md5.ComputeHash(fileStream);
             fileStream.Close();
             StringBuilder sb = new StringBuilder();
             for (int i = 0; i < bytes.Length; i++)
             {
                 sb.Append(bytes[i].ToString("x2"));
             }
             return sb.ToString().ToUpper();
         }
     }
    }
}
