/*
 * Holds the login credentials and session data of an account, and chooses a server for each
 * ServiceProxyType. The three address methods use only the first ServerAddressConfig for that
 * proxy type and keep only the addresses whose Services matches the account's.
 * GetLinkSelectedAddress picks an address, ChangeServerAddress steps to the next one in a ring,
 * and GetAddressIndex reports the current position. They share the last choice through
 * _dicServerAddress, so GetAddressIndex returns 0 until one of the other two has run.
 * RightContent, Token and ServerAddressConfigs carry [JsonIgnore], so Json.NET leaves them out
 * when the account is serialized.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    using GalaSoft.MvvmLight;
    using Zalrilia.ClientTerminal.Data.Enums;
    using Zalrilia.ClientTerminal.Data.Helper;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 登录账户类
    /// </summary>
    public class LoginAccount
    {
        /// <summary>
        /// 登录用户
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 登录用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 登录类型
        /// </summary>
        public int LoginType { get; set; }

        /// <summary>
        /// Last address handed out for each proxy type; GetLinkSelectedAddress and
        /// ChangeServerAddress write it, and ChangeServerAddress and GetAddressIndex read it.
        /// Because the field is private, Json.NET skips it by default.
        /// </summary>
        Dictionary<ServiceProxyType, ServerAddress> _dicServerAddress = new Dictionary<ServiceProxyType, ServerAddress>();

        /// <summary>
        /// 开仓权
        /// </summary>
        [JsonIgnore]
        public string RightContent
        {
            get;
            set;
        }

        /// <summary>
        /// Token
        /// </summary>
        [JsonIgnore]
        public string Token
        {
            get;
            set;
        }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime
        {
            get;
            set;
        }

        /// <summary>
        /// 所属服务
        /// </summary>
        public Services Services { get; set; }

        /// <summary>
        /// 服务器地址
        /// </summary>
        [JsonIgnore]
        public Dictionary<ServiceProxyType, List<ServerAddressConfig>> ServerAddressConfigs { get; set; }

        /// <summary>
        /// 获取选中的连接地址
        /// </summary>
        /// <returns></returns>
        public ServerAddress GetLinkSelectedAddress(ServiceProxyType serviceProxyType, bool isSelected = true)
        {
            // Each missing piece (no configs, no entry for the type, an empty list, a first config
            // without addresses, or an undefined Services value) returns null without touching the
            // selection state.
            if (this.ServerAddressConfigs == null)
            {
                return null;
            }
            if (!this.ServerAddressConfigs.ContainsKey(serviceProxyType))
            {
                return null;
            }
            var serverAddressConfig = this.ServerAddressConfigs[serviceProxyType];
            if (serverAddressConfig == null || !serverAddressConfig.Any())
            {
                return null;
            }

            ServerAddressConfig currentServerAddressConfig = null;//获取当前交易所

            // Only the first config is used; any further exchanges in the list are ignored here.
            currentServerAddressConfig = serverAddressConfig.FirstOrDefault();

            if (currentServerAddressConfig == null
                || currentServerAddressConfig.ServerAddresses == null
                || !currentServerAddressConfig.ServerAddresses.Any())
            {
                return null;
            }

            if (!Enum.IsDefined(typeof(Services), this.Services))
            {
                return null;
            }

            if (isSelected)//如果是选中的
            {
                // With isSelected true, an address already flagged as selected for this account's
                // Services is kept, recorded and returned unchanged.
                var selected = currentServerAddressConfig.ServerAddresses.FirstOrDefault(z => z.IsSelected && z.Services == this.Services);
                if (selected != null)//找到则返回
                {
                    _dicServerAddress[serviceProxyType] = selected;
                    return selected;
                }
            }
            var addresslist = currentServerAddressConfig.ServerAddresses.Where(addr => addr.Services == this.Services).ToList();
            // Otherwise the least-loaded address that is not currently selected wins. For example,
            // with A selected at 20%, B at 50% and C at 10%, C is chosen. With isSelected false,
            // this moves away from the current choice even when it is the least loaded.
            var minsever = addresslist.Where(z => !z.IsSelected).OrderBy(z => z.OnlinePecentage).FirstOrDefault();//选择在线比例最低的没有选中的服务器
            // Flags are cleared only after the candidate is picked, so exactly one matching
            // address ends up selected when the list is not empty.
            foreach (var item in addresslist)//重置选中状态
            {
                item.IsSelected = false;
            }
            // If every candidate was already selected, as with a single address, the first address
            // is reused.
            if (minsever == null)
            {
                //没有则选择第一个服务器
                minsever = addresslist.FirstOrDefault();
            }
            if (minsever != null)
            {
                minsever.IsSelected = true;
            }
            // An empty filtered list stores and returns null.
            _dicServerAddress[serviceProxyType] = minsever;
            return minsever;
        }

        /// <summary>
        /// 改变服务器地址为下一个
        /// </summary>
        /// <param name="serviceProxyType"></param>
        /// <returns></returns>
        public ServerAddress ChangeServerAddress(ServiceProxyType serviceProxyType)
        {
            if (this.ServerAddressConfigs == null)
            {
                return null;
            }
            if (!this.ServerAddressConfigs.ContainsKey(serviceProxyType))
            {
                return null;
            }
            var serverAddressConfig = this.ServerAddressConfigs[serviceProxyType];
            if (serverAddressConfig == null || !serverAddressConfig.Any())
            {
                return null;
            }
            ServerAddressConfig currentServerAddressConfig = null;//获取当前交易所

            currentServerAddressConfig = serverAddressConfig.FirstOrDefault();

            if (currentServerAddressConfig == null
                || currentServerAddressConfig.ServerAddresses == null
                || !currentServerAddressConfig.ServerAddresses.Any())
            {
                return null;
            }

            int index = 0;
            var addresslist = currentServerAddressConfig.ServerAddresses.Where(addrItem => addrItem.Services == this.Services).ToList();
            if (!addresslist.Any())
            {
                return null;
            }
            // Steps to the address after the recorded one and wraps to the start: with three
            // addresses, index 2 goes to 0 and index 0 goes to 1. A recorded address that is no
            // longer listed gives FindIndex -1, which then becomes 0.
            if (_dicServerAddress.ContainsKey(serviceProxyType))
            {
                index = addresslist.FindIndex(item => item.Address == _dicServerAddress[serviceProxyType].Address);
                if (index >= addresslist.Count - 1)
                {
                    index = 0;
                }
                else
                {
                    index++;
                }
            }
            else
            {
                // With nothing recorded yet, a random start is chosen; the upper bound of Next is
                // exclusive, so the index stays inside the list.
                Random r = new Random(DateTime.Now.Millisecond);
                index = addresslist.Count <= 1 ? 0 : r.Next(0, addresslist.Count);
            }
            // Only the record is updated and IsSelected flags are left alone, so
            // GetLinkSelectedAddress with isSelected true may still return the previously flagged
            // address.
            _dicServerAddress[serviceProxyType] = addresslist[index];
            return _dicServerAddress[serviceProxyType];
        }

        public int GetAddressIndex(ServiceProxyType serviceProxyType)
        {
            // Returns 0 when any configuration is missing or nothing has been recorded, and -1
            // when the recorded address is not in the filtered list.
            int index = 0;
            if (this.ServerAddressConfigs == null)
            {
                return index;
            }
            if (!this.ServerAddressConfigs.ContainsKey(serviceProxyType))
            {
                return index;
            }
            var serverAddressConfig = this.ServerAddressConfigs[serviceProxyType];
            if (serverAddressConfig == null || !serverAddressConfig.Any())
            {
                return index;
            }

            ServerAddressConfig currentServerAddressConfig = null;//获取当前交易所

            currentServerAddressConfig = serverAddressConfig.FirstOrDefault();

            if (currentServerAddressConfig == null
                || currentServerAddressConfig.ServerAddresses == null
                || !currentServerAddressConfig.ServerAddresses.Any())
            {
                return index;
            }

            var addresslist = currentServerAddressConfig.ServerAddresses.Where(addrItem => addrItem.Services == this.Services).ToList();
            if (_dicServerAddress.ContainsKey(serviceProxyType))
            {
                index = addresslist.FindIndex(item => item.Address == _dicServerAddress[serviceProxyType].Address);
            }
            return index;
        }


    }
}
