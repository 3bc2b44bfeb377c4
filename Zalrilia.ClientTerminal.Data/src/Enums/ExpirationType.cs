using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 订单有效期
    /// </summary>
    public enum ExpirationType
    {
        /// <summary>
        /// 当日有效
        /// </summary>
        [ItemDisc("Domain_TodayAvailable")]
        Today = 0,

        /// <summary>
        /// 本周有效
        /// </summary>
        [ItemDisc("Domain_ThisWeekAvailable")]
        Weekday = 1,

        /// <summary>
        /// 指定日期前有效
        /// </summary>
        [ItemDisc("Warning_FixDayValid")]
        SpecifyDateValid = 2,

        /// <summary>
        /// 永久有效
        /// </summary>
        [ItemDisc("Warning_AllValid")]
        AlwaysValid = 3,

        /// <summary>
        /// 指定时间前有效
        /// </summary>
        [ItemDisc("Warning_FixTimeValid")]
        SpecifyTimeValid = 4
    }
}
