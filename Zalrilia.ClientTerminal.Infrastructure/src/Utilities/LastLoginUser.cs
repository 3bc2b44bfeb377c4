/*
 * Stores the member code and resource folder of the last user to log in as a record in a data file
 * under the application's Users folder. GetLastLoginUser reads it back and SaveLastLoginUser
 * writes it.
 */
using System;
using System.IO;
using System.Linq;
using Zalrilia.PC.Common.Bson;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 上次登录的用户：会员编号与会员资源文件夹，保存在共用的 Users 文件夹中，启动时（登录前）读取
    /// </summary>
    public class LastLoginUser
    {
        /// <summary>
        /// 会员编号
        /// </summary>
        public string MemberCode { get; set; }

        /// <summary>
        /// 会员资源文件夹
        /// </summary>
        public string MemberPath { get; set; }

        /// <summary>
        /// Resolved against the application base directory, not the working directory, so the same
        /// file is found however the process is started.
        /// </summary>
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users", "LastLoginUser.data"); }
        }

        /// <summary>
        /// 读取上次登录的用户；没有或读取失败返回 null
        /// </summary>
        public static LastLoginUser GetLastLoginUser()
        {
            try
            {
                // Only the first stored record is used, and an empty result gives null. Any
                // exception is logged by message only and also yields null, so callers must handle
                // a null user.
                return BsonHelper.LoadData<LastLoginUser>(FilePath).FirstOrDefault();
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(typeof(LastLoginUser), "GetLastLoginUser", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 保存为上次登录的用户（覆盖原记录）
        /// </summary>
        public static void SaveLastLoginUser(LastLoginUser user)
        {
            // Unlike the read, this call does not catch failures, so they reach the caller.
            BsonHelper.SaveData(FilePath, user, null, true);
        }
    }
}
