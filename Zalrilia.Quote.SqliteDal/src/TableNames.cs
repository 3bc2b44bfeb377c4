/*
 * SQLite table names, kept as constants; const values are compiled into every assembly that uses
 * them.
 */
namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// 数据表名
    /// </summary>
    static class TableNames
    {
        public const string GoodsProperty = "GoodsProperty";
        public const string SettlementPlan = "SettlementPlan";
        public const string CycleQuote = "CycleQuote";
    }
}
