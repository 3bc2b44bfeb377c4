/*
 * Finds this machine's network identity and opens web links. The LAN IPv4 address comes from a DNS
 * lookup of the host name. The MAC address comes from WMI adapter settings, with a scan of the
 * network interfaces as the fallback. A URL is opened by starting iexplore.exe with it as the
 * argument.
 */
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Zalrilia.PC.Common.Helpers
{
    /// <summary>
    /// IP助手
    /// </summary>
    public class IPHelper
    {

        /// <summary>
        /// 获取本机的局域网IP地址
        /// </summary>
        public static string GetIP(string ipSite = "", string startString = "", string endString = "")
        {
            // If the first lookup throws, the catch runs the same lookup once more, and an
            // exception from that second try goes to the caller.
            try
            {
                return GetLocalIP();
            }
            catch
            {
                return GetLocalIP();
            }
            finally { }
        }

        /// <summary>
        /// 获取当前使用的IP地址的MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress()
        {
            // WMI is tried first; an empty or whitespace result, which is also what the WMI path
            // gives on any failure, falls through to the interface scan.
            string macAddress = GetMACAddressByService();
            if (string.IsNullOrWhiteSpace(macAddress))
            {
                macAddress = GetMACAddressByNetwork();
            }
            return macAddress;

        }

        private static string GetMACAddressByService()
        {
            string MacAddress = string.Empty;
            try
            {
                //一定要引用using System.Management    
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                // The first adapter with IPEnabled true wins, and WMI writes its MAC with colons
                // between bytes, while the fallback's PhysicalAddress text has no separators.
                foreach (ManagementObject mo in moc)
                    if ((bool)mo["IPEnabled"]) return mo["MacAddress"].ToString();
            }
            catch
            {
                // Failures inside the loop, such as a null MacAddress reaching ToString, also end
                // here, so the caller gets empty and uses the fallback.
                MacAddress = string.Empty;
            }
            return MacAddress;
        }

        public static string GetMACAddressByNetwork()
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                string address = adapter.GetPhysicalAddress().ToString();
                // Adapters with an empty physical address or not Up are skipped, and the first
                // match in enumeration order is returned.
                if (!string.IsNullOrEmpty(address) && adapter.OperationalStatus == OperationalStatus.Up)
                {
                    return address;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 浏览器打开连接
        /// </summary>
        /// <param name="url"></param>
        public static void OpenWebAddress(string url)
        {
            Process.Start("iexplore.exe", url);
        }


        /// <summary>
        /// 获取本机的局域网IP地址
        /// </summary>
        /// <returns></returns>
        private static string GetLocalIP()
        {
            string hostName = Dns.GetHostName(); //获取主机名称
            IPHostEntry IpEntry = Dns.GetHostEntry(hostName);
            // When the host has several IPv4 addresses, the order DNS returns decides which one is
            // picked.
            foreach (IPAddress address in IpEntry.AddressList)
            {
                //从IP地址列表中筛选出IPv4类型的IP地址
                //AddressFamily.InterNetwork表示此IP为IPv4,
                //AddressFamily.InterNetworkV6表示此地址为IPv6类型
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            // "-" rather than null means no IPv4 address was found.
            return "-";
        }
    }
}
