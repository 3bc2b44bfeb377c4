/*
 * Holds process-wide settings as static properties with built-in defaults. InitializeSystemConfig
 * walks the public static writable properties by reflection. It copies each appSettings value
 * whose key equals a property name onto that property, converted to the property's type; absent
 * keys keep their defaults. List-like settings such as OptionInitMoudle, BillExpirationType,
 * ShowMenuList and the account-state menu lists are comma-separated enum integers. ServerTimeNow
 * keeps only an offset from the local clock.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Infrastructure.Utilities
{
    /// <summary>
    /// 应用程序参数：启动时由 InitializeSystemConfig 从 app.config 的 appSettings 读取（键名与属性名相同），
    /// 登录后再由服务器的客户端参数配置按同名覆盖。
    /// </summary>
    public static class ApplicationParameter
    {
        /// <summary>
        /// Zero until ServerTimeNow is set, so the value reads as local time before then.
        /// </summary>
        private static TimeSpan _serverTimeOffset;

        #region 系统

        public static string TradeSystemName { get; set; } = string.Empty;
        public static string ExchangeName { get; set; } = string.Empty;
        public static string MarketName { get; set; } = string.Empty;
        public static string Version { get; set; } = "1.0.0.0";
        public static string LoginGuid { get; set; } = string.Empty;
        public static string LoginRemark { get; set; } = string.Empty;
        public static string WebSite { get; set; } = string.Empty;
        public static string ToAddress { get; set; } = string.Empty;
        public static string EscapeClauseFilePath { get; set; } = "Config\\EscapeClause.rtf";
        public static string MemberCodeSystemNames { get; set; } = string.Empty;
        public static string MemberCodeOfficialAddress { get; set; } = string.Empty;
        public static bool IsShowMemberCodeSystemNameAndAddress { get; set; }

        #endregion

        #region 服务器与更新

        /// <summary>
        /// 自动更新服务器地址
        /// </summary>
        public static string ApplictionUpdateUrl { get; set; } = "http://127.0.0.1:8090";
        /// <summary>
        /// "1" 表示启动时检查更新
        /// </summary>
        public static string ApplictionIsUpdate { get; set; } = "1";
        /// <summary>
        /// 更新服务器 Config 下的默认更新文件夹
        /// </summary>
        public static string UpdateFolderName { get; set; } = "DefaultFolder";
        /// <summary>
        /// 认证服务地址
        /// </summary>
        public static string AuthenticationAddress { get; set; } = "net.tcp://127.0.0.1:8080/";
        /// <summary>
        /// 服务请求超时（秒）
        /// </summary>
        public static int ServerTimeOut { get; set; } = 15;
        /// <summary>
        /// 行情方式：0 行情组件（WCF 历史行情服务），1 实时行情（TCP 数据报）
        /// </summary>
        public static int QuotationProxy { get; set; }
        /// <summary>
        /// Defaults to 0, like the other properties without an initializer.
        /// </summary>
        public static short QuoteTickCount { get; set; }
        /// <summary>
        /// 失败查询的重新同步周期（秒）
        /// </summary>
        public static int SyncAccountCycle { get; set; } = 5;
        public static bool AmountQueryFlag { get; set; }
        public static bool UpdateOrderFlag { get; set; } = true;

        /// <summary>
        /// 服务器当前时间：写入服务器时间时记下与本机时钟的差值，读取时按本机时钟推算。
        /// </summary>
        public static DateTime ServerTimeNow
        {
            // Example: setting 10:00:05 while local time is 10:00:00 stores +5 s, so at local
            // 10:01:00 it reads 10:01:05. Changes to the local clock shift the result as well.
            get { return DateTime.Now.Add(_serverTimeOffset); }
            set { _serverTimeOffset = value - DateTime.Now; }
        }

        #endregion

        #region 界面

        public static string LayoutStyle { get; set; } = "0";
        public static string ColorStyle { get; set; } = "0";
        public static string DataGridColor { get; set; } = "0";
        public static string GoodsSort { get; set; } = "0";
        public static string ImageExtension { get; set; } = "png";
        public static int ShowChart { get; set; } = 1;
        public static int ShowListing { get; set; }
        public static int ShowMall { get; set; }
        public static string ListingUrl { get; set; } = string.Empty;
        public static string MallUrl { get; set; } = string.Empty;
        public static bool IsShowIdentifyingCode { get; set; }
        public static bool IsShowRateTips { get; set; }
        public static int IsShowLockSreenTime { get; set; }
        /// <summary>
        /// 无操作锁屏时间（秒）
        /// </summary>
        public static int LockSreenTime { get; set; } = 600;
        public static bool ShowTotalProfit { get; set; } = true;
        public static bool ShowWhExpense { get; set; }
        public static bool DeferredCharge { get; set; }

        #endregion

        #region 交易

        /// <summary>
        /// 启用的品种初始化模块（OptionsInitMoudle 的值，逗号分隔）
        /// </summary>
        public static string OptionInitMoudle { get; set; } = ((int)OptionsInitMoudle.MarketGoods).ToString();
        /// <summary>
        /// "0" 表示只有一个市场
        /// </summary>
        public static string OneMarket { get; set; } = "1";
        public static decimal AllowTradeSub { get; set; }
        public static int BidMarketHideType { get; set; }
        /// <summary>
        /// 可选的委托有效期类型（ExpirationType 的值，逗号分隔）
        /// </summary>
        public static string BillExpirationType { get; set; } = "0,1";
        public static bool IsSaleDistribution { get; set; }
        public static string NewAgreeUnitString { get; set; } = string.Empty;
        public static bool IsUseStander { get; set; }
        public static bool UseNewBankMethod { get; set; }

        #endregion

        #region 权限

        /// <summary>
        /// 显示的交易菜单（TradeTreeMenu 的值，逗号分隔），默认全部
        /// </summary>
        public static string ShowMenuList { get; set; } = string.Join(",", Enum.GetValues(typeof(TradeTreeMenu)).Cast<int>());
        /// <summary>
        /// 开放的业务类型（KindEnum 的位组合），空表示不限
        /// </summary>
        public static string SumFunctionRight { get; set; } = string.Empty;
        // 各账户状态下屏蔽的交易菜单（TradeTreeMenu 的值，逗号分隔）
        public static string MemberNoActive { get; set; } = string.Empty;
        public static string MemberNormal { get; set; } = string.Empty;
        public static string MemberFreeze { get; set; } = string.Empty;
        public static string MemberOff { get; set; } = string.Empty;
        public static string MemberLimit { get; set; } = string.Empty;
        public static string MemberHedging { get; set; } = string.Empty;
        public static string InvestorNoActive { get; set; } = string.Empty;
        public static string InvestorNormal { get; set; } = string.Empty;
        public static string InvestorFreeze { get; set; } = string.Empty;
        public static string InvestorOff { get; set; } = string.Empty;
        public static string InvestorLimit { get; set; } = string.Empty;

        /// <summary>
        /// 业务类型是否开放：SumFunctionRight 为数字时须含该类型的全部位，否则不限
        /// </summary>
        public static bool KindEnumIsExistence(KindEnum kindEnum)
        {
            int rights;
            // Empty or non-numeric text, including the default, fails to parse and leaves every
            // kind open.
            if (!int.TryParse(SumFunctionRight, out rights))
            {
                return true;
            }
            // Example: rights 6 with a kind whose value is 2 gives 6 & 2 = 2, so it is open. A
            // value of 3 gives 2, so it is closed. A value of 0 always passes.
            return (rights & (int)kindEnum) == (int)kindEnum;
        }

        #endregion

        /// <summary>
        /// 初始化配置信息：appSettings 中与可写属性同名的键覆盖默认值
        /// </summary>
        public static void InitializeSystemConfig()
        {
            // AppSettings returns null for a missing key, and the loop skips it.
            var settings = ConfigurationManager.AppSettings;
            // ServerTimeNow has a setter, so a key with that name would set the time offset too.
            foreach (PropertyInfo property in typeof(ApplicationParameter).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.CanWrite))
            {
                var value = settings[property.Name];
                if (value == null)
                {
                    continue;
                }
                // Conversion uses the invariant culture, so decimals need a '.' separator and
                // bools must read True or False. Text that fails to convert throws out of the
                // loop, leaving properties not yet visited at their defaults.
                property.SetValue(null, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }
    }
}
