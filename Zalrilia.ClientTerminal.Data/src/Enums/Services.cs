/*
 * Four connection choices coded 0 to 3. Each ItemDisc uses the member name as its key and passes a
 * second argument, "1".
 */
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum Services
    {
        //网络类型 GarriToTDatas::GetServiceUrls()

        [ItemDisc("ChinaNetMianLinked", "1")]
        ChinaNetMianLinked = 0x00,

        [ItemDisc("UnionNetMianLinked", "1")]
        UnionNetMianLinked = 0x01,

        [ItemDisc("MobileNetMianLinked", "1")]
        MobileNetMianLinked = 0x02,

        [ItemDisc("SpareLinked", "1")]
        SpareLinked = 0x03//备用的通讯模式 ， 与网站的 /CXWEB/Admin/setdomains.aspx 与 web.config 注意要与配置文件一致
    }
}
