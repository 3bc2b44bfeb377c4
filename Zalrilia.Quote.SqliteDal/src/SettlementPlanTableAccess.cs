/*
 * Maps settlement plan rows in a SQLite table to SettlementPlan objects and back. The Columns list
 * fixes the column order for reading and writing: GetRow reads by ordinal in that order, and
 * InsertOrUpdate writes values in that order. Select builds a filtered, newest-first query and
 * passes it with its parameters to the base class's Select. InsertOrUpdate creates the table if
 * needed and writes one plan in a single command, turning SQLite errors into a return code.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// Accessor for the settlement plan table in HistoryQuote.db, one row per exchange, sort and
    /// exchange date. Writes go through InsertOrUpdate; the generic commands throw.
    /// </summary>
    class SettlementPlanTableAccess : SqlTableAccess<SettlementPlan>
    {
        /// <summary>
        /// Select uses this name in its FROM clause, but InsertOrUpdate writes the table name
        /// literally, so the two must name the same table.
        /// </summary>
        public override string TableName
        {
            get
            {
                return TableNames.SettlementPlan;
            }
        }

        /// <summary>
        /// InsertOrUpdate reads ConnectionString directly, so it must be set before any write.
        /// </summary>
        public SettlementPlanTableAccess(string sqlConnection, string dataBaseName)
        {
            ConnectionString = sqlConnection;
            DatabaseName = dataBaseName;
        }

        protected override string GetInsertCommand(SettlementPlan creating)
        {
            throw new NotImplementedException();
        }

        protected override string GetUpdateCommand(SettlementPlan editing)
        {
            throw new NotImplementedException();
        }

        protected override string GetDeleteCommand(SettlementPlan removing)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// GetRow's ordinals and the REPLACE INTO value list both follow this order, so adding or
        /// moving a column means changing all three places together.
        /// </summary>
        internal const string Columns = "`ExchangeCode`,`Sort`,`ExchangeDate`,`EntryTime`,`SettlementTime`,`OpenTime`,`CloseTime`,`OpenTime2`,`CloseTime2`,`OpenTime3`,`CloseTime3`";

        /// <summary>
        /// Ordinals follow Columns.
        /// </summary>
        protected override SettlementPlan GetRow(SQLiteDataReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            SettlementPlan plan = new SettlementPlan();
            plan.ExchangeCode = SqliteReaderHelp.GetString(reader, 0);
            plan.Sort = SqliteReaderHelp.GetInt32(reader, 1);
            // GetDateTime is called directly because the CREATE statement declares every date and
            // time column NOT NULL.
            plan.ExchangeDate = reader.GetDateTime(2);
            plan.EntryTime = reader.GetDateTime(3);
            plan.SettlementTime = reader.GetDateTime(4);
            plan.OpenTime = reader.GetDateTime(5);
            plan.CloseTime = reader.GetDateTime(6);
            plan.OpenTime2 = reader.GetDateTime(7);
            plan.CloseTime2 = reader.GetDateTime(8);
            plan.OpenTime3 = reader.GetDateTime(9);
            plan.CloseTime3 = reader.GetDateTime(10);
            return plan;
        }

        /// <summary>
        /// A bound of DateTime.MinValue means no bound on that side; both bounds are inclusive on
        /// the exchange date. Newest plans come first, at most topN.
        /// </summary>
        internal SettlementPlan[] Select(string exchangeCode, int sort, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            // Each bound adds its condition only when it is not MinValue. For example, with only
            // endTime set the query checks just ExchangeDate<=@EndTime; @StartTime is still bound
            // but never referenced. A topN of 0 yields LIMIT 0 and no rows, and in SQLite a
            // negative LIMIT means no limit.
            string command = "SELECT " + Columns + " FROM `" + TableName + "`"
                + " WHERE `ExchangeCode`=@ExchangeCode AND `Sort`=@Sort"
                + (startTime == DateTime.MinValue ? "" : " AND `ExchangeDate`>=@StartTime")
                + (endTime == DateTime.MinValue ? "" : " AND `ExchangeDate`<=@EndTime")
                + " ORDER BY `ExchangeDate` DESC LIMIT @TopN;";

            return Select(command, out ret,
                new SQLiteParameter("@ExchangeCode", exchangeCode),
                new SQLiteParameter("@Sort", sort),
                new SQLiteParameter("@StartTime", startTime),
                new SQLiteParameter("@EndTime", endTime),
                new SQLiteParameter("@TopN", (int)topN));
        }

        /// <summary>
        /// Creates the table when it is missing, then replaces the plan of the same exchange, sort
        /// and exchange date.
        /// </summary>
        internal RetMessageCode InsertOrUpdate(SettlementPlan plan)
        {
            // Both statements run as one command text, so the CREATE adds no cost after the first
            // write. The UNIQUE constraint is what REPLACE relies on: a row with the same exchange
            // code, sort and exchange date is deleted and the new row is inserted in its place.
            const string command = @"
CREATE TABLE IF NOT EXISTS `SettlementPlan`(
    `ExchangeCode` varchar(3) NOT NULL,
    `Sort` int NOT NULL,
    `ExchangeDate` datetime NOT NULL,
    `EntryTime` datetime NOT NULL,
    `SettlementTime` datetime NOT NULL,
    `OpenTime` datetime NOT NULL,
    `CloseTime` datetime NOT NULL,
    `OpenTime2` datetime NOT NULL,
    `CloseTime2` datetime NOT NULL,
    `OpenTime3` datetime NOT NULL,
    `CloseTime3` datetime NOT NULL,
    UNIQUE (`ExchangeCode`,`Sort`,`ExchangeDate`));
REPLACE INTO `SettlementPlan`(" + Columns + @")
VALUES (@ExchangeCode,@Sort,@ExchangeDate,@EntryTime,@SettlementTime,@OpenTime,@CloseTime,@OpenTime2,@CloseTime2,@OpenTime3,@CloseTime3);";
            try
            {
                // The parameter names must match the VALUES placeholders. The order of the
                // parameters does not matter, because they are bound by name.
                SQLiteHelper.ExecuteNonQuery(ConnectionString, command, CommandType.Text,
                    new SQLiteParameter("@ExchangeCode", plan.ExchangeCode),
                    new SQLiteParameter("@Sort", plan.Sort),
                    new SQLiteParameter("@ExchangeDate", plan.ExchangeDate),
                    new SQLiteParameter("@EntryTime", plan.EntryTime),
                    new SQLiteParameter("@SettlementTime", plan.SettlementTime),
                    new SQLiteParameter("@OpenTime", plan.OpenTime),
                    new SQLiteParameter("@CloseTime", plan.CloseTime),
                    new SQLiteParameter("@OpenTime2", plan.OpenTime2),
                    new SQLiteParameter("@CloseTime2", plan.CloseTime2),
                    new SQLiteParameter("@OpenTime3", plan.OpenTime3),
                    new SQLiteParameter("@CloseTime3", plan.CloseTime3));
                return RetMessageCode.Success;
            }
            catch (SQLiteException)
            {
                // Only SQLiteException is turned into a return code. Any other exception,
                // including one from a null plan, reaches the caller.
                return RetMessageCode.ExecuteError;
            }
        }
    }
}
