/*
 * Backs a communication settings dialog that lists the trade (BizService) and quote servers
 * configured for the logged-in account and writes the user's choice back to that configuration.
 * The constructor builds both lists through CreateServerAddress. That method reads only the first
 * ServerAddressConfig of a service type, probes addresses with LinkerManager.TestSpeed and
 * pre-checks the first one that answers within 6000 ms. The user can re-test a single row with
 * TestSpeedCommand. OKCommand copies each row's IsChecked onto the matching
 * ServerAddress.IsSelected through SelectServerAddress, while CancelCommand closes without writing
 * anything back.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Utilities;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    public class CommunicationSetViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private ObservableCollection<TradeServer> _serverCollection = new ObservableCollection<TradeServer>();
        public ObservableCollection<TradeServer> ServerCollection
        {
            get { return _serverCollection; }
            set
            {
                Set(() => ServerCollection, ref _serverCollection, value);
            }
        }
        private ObservableCollection<TradeServer> _realQuoteServers;
        public ObservableCollection<TradeServer> RealQuoteServers
        {
            get { return _realQuoteServers; }
            set
            {
                Set(() => RealQuoteServers, ref _realQuoteServers, value);
            }
        }

        public string ExchangId { get; set; }
        /// <summary>
        /// Filter used throughout CreateServerAddress: only addresses whose Services equals this
        /// value are listed or auto-selected.
        /// </summary>
        public Services SelectServices { get; set; }

        public CommunicationSetViewModel(string exchangeid, Services selectServices)
        {
            this.ExchangId = exchangeid;
            this.SelectServices = selectServices;
            // SelectServices is assigned before the lists are built because CreateServerAddress
            // filters on it; building first would compare against its default value.
            ServerCollection = CreateServerAddress(ServiceProxyType.BizService, exchangeid);
            RealQuoteServers = CreateServerAddress(LinkerManager.QuoteLinkType, exchangeid);
        }

        /// <summary>
        /// 测试网络速度
        /// </summary>
        public RelayCommand<TradeServer> TestSpeedCommand
        {
            get
            {
                // A new command is created on every read of this property; the test runs on a
                // background task so the synchronous TestSpeed call does not hold the UI thread.
                return new RelayCommand<TradeServer>((Server) =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        // Returns when the row's text already contains "..", so such a row is not
                        // probed again.
                        if (Server.RequestTimeText.IndexOf("..") > -1)
                        {
                            return;
                        }
                        // The testing text is shown before TestSpeed runs, and RequestTime then
                        // receives the fresh measurement.
                        Server.RequestTimeText = Zalrilia_Resource.UI2014_TestingSpeed;
                        Server.RequestTime = LinkerManager.TestSpeed(Server.ServerIP, Server.ServerPort);
                    });
                });
            }
        }
        /// <summary>
        /// 点击确定按钮
        /// </summary>
        public RelayCommand<CommunicationSetView> OKCommand
        {
            get
            {
                return new RelayCommand<CommunicationSetView>((v) =>
                {
                    // Both lists are written back before DialogResult is set, because setting
                    // DialogResult closes a window opened with ShowDialog.
                    SelectServerAddress(ServiceProxyType.BizService, ServerCollection);
                    SelectServerAddress(LinkerManager.QuoteLinkType, RealQuoteServers);
                    v.DialogResult = true;
                });
            }
        }
        /// <summary>
        /// 点击取消按钮
        /// </summary>
        public RelayCommand<CommunicationSetView> CancelCommand
        {
            get
            {
                return new RelayCommand<CommunicationSetView>((v) =>
                {
                    v.DialogResult = false;
                });
            }
        }
        /// <summary>
        /// 创建服务器地址
        /// </summary>
        public ObservableCollection<TradeServer> CreateServerAddress(ServiceProxyType service, String exchangeid)
        {
            // Returns an empty collection when the account has no configs for this service type or
            // when its first config has no address list; only the first config is read, since the
            // outer loop breaks after one pass.
            ObservableCollection<TradeServer> tradeServerCollection = new ObservableCollection<TradeServer>();
            if (UserManager.LoginAccount.ServerAddressConfigs.ContainsKey(service))
            {
                List<ServerAddressConfig> configList = UserManager.LoginAccount.ServerAddressConfigs[service];

                foreach (ServerAddressConfig config in configList)
                {
                    Boolean isfind = false;
                    if (config.ServerAddresses == null)
                    {
                        break;
                    }
                    // An address already selected for this service is kept; otherwise the loop
                    // below marks the first address whose ConnectTime is not TimeSpan.MaxValue,
                    // changing the account's ServerAddress object itself.
                    ServerAddress selectedAddress = config.ServerAddresses.FirstOrDefault(z => z.IsSelected && z.Services == SelectServices);
                    // Addresses are visited in the order ToRandomArray returns, and that order
                    // decides which reachable server gets pre-checked.
                    foreach (ServerAddress address in config.ServerAddresses.Where(addr => addr.Services == SelectServices).ToArray().ToRandomArray())
                    {
                        if (selectedAddress == null && address.ConnectTime != TimeSpan.MaxValue)
                        {
                            address.IsSelected = true;
                            selectedAddress = address;
                        }
                        try
                        {
                            // Each address is probed until one passes the speed test; the rest are
                            // then added unchecked without probing, so at most one row starts
                            // checked.
                            if (!isfind)
                            {
                                String ip = address.Address.Split(':')[0];
                                Int32 port = Int32.Parse(address.Address.Split(':')[1]);
                                TimeSpan Speed = new TimeSpan();
                                Speed = LinkerManager.TestSpeed(ip, port);
                                // A 250 ms result passes and checks this row; 6000 ms or more, or
                                // a negative span, leaves it unchecked and the next address is
                                // probed.
                                if (Speed.TotalMilliseconds < 6000 && Speed.TotalMilliseconds >= 0)
                                {
                                    // The row shows the stored ConnectTime rather than the time
                                    // just measured, and the online percentage rounded to a whole
                                    // number, e.g. 97.6 becomes "98%".
                                    TradeServer server = new TradeServer()
                                    {
                                        ServerName = address.Name,
                                        ServerIP = address.Address.Split(':')[0],
                                        ServerPort = int.Parse(address.Address.Split(':')[1]),
                                        RequestTime = address.ConnectTime,
                                        Rate = address.OnlinePecentage.ToString("f0") + "%",
                                        IsChecked = true
                                    };
                                    tradeServerCollection.Add(server);
                                    isfind = true;
                                }
                                else
                                {
                                    TradeServer server = new TradeServer()
                                    {
                                        ServerName = address.Name,
                                        ServerIP = address.Address.Split(':')[0],
                                        ServerPort = int.Parse(address.Address.Split(':')[1]),
                                        RequestTime = address.ConnectTime,
                                        Rate = address.OnlinePecentage.ToString("f0") + "%",
                                        IsChecked = false
                                    };
                                    tradeServerCollection.Add(server);
                                }
                            }
                            else
                            {
                                TradeServer server = new TradeServer()
                                {
                                    ServerName = address.Name,
                                    ServerIP = address.Address.Split(':')[0],
                                    ServerPort = int.Parse(address.Address.Split(':')[1]),
                                    RequestTime = address.ConnectTime,
                                    Rate = address.OnlinePecentage.ToString("f0") + "%",
                                    IsChecked = false
                                };
                                tradeServerCollection.Add(server);
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;
                }
            }
            return tradeServerCollection;
        }
        /// <summary>
        /// 选择服务器地址
        /// </summary>
        public void SelectServerAddress(ServiceProxyType serverType, ObservableCollection<TradeServer> ServerList)
        {
            // Only the first config's addresses are updated; an address with no row matching both
            // its "ip:port" text and its name keeps its current IsSelected.
            if (UserManager.LoginAccount.ServerAddressConfigs.ContainsKey(serverType))
            {
                List<ServerAddressConfig> configList = UserManager.LoginAccount.ServerAddressConfigs[serverType];
                foreach (ServerAddressConfig config in configList)
                {
                    if (config.ServerAddresses == null)
                    {
                        break;
                    }
                    foreach (ServerAddress item2 in config.ServerAddresses)
                    {
                        try
                        {
                            TradeServer itemTrade = ServerList.FirstOrDefault(s => (s.ServerIP + ":" + s.ServerPort).Equals(item2.Address) && s.ServerName.Equals(item2.Name));
                            if (itemTrade == null)
                            {
                                continue;
                            }
                            item2.IsSelected = itemTrade.IsChecked;
                        }
                        catch
                        {
                        }
                    }
                    break;
                }
            }
        }
    }
}
