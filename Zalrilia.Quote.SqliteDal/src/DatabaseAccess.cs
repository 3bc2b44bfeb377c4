/*
 * Serves as the public entry point over two kinds of SQLite file under the application's DB
 * folder. The main HistoryQuote.db holds the goods and settlement plan tables, reached through
 * accessors kept in tableList. Each exchange has its own file, named from the first three
 * characters of a symbol, which holds that exchange's bar tables. Each of the four bar methods
 * maps the Cycle value to a CycleExtension suffix, builds the exchange connection string and
 * creates a fresh CycleQuoteTableAccess for that one call. Bar writes go to tables that must
 * already exist; CreateGoods and the count query are the places here that create them.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Data;

namespace Zalrilia.Quote.SqliteDal
{
    public class DatabaseAccess
    {
        #region 数据库链接 SqlConnection sqlCon+ConnectDatabase(string sqlconectString)
        /// <summary>
        /// Formatted together with an exchange code into CreateExchangeCommand, giving for example
        /// HistoryQuoteABC, the same stem as the per-exchange file names.
        /// </summary>
        static readonly string DataBaseName = "HistoryQuote";
        /// <summary>
        /// Set only by ConnectDatabase, so it stays false until that is called and reflects only
        /// the last call.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// Main database file, built once from the application base directory. The GoodsProperty
        /// and SettlementPlan accessors and the CREATE DATABASE step use it.
        /// </summary>
        static readonly string SqlConnectString = "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + "DB\\HistoryQuote.db;New = True;";

        /// <summary>
        /// Holds only the main-database accessors, keyed by TableName. Bar tables are not kept here
        /// because each call builds its own CycleQuoteTableAccess.
        /// </summary>
        DataTableAccessCollection tableList = new DataTableAccessCollection();

        /// <summary>
        /// 初始化数据表
        /// </summary>
        public DatabaseAccess()
        {
            // Later lookups use TableNames.GoodsProperty and TableNames.SettlementPlan, so each
            // accessor's TableName must match those keys. Adding two accessors with the same
            // TableName makes KeyedCollection throw ArgumentException.
            tableList.Add(new GoodsPropertyTableAccess(SqlConnectString , "GoodsProperty"));

            tableList.Add(new SettlementPlanTableAccess(SqlConnectString, "SettlementPlan"));
        }

        /// <summary>
        /// Opens a connection only to test the given string. IsValid is set to true first and goes
        /// back to false only on SQLiteException; any other exception propagates with IsValid still
        /// true.
        /// </summary>
        public RetMessageCode ConnectDatabase(string sqlconectString)
        {
            IsValid = true;
            SQLiteConnection connection = null;
            try
            {
                connection = new SQLiteConnection(sqlconectString);
                var source = connection.DataSource;       
                connection.Open();
                return RetMessageCode.DBConnSuccess;
            }
            catch (SQLiteException ex)
            {
                IsValid = false;
                if (connection != null)
                    connection.Close();
                return RetMessageCode.DBConnError;
            }
        }


        /// <summary>
        /// 初始化表结构,用于创建新的品种表结构
        /// </summary>
        private void InitTableList()
        {
        }
        #endregion 数据库链接 SqlConnection sqlCon+ConnectDatabase(string sqlconectString)

        /// <summary>
        /// 获取历史周期行情信息
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="cycle"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public SaveGoodsCycleInfo GetSaveGoodsQuoteInfo(string symbol, Cycle cycle, out RetMessageCode ret)
        {
            // Requires at least nine characters; the first three are taken as the exchange code
            // that picks the database file.
            if (symbol == null || symbol.Length < 9)
            {
                ret = RetMessageCode.ParamValueError;
                return null;
            }

            // Maps each supported Cycle to its table suffix; any other value gives an empty
            // string, which is rejected next. The same chain appears in the other three bar
            // methods.
            string cycles = cycle == Cycle.Minute1 ? CycleExtension.Minute :
                            cycle == Cycle.Minute5 ? CycleExtension.Minute5 :
                            cycle == Cycle.Minute30 ? CycleExtension.Minute30 :
                            cycle == Cycle.Minute240 ? CycleExtension.Minute240 :
                            cycle == Cycle.Day ? CycleExtension.Day :
                            cycle == Cycle.Week ? CycleExtension.Week :
                            cycle == Cycle.Month ? CycleExtension.Month :
                            cycle == Cycle.Quarter ? CycleExtension.Quarter :
                            cycle == Cycle.Year ? CycleExtension.Year :
                            "";
            if (cycles == "")
            {
                ret = RetMessageCode.ParamValueError;
                return null;
            }

            string exchangecode = symbol.Substring(0,3);

            string commandText = GetConnectSqliteString(exchangecode);
            // The symbol is passed as the DatabaseName; the connection string alone selects the
            // exchange file.
            CycleQuoteTableAccess tableAccess = new CycleQuoteTableAccess(commandText, symbol);

            // Returns the row count and the earliest and latest StartTime of the table; an empty
            // table comes back as null with DataParseError.
            return tableAccess.Select(symbol, cycles, out ret);
        }

        /// <summary>
        /// Runs CREATE DATABASE against the main file first. It then opens the exchange file and
        /// creates one table per CycleExtension suffix inside a transaction. Finally it inserts the
        /// goods row, and the transaction commits only when that insert reports Success.
        /// </summary>
        public RetMessageCode CreateGoods(GoodsProperty goods)
        {
            if (goods == null)
            {
                throw new ArgumentNullException("goods");
            }
            SQLiteTransaction tran = null;
            var ret = RetMessageCode.Success;
            try
            {
                // For exchange code ABC this becomes CREATE DATABASE if not exists
                // `HistoryQuoteABC`.
                var command = string.Format(CreateExchangeCommand, DataBaseName, EscapeIdentifier(goods.ExchangeCode));
                // Escaped once here and passed as {0}, so the nine table names differ only by the
                // raw suffix, e.g. `ZABC123456M5`.
                var symbol = EscapeIdentifier(goods.Symbol);
                SQLiteHelper.ExecuteNonQuery(SqlConnectString, command, CommandType.Text);
                // goods.ExchangeCode selects the exchange file; a null ExchangeCode throws inside
                // GetConnectSqliteString and ends as ExecuteError.
                using (SQLiteConnection con = new SQLiteConnection(this.GetConnectSqliteString(goods.ExchangeCode)))
                {
                    con.Open();
                    tran = con.BeginTransaction();

                    // IF NOT EXISTS lets a repeated call for the same symbol pass over tables that
                    // are already there.
                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Minute);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Minute5);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Minute30);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Minute240);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Day);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Week);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Month);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Quarter);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    command = string.Format(CreateCycleTableCommand, symbol, CycleExtension.Year);
                    SQLiteHelper.ExecuteNonQuery(con, command);

                    // Only five fields are copied. Name stays null, and Escape in the insert turns
                    // it into an empty string.
                    var insertgoods = new GoodsProperty();
                    insertgoods.GoodsCode = goods.GoodsCode;
                    insertgoods.DecimalPlace = goods.DecimalPlace;
                    insertgoods.ExchangeCode = goods.ExchangeCode;
                    insertgoods.Sort = goods.Sort;
                    insertgoods.Symbol = goods.Symbol;

                    var goodsAccess = (GoodsPropertyTableAccess)tableList[TableNames.GoodsProperty];

                    // The insert runs through goodsAccess's own main-database connection string,
                    // not through con. It reports Success even when INSERT OR IGNORE skipped an
                    // existing row.
                    ret = goodsAccess.InsertIgnore(insertgoods);

                    // Commit or rollback here decides only what happened on con.
                    if (ret == RetMessageCode.Success)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }

                }
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    // Closing the connection already rolls back a pending transaction.
                    try { tran.Rollback(); } catch (Exception) { }
                }
                // A null goods throws ArgumentNullException before the try; any failure inside the
                // try is reported as ExecuteError.
                ret = RetMessageCode.ExecuteError;
            }

            return ret;
        }

        /// <summary>
        /// Doubles backticks for use inside a backtick-quoted name; null becomes an empty string.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return (string.Empty + name).Replace("`", "``");
        }

        /// <summary>
        /// For exchange code " ABC " the result is Data Source = &lt;base
        /// directory&gt;DB\HistoryQuoteABC.db;New=True;, because Trim drops the spaces. A null code
        /// throws NullReferenceException.
        /// </summary>
        public string GetConnectSqliteString(string exchangecode)
        {
            return "Data Source = " + AppDomain.CurrentDomain.BaseDirectory + string.Format("DB\\HistoryQuote{0}.db;New=True;", exchangecode.Trim());
        }

        #region 存储历史数据
        #region 历史数据存取命令
        /// <summary>
        /// For each pair of ExchangeCode and Sort, the correlated subquery picks the latest
        /// ExchangeDate. Every plan row on that date is returned, so a pair yields more than one
        /// row when several rows share it.
        /// </summary>
        static readonly string SettlementPlanLastCommand = "SELECT " + SettlementPlanTableAccess.Columns + " FROM `SettlementPlan` p WHERE `ExchangeDate`=(SELECT MAX(`ExchangeDate`) FROM `SettlementPlan` WHERE `ExchangeCode`=p.`ExchangeCode` AND `Sort`=p.`Sort`);";
        /// <summary>
        /// Column order matches the ordinals 0 to 5 read by GoodsPropertyTableAccess.GetRow.
        /// </summary>
        static readonly string GoodsPropertyCommand = "SELECT `ExchangeCode`,`Sort`,`GoodsCode`,`Symbol`,`Name`,`DecimalPlace` FROM `GoodsProperty`;";

        /// <summary>
        /// 插入数据表链接
        /// </summary>
        static readonly string CreateCycleTableCommand = @"
CREATE TABLE IF NOT EXISTS `Z{0}{1}`(	
	`Id` bigint NOT NULL AUTO_INCREMENT,
	`StartTime` datetime NOT NULL,
	`Opened` decimal(18, 4) NOT NULL,
	`Highest` decimal(18, 4) NOT NULL,
	`Lowest` decimal(18, 4) NOT NULL,
	`Closed` decimal(18, 4) NOT NULL,
	`TotalVolume` bigint NULL,
	`TotalTurnover` decimal(19, 2) NULL,
    `HoldVolume` bigint NULL,
    PRIMARY KEY (`Id`),
    UNIQUE KEY `IX_Z{0}{1}` (`StartTime`)
) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=utf8;
        ";

        #endregion 历史数据存取命令



        /// <summary>
        /// 获取最新交收计划
        /// </summary>
        /// <param name="ret"></param>
        /// <returns></returns>
        public SettlementPlan[] GetLastSettlementPlans(out RetMessageCode ret)
        {
            // Runs the fixed latest-plan query through the base Select of the settlement accessor.
            var accessTable = tableList[TableNames.SettlementPlan];

            return (SettlementPlan[])accessTable.Select(SettlementPlanLastCommand, out ret);
        }

        /// <summary>
        /// 获取交收计划对象,按品种代码获取
        /// </summary>
        /// <param name="exchangeCode"></param>
        /// <param name="sort"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="topN"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public SettlementPlan[] GetSettlementPlans(string exchangeCode, int sort, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            // The settlement accessor builds the filter by exchange, sort, time range and row
            // count.
            SettlementPlanTableAccess accessTable = (SettlementPlanTableAccess)tableList[TableNames.SettlementPlan];

            return accessTable.Select(exchangeCode, sort,startTime, endTime, topN, out ret);
        }
      
        /// <summary>
        /// 获取品种代码属性
        /// </summary>
        /// <param name="ret"></param>
        /// <returns></returns>
        public GoodsProperty[] GetGoodsProperty(out RetMessageCode ret)
        {
            var accessTable = tableList[TableNames.GoodsProperty];

            return (GoodsProperty[])accessTable.Select(GoodsPropertyCommand, out ret);
        }

        /// <summary>
        /// 插入或者更新交收计划<see cref="Zalrilia.Quote.Data.SettlementPlan"/>
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        public RetMessageCode InsertOrUpdateSettlementPlan(SettlementPlan plan)
        {
            // A null plan throws here, while the bar methods report bad input through a return
            // code instead.
            if (plan == null)
            {
                throw new ArgumentNullException("plan");
            }
            SettlementPlanTableAccess accessTable = (SettlementPlanTableAccess)tableList[TableNames.SettlementPlan];

            return accessTable.InsertOrUpdate(plan);
        }

        #region 周期行情处理
        /// <summary>
        /// 插入周期行情,包括分钟线,5分钟,3,4小时,日，周线，月线，年线
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="cycle"></param>
        /// <param name="historyCycle"></param>
        /// <returns></returns>
        public RetMessageCode InsertOrUpdateCycle(string symbol, Cycle cycle, HistoryCycle[] historyCycle)
        {
            // Rejects null or empty input with ParamValueError. A symbol of one or two characters
            // passes this check, but Substring below then throws ArgumentOutOfRangeException,
            // which is not caught here.
            if (string.IsNullOrEmpty(symbol) || historyCycle == null || historyCycle.Length == 0)
            {
                return RetMessageCode.ParamValueError;
            }
            string cycles = cycle == Cycle.Minute1 ? CycleExtension.Minute :
                            cycle == Cycle.Minute5 ? CycleExtension.Minute5 :
                            cycle == Cycle.Minute30 ? CycleExtension.Minute30 :
                            cycle == Cycle.Minute240 ? CycleExtension.Minute240 :
                            cycle == Cycle.Day ? CycleExtension.Day :
                            cycle == Cycle.Week ? CycleExtension.Week :
                            cycle == Cycle.Month ? CycleExtension.Month :
                            cycle == Cycle.Quarter ? CycleExtension.Quarter :
                            cycle == Cycle.Year ? CycleExtension.Year :
                            "";
            if (cycles == "")
            {
                return RetMessageCode.ParamValueError;
            }

            string exchangecode = symbol.Substring(0,3);

            string commandText = GetConnectSqliteString(exchangecode);
            CycleQuoteTableAccess tableAccess = new CycleQuoteTableAccess(commandText,symbol);

            // Each bar is written with REPLACE INTO, so a bar whose StartTime already exists in
            // the table is replaced.
            return tableAccess.InsertOrUpdate(symbol, cycles, historyCycle);

        }

        /// <summary>
        /// 获取历史行情数据,可以获取任意周期数据；包括分钟线，小时线，天，周,月,季,年线
        ///     5分钟，半小时,240分(四小时),周、月，季，年K线(周期越大分钟线返回的数量不同)
        /// </summary>
        /// <param name="symbol">代码</param>
        /// <param name="cycle">周期</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="topN">返回条数</param>
        /// <param name="ret">返回结果:
        ///     RetMessageCode.Success，
        ///     RetMessageCode.ExecuteError
        ///     RetMessageCode.DataParseError</param>
        /// <returns></returns>
        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, short topN, out RetMessageCode ret)
        {
            // Unlike the insert and count methods, an unsupported cycle throws ArgumentException
            // here. symbol is not checked, so null throws NullReferenceException at Substring.
            string cycles = cycle == Cycle.Minute1 ? CycleExtension.Minute :
                            cycle == Cycle.Minute5 ? CycleExtension.Minute5 :
                            cycle == Cycle.Minute30 ? CycleExtension.Minute30 :
                            cycle == Cycle.Minute240 ? CycleExtension.Minute240 :
                            cycle == Cycle.Day ? CycleExtension.Day :
                            cycle == Cycle.Week ? CycleExtension.Week :
                            cycle == Cycle.Month ? CycleExtension.Month :
                            cycle == Cycle.Quarter ? CycleExtension.Quarter :
                            cycle == Cycle.Year ? CycleExtension.Year :
                            "";
            if (cycles == "")
            {
                throw new ArgumentException("无法处理的周期：" + cycle,"cycle");
            }

            string exchangecode = symbol.Substring(0,3);

            string commandText = GetConnectSqliteString(exchangecode);
            CycleQuoteTableAccess tableAccess = new CycleQuoteTableAccess(commandText,symbol);

            // The start bound is exclusive and the end bound inclusive, and DateTime.MinValue
            // drops a bound. Rows come newest first, at most topN of them.
            return tableAccess.Select(symbol, cycles, startTime, endTime, topN, out ret);
        }

        /// <summary>
        /// Same as the overload above, but with an inclusive start bound and no row limit.
        /// </summary>
        public HistoryCycle[] GetHistoryCycle(string symbol, Cycle cycle, DateTime startTime, DateTime endTime, out RetMessageCode ret)
        {
            string cycles = cycle == Cycle.Minute1 ? CycleExtension.Minute :
                            cycle == Cycle.Minute5 ? CycleExtension.Minute5 :
                            cycle == Cycle.Minute30 ? CycleExtension.Minute30 :
                            cycle == Cycle.Minute240 ? CycleExtension.Minute240 :
                            cycle == Cycle.Day ? CycleExtension.Day :
                            cycle == Cycle.Week ? CycleExtension.Week :
                            cycle == Cycle.Month ? CycleExtension.Month :
                            cycle == Cycle.Quarter ? CycleExtension.Quarter :
                            cycle == Cycle.Year ? CycleExtension.Year :
                            "";
            if (cycles == "")
            {
                throw new ArgumentException("无法处理的周期：" + cycle, "cycle");
            }

            string exchangecode = symbol.Substring(0, 3);

            string commandText = GetConnectSqliteString(exchangecode);
            CycleQuoteTableAccess tableAccess = new CycleQuoteTableAccess(commandText, symbol);

            return tableAccess.Select(symbol, cycles, startTime, endTime, out ret); ;

        }

        /// <summary>
        /// Formatted with DataBaseName and the escaped exchange code.
        /// </summary>
        static readonly string CreateExchangeCommand = @"
CREATE DATABASE if not exists `{0}{1}`
";
        #endregion 周期行情处理

        static readonly string TikKindDescriptionCommand = "call GetTikKind";


        static readonly string DayQuoteLastCommand = "call GetQuoteDayLast";


        static readonly string GetDefaultSiteCommand = "call GetDefaultSite";

        /// <summary>
        /// 插入数据表链接
        /// </summary>
        static readonly string CreateTikTableCommand = @"
CREATE TABLE IF NOT EXISTS `Z{0}Tik`(
	`Site` char(2) NOT NULL DEFAULT '{1}',
	`Id` bigint NOT NULL AUTO_INCREMENT,
	`AtTime` datetime NOT NULL,
	`Price` decimal(18, 4) NOT NULL,
	`Volume` int NULL,
    `Turnover` decimal(18, 2) NULL,
	`Bid` decimal(18, 4) NULL,
    `BidVolume` int NULL,
	`Ask` decimal(18, 4) NULL,
    `AskVolume` int NULL,
    `HoldVolume` bigint NULL,
	`HoldIncrement` int NULL,
	`TradeDirection` tinyint unsigned NULL,
	`TradeKind` tinyint unsigned NULL,
    PRIMARY KEY (`Id`,`Site`),
    KEY `IX_Z{0}Tik` (`AtTime`)
) ENGINE=InnoDB AUTO_INCREMENT=1 DEFAULT CHARSET=utf8;

        ";




        #endregion 存储历史数据

        #region 更新行情默认网站
       
        /// <summary>
        /// Matches the stored row by Symbol; a null goods or empty symbol returns ParamValueError.
        /// </summary>
        public RetMessageCode UpdateGoodsProperty(GoodsProperty goods)
        {
            var accessTable = (GoodsPropertyTableAccess)tableList[TableNames.GoodsProperty];
            return accessTable.UpdateGoodsProperty(goods);
        }
        #endregion 更新行情默认网站

    }

    /// <summary>
    /// Table-name suffixes per Cycle; for symbol ABC123456 and Minute5 the bar table is
    /// `ZABC123456M5`. Changing a value points reads and writes at tables other than the ones
    /// existing data uses.
    /// </summary>
    static class CycleExtension
    {
        public static readonly string Minute = "M";
        public static readonly string Minute5 = "M5";
        public static readonly string Minute30 = "M30";
        public static readonly string Minute240 = "M240";
        public static readonly string Day = "D";
        public static readonly string Week = "W";
        public static readonly string Month = "Mth";
        public static readonly string Quarter = "Q";
        public static readonly string Year = "Y";
    }



}
