/*
 * Reads and writes HistoryCycle rows for one symbol and one cycle. Each pair is stored in its own
 * table, named Z followed by the escaped symbol and the cycle suffix, for example `ZABC123456M5`.
 * Writes turn each HistoryCycle into a REPLACE INTO statement and run them one at a time through
 * SQLiteHelper. Reads build a SELECT string and hand it to the base Select, which maps each row
 * with GetRow. The constructor's connection string picks the SQLite file, so a caller builds one
 * instance per exchange database. A separate count-and-range query reports what a table holds, and
 * it creates the table when no reader comes back.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;

namespace Zalrilia.Quote.SqliteDal
{
    class CycleQuoteTableAccess : SqlTableAccess<HistoryCycle>
    {
        public override string TableName
        {
            get
            {
                return TableNames.CycleQuote;
            }
        }

        /// <summary>
        /// The connection string alone selects the database file; DatabaseName takes whatever the
        /// caller passes, and DatabaseAccess passes the symbol.
        /// </summary>
        public CycleQuoteTableAccess(string sqlConnection, string dataBaseName)
        {
            ConnectionString = sqlConnection;
            DatabaseName = dataBaseName;
        }

        protected override string GetInsertCommand(HistoryCycle creating)
        {
            throw new NotImplementedException();
        }

        protected override string GetUpdateCommand(HistoryCycle editing)
        {
            throw new NotImplementedException();
        }

        protected override string GetDeleteCommand(HistoryCycle removing)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ordinal 0 is Id and is skipped; ordinals 1 to 8 follow the column order of both SELECT
        /// commands below. The five NOT NULL columns are read directly, while the three columns the
        /// table declares NULL go through SqliteReaderHelp.
        /// </summary>
        protected override HistoryCycle GetRow(SQLiteDataReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            HistoryCycle quote = new HistoryCycle();

            quote.StartTime = reader.GetDateTime(1);
            quote.Opened = reader.GetDecimal(2);
            quote.Highest = reader.GetDecimal(3);
            quote.Lowest = reader.GetDecimal(4);
            quote.Closed = reader.GetDecimal(5);

            quote.TotalVolume = SqliteReaderHelp.GetInt64(reader, 6);
            quote.TotalTurnover = SqliteReaderHelp.GetDecimal(reader, 7);
            quote.HoldVolume = SqliteReaderHelp.GetInt64(reader, 8);
            return quote;
        }

        /// <summary>
        /// Doubles each backtick so the name stays inside its backtick-quoted identifier, e.g. a`b
        /// becomes a``b; a null name becomes an empty string through the concatenation.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return (string.Empty + name).Replace("`", "``");
        }

        /// <summary>
        /// Builds one REPLACE INTO statement. StartTime is UNIQUE in the table, so a bar whose
        /// StartTime already exists is deleted and inserted again with a new Id rather than
        /// duplicated. Values are quoted as text, and SQLite's NUMERIC and INTEGER column affinity
        /// stores numeric text as numbers.
        /// </summary>
        private string GetInsertOrUpdateCommand(string exchangeCode, string symbol,string suffix, HistoryCycle waiting)
        {
            const string command = @"
Replace INTO `Z{0}{1}`
           (`StartTime`
           ,`Opened`
           ,`Highest`
           ,`Lowest`
           ,`Closed`
           ,`TotalVolume`
           ,`TotalTurnover`
           ,`HoldVolume`)
     VALUES
           ('{2}'
           ,'{3}'
           ,'{4}'
           ,'{5}'
           ,'{6}'
           ,'{7}'
           ,'{8}'
           ,'{9}'
           ) ;";
            // Decimal and integer values are formatted with the invariant culture. StartTime uses a
            // fixed pattern so that the string comparisons in the SELECT commands order times
            // correctly.
            var commandText = string.Format(CultureInfo.InvariantCulture, command
                                                , EscapeIdentifier(symbol)
                                                    ,EscapeIdentifier(suffix)
                                                , waiting.StartTime.ToString("yyyy-MM-dd HH:mm:ss")
                                                , waiting.Opened
                                                , waiting.Highest
                                                , waiting.Lowest
                                                , waiting.Closed
                                                , waiting.TotalVolume
                                                , waiting.TotalTurnover
                                                , waiting.HoldVolume
                                                );
            return commandText;
        }

        /// <summary>
        /// SQLite form of the bar table. `Id Integer PRIMARY KEY` aliases the rowid, and the UNIQUE
        /// StartTime is what lets REPLACE INTO overwrite an existing bar. In this class it runs
        /// only from the count query below.
        /// </summary>
        static readonly string CreateCycleTableCommand = @"
CREATE TABLE IF NOT EXISTS `Z{0}{1}`(	
	`Id` Integer PRIMARY KEY  NOT NULL,
	`StartTime` datetime NOT NULL UNIQUE,
	`Opened` decimal(18, 4) NOT NULL,
	`Highest` decimal(18, 4) NOT NULL,
	`Lowest` decimal(18, 4) NOT NULL,
	`Closed` decimal(18, 4) NOT NULL,
	`TotalVolume` bigint NULL,
	`TotalTurnover` decimal(19, 2) NULL,
    `HoldVolume` bigint NULL) ; ";



        /// <summary>
        /// Entry point used by DatabaseAccess. suffix is a CycleExtension value, and symbol needs
        /// at least three characters.
        /// </summary>
        internal RetMessageCode InsertOrUpdate(string symbol, string suffix,HistoryCycle[] historyCycle)
        {
            return InsertOrUpdateInternal(symbol,suffix, historyCycle);
        }

        private RetMessageCode InsertOrUpdateInternal(string symbol,string suffix,HistoryCycle[] historyCycle)
        {
            // A null or empty array, symbol or suffix is rejected before any SQL runs.
            if (historyCycle == null || historyCycle.Length == 0 || string.IsNullOrEmpty(symbol) || string.IsNullOrEmpty(suffix))
            {
                return RetMessageCode.ParamValueError;
            }

            try
            {
                // Each bar is a separate statement. The loop stops at the first exception and
                // returns InsertOrUpdateCycleError, and bars already executed are not undone here.
                for (int i = 0; i < historyCycle.Length; i++)
                {
                    var item = historyCycle[i];
                    // For a symbol shorter than three characters, Substring throws
                    // ArgumentOutOfRangeException, which the catch below turns into
                    // InsertOrUpdateCycleError.
                    var commandText = GetInsertOrUpdateCommand(symbol.Substring(0, 3).Trim(), symbol,suffix, item);

                    SQLiteHelper.ExecuteNonQuery(ConnectionString, commandText);

                }
            }
            catch (Exception ex)
            {

                return RetMessageCode.InsertOrUpdateCycleError;
            }

            return RetMessageCode.Success;
        }

        /// <summary>
        /// The start bound is exclusive (&gt;) and the end bound inclusive (&lt;=);
        /// DateTime.MinValue for either drops that bound by putting 1=1 in its place. Example:
        /// one-minute bars with start 10:00 and end 10:05 on the same day return 10:05 down to
        /// 10:01, newest first, cut to topN rows. A topN of 0 returns nothing, and a negative LIMIT
        /// means no limit in SQLite.
        /// </summary>
        private string GetSelectCommand(string symbol,string suffix, DateTime startTime, DateTime endTime, short topN)
        {

            const string command = @"
SELECT `Id`
      ,`StartTime`
      ,`Opened`
      ,`Highest`
      ,`Lowest`
      ,`Closed`
      ,`TotalVolume`
      ,`TotalTurnover`
      ,`HoldVolume`
  FROM `Z{0}{1}`
  where {2} and {3} 
  order by StartTime desc,Id desc limit {4};";
            var commandText = string.Format(command
                                                , EscapeIdentifier(symbol),EscapeIdentifier(suffix)
                                                , startTime == DateTime.MinValue ? "1=1" : " StartTime > '" + startTime.ToString("yyyy-MM-dd HH:mm:ss") + "' "
                                                , endTime == DateTime.MinValue ? "1=1" : " StartTime <= '" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "' "
                                                , topN
                                                );
            return commandText;
        }

        /// <summary>
        /// Unlike the topN overload, the start bound here is inclusive (&gt;=) and there is no
        /// LIMIT. The same 10:00 to 10:05 range therefore returns six one-minute bars.
        /// </summary>
        private string GetSelectCommand(string symbol, string suffix , DateTime startTime, DateTime endTime)
        {
            const string command = @"
SELECT `Id`
      ,`StartTime`
      ,`Opened`
      ,`Highest`
      ,`Lowest`
      ,`Closed`
      ,`TotalVolume`
      ,`TotalTurnover`
      ,`HoldVolume`
  FROM `Z{0}{1}`
  where {2} and {3} 
  order by StartTime desc,Id desc ";
            var commandText = string.Format(command
                                                ,EscapeIdentifier(symbol)
                                                , EscapeIdentifier(suffix)
                                                , startTime == DateTime.MinValue ? "1=1" : " StartTime >= '" + startTime.ToString("yyyy-MM-dd HH:mm:ss") + "' "
                                                , endTime == DateTime.MinValue ? "1=1" : " StartTime <= '" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "' "
                                                );
            return commandText;
        }

        /// <summary>
        /// Both overloads only build the SQL text; mapping and the ret code come from the base
        /// Select.
        /// </summary>
        internal HistoryCycle[] Select(string symbol,string suffix, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            string sqlcmd = GetSelectCommand(symbol,suffix, startTime, endTime, topN);

            return Select(sqlcmd, out ret);
        }

        internal HistoryCycle[] Select(string symbol,string suffix, DateTime startTime, DateTime endTime, out RetMessageCode ret)
        {
            string sqlcmd = GetSelectCommand(symbol,suffix, startTime, endTime);

            return Select(sqlcmd, out ret);
        }

        /// <summary>
        /// 获取历史周期行情信息
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="cycle"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        internal SaveGoodsCycleInfo Select(string symbol, string cycle, out RetMessageCode ret)
        {
            // The aggregate always yields exactly one row: the count, the latest StartTime at
            // ordinal 1 and the earliest at ordinal 2. On an empty table MAX and MIN are NULL, so
            // GetDateTime throws and the method ends with null and DataParseError.
            const string command = @"
       select count(*) as count,max(starttime) as maxtime,min(starttime) as mintime
        from `Z{0}{1}`";

            string commandText = string.Format(command, EscapeIdentifier(symbol), EscapeIdentifier(cycle));
            SaveGoodsCycleInfo saveGoodsQuoteInfo = new SaveGoodsCycleInfo();

            // 定义一个返回值
            using (SQLiteDataReader reader = SQLiteHelper.ExecuteReader(ConnectionString, commandText))
            {
                // When the helper gives no reader, the method tries to create this symbol's table
                // for the cycle with IF NOT EXISTS. It ignores any failure and still returns null
                // with ExecuteError.
                if (reader == null)
                {
                    try
                    {
                        var cmd = string.Format(CreateCycleTableCommand, EscapeIdentifier(symbol), EscapeIdentifier(cycle));
                        SQLiteHelper.ExecuteNonQuery(ConnectionString, cmd);
                    }
                    catch (Exception ex)
                    {

                    }

                    ret = RetMessageCode.ExecuteError;
                    return null;
                }

                // Returns on the first row that parses; a parse failure leaves the loop and
                // reaches the DataParseError return at the end.
                while (reader.HasRows && reader.Read())
                {
                    try
                    {
                        saveGoodsQuoteInfo.Symbol = symbol;
                        saveGoodsQuoteInfo.RecordCount = reader.GetInt64(0);
                        // max(starttime) becomes EndTime and min(starttime) becomes StartTime, so
                        // the pair spans the stored bars.
                        saveGoodsQuoteInfo.EndTime = reader.GetDateTime(1);
                        saveGoodsQuoteInfo.StartTime = reader.GetDateTime(2);

                        if (saveGoodsQuoteInfo != null)
                        {
                            ret = RetMessageCode.Success;
                            return saveGoodsQuoteInfo;
                        }
                        else
                        {
                            ret = RetMessageCode.DataParseError;
                        }
                    }
                    catch (Exception ex)
                    {
                        ret = RetMessageCode.DataParseError;
                    }
                }
            }
            ret = RetMessageCode.DataParseError;
            return null;



        }
    }
}
