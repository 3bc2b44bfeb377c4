/*
 * Keeps a string-keyed table of ClientInfo objects. It tears clients down by shutting down,
 * closing and disposing their socket, then removing every key that points to them. One static lock
 * guards the table for all manager instances. Because C# locks are re-entrant, the teardown
 * methods can call lookup and removal methods that take the same lock again. Keys are chosen by
 * the caller, and one ClientInfo may be stored under several keys. CloseShutDownAllUser works from
 * a snapshot of the keys, so removals during its loop do not disturb it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Zalrilia.Log;

namespace Zalrilia.Communication
{
    /// <summary>
    /// 维护一个客户端的集合，用于对数据做广播
    /// </summary>
    public class ClientInfoManager
    {
        /// <summary>
        /// 用户登陆信息
        /// </summary>
        private Dictionary<String, ClientInfo> userClientInfo;

        /// <summary>
        /// 客户端管理同步锁对象
        /// </summary>
        private static Object _clientLockObj = new object();


        public ClientInfoManager()
        {
            // Each instance has its own table but shares the static lock with every other
            // instance.
            this.userClientInfo = new Dictionary<string, ClientInfo>();

        }

        /// <summary>
        /// 移除一个key
        /// </summary>
        /// <param name="key"></param>
        public Boolean RemoveUserClient(String key)
        {
            lock (_clientLockObj)
            {
                // Null, empty or absent keys are ignored, and the method returns true in every
                // case.
                if (!string.IsNullOrEmpty(key) && this.userClientInfo.ContainsKey(key))
                {
                    this.userClientInfo.Remove(key);
                }
            }
            return true;
        }

        /// <summary>
        /// 添加一个key，key已存在则不添加
        /// </summary>
        /// <param name="key">ClientInfo.UserOrgKey格式</param>
        /// <param name="item"></param>
        public Boolean AddUserClinet(String key, ClientInfo item)
        {
            var result = true;

            lock (_clientLockObj)
            {
                // An existing key keeps its first ClientInfo. The call still returns true, so the
                // result cannot tell whether anything was added.
                if (!string.IsNullOrEmpty(key) && !this.userClientInfo.ContainsKey(key))
                {
                    this.userClientInfo.Add(key, item);
                }
            }
            return result;
        }

        /// <summary>
        ///  检查key是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool UserClientContainsKey(String key)
        {
            // Reads under the lock. A null key throws ArgumentNullException.
            lock (_clientLockObj)
            {
                return this.userClientInfo.ContainsKey(key);
            }
        }

        /// <summary>
        /// 获取当前用户登录数量
        /// </summary>
        /// <returns></returns>
        public int CurrentClientTotal()
        {

            return this.userClientInfo.Count;
        }


        /// <summary>
        /// 根据key查找在列表中的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ClientInfo FindUserClientInfoByKey(String key)
        {
            // Reads under the lock. If the lookup throws, it retries once, then returns null.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            ClientInfo client = null;

            lock (_clientLockObj)
            {
                try
                {
                    // ContainsKey and the indexer both run under the same lock, so the key cannot
                    // disappear between them.
                    if (this.userClientInfo.ContainsKey(key))
                    {
                        client = this.userClientInfo[key];
                        return client;
                    }

                }
                catch (Exception)
                {

                    try
                    {
                        if (this.userClientInfo.ContainsKey(key))
                        {
                            client = this.userClientInfo[key];
                            return client;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return null;
        }



        /// <summary>
        /// 获取所有登录用组列表
        /// </summary>
        /// <returns></returns>
        public String[] CountAllUserListToString()
        {
            string[] result;
            lock (_clientLockObj)
            {
                // ToArray copies the keys under the lock, so the caller can iterate the result
                // while clients are added or removed.
                result = this.userClientInfo.Keys.ToArray();
            }
            return result;
        }

        /// <summary>
        /// 根据登录名称和Socket下线
        /// </summary>
        /// <param name="name"></param>
        /// <param name="socket"></param>
        public void OffOnlineAndExeption(String name, Socket socket)
        {
            // If the name is registered, the ClientInfo overload closes that client's socket and
            // removes every key registered for it. Otherwise only the given socket is closed and
            // nothing is removed.
            var user = this.FindUserClientInfoByKey(name);
            if (user != null)
            {
                this.OffOnlineAndExeption(user); //这里面实际上做的是删除和关闭操作
                return;
            }

            //做socket检查
            if (socket == null) { return; }; //不能再往下走了

            //为防止下边做删除操作，客户端的Socket和底层Socket被释放关闭，这里必须做一次Shutdown
            if (socket != null)
            {
                try
                {
                    if (socket.Connected)
                    {
                        // Shutdown runs only on a connected socket. Any exception from it is
                        // ignored, so Close still runs.
                        socket.Shutdown(SocketShutdown.Both);
                    }
                }
                catch (Exception)
                {
                }
            }

            try
            {
                //双重关闭
                socket.Close();
                socket.Dispose();
                // This clears only the parameter's local copy, not the caller's reference.
                socket = null;
                GC.Collect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 玩家通讯异常/下线操作
        /// </summary>
        /// <param name="name"></param>
        public void OffOnlineAndExeption(String name)
        {
            lock (_clientLockObj)
            {
                // Lookup and teardown both run while this lock is held. The nested locks they take
                // are on the same object and re-enter without blocking.
                var agent = this.FindUserClientInfoByKey(name);
                this.OffOnlineAndExeption(agent);
            }
        }

        public void OffOnlineAndExeption(ClientInfo info)
        {
            if (info == null) { return; }

            //做socket检查
            if (info.Sock != null)
            {
                // Errors from Shutdown, Close and Dispose are all swallowed, so the removal from
                // the table below still happens.
                if (info.Sock.Connected)
                {
                    //为防止下边做删除操作，客户端的Socket和底层Socket被释放关闭，这里必须做一次Shutdown
                    try
                    {
                        info.Sock.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception)
                    {
                    }
                }



                if (info.Sock != null)
                {
                    try
                    {
                        //双重关闭
                        info.Sock.Close();
                        info.Sock.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }


            }


            try
            {
                // Removes by SessionId and also every key registered for this client.
                this.RemoveUserClient(info.SessionId);
                lock (_clientLockObj)
                {
                    // Compares by reference, so only keys holding this exact instance are removed.
                    // ToList copies the matching keys first, because removing from a Dictionary
                    // while enumerating it throws InvalidOperationException.
                    foreach (var k in this.userClientInfo.Where(p => p.Value == info).Select(p => p.Key).ToList())
                    {
                        this.userClientInfo.Remove(k);
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                GC.Collect();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 关闭安服务端发起的所有用户连接
        /// </summary>
        public void CloseShutDownAllUser()
        {
            try
            {
                // Once a client is torn down, its other keys are already gone from the table.
                // Lookups for those keys return null, and the teardown call then returns at once.
                var users = this.CountAllUserListToString();
                for (int i = 0; i < users.Length; i++)
                {
                    var item = this.FindUserClientInfoByKey(users[i]);
                    this.OffOnlineAndExeption(item);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop and is written to the file log with its message and
                // stack trace.
                FileLog.Default.Write(string.Format("关闭所有客户端异常：{0} {1}", ex.Message, ex.StackTrace));
            }

        }


    }
}
