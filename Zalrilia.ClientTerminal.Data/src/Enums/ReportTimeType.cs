/*
 * Report periods run from LastDay at 0 to OtherDate at 7; MAX is 8, the number of periods before
 * it.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    using System;//枚举值不能变，与界面和网页编绑定

    public enum ReportTimeType
    {
        LastDay,
        Today,
        LastWeek,
        ThisWeek,
        LastMonth,
        ThisMonth,
        OtherMonth,
        OtherDate,
        MAX
    }
}
