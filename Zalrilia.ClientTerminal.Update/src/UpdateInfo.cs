/*
 * Data shape of the update manifest, read and built by UpdateHelper and consumed by UpdateForm:
 * settings for the whole update plus the list of files to fetch.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zalrilia.ClientTerminal.Update
{
    public class UpdateInfo
    {
        public string Version { get; set; }

        public DateTime LastModifyTime { get; set; }

        public string UpdateUrl { get; set; }
        public bool ReStart { get; set; }
        public string StartAppName { get; set; }
        public bool IsCompress { get; set; }

        public List<UpdateFile> UpdateFiles { get; set; }
    }

    public class UpdateFile
    {
        public UpdateFile()
        {
        }

        public UpdateFile(string filePath, string extension, string md5Code)
        {
            FilePath = filePath;
            MD5Code = md5Code;
            Extension = extension;
        }

        public string FilePath { get; set; }
        public string Extension { get; set; }
        public string MD5Code { get; set; }
        public string Directory { get; set; }
        /// <summary>
        /// When true, the file is downloaded and installed under its own name even in compressed
        /// packages.
        /// </summary>
        public bool IsConfig { get; set; }
    }
}
