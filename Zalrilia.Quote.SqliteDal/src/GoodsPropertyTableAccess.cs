/*
 * Stores goods property rows in the main history database. Inserts skip rows that clash with an
 * existing key, updates match on Symbol, and reads map the six selected columns back into
 * GoodsProperty through GetRow. Text values are embedded in the SQL with single quotes doubled by
 * Escape, while Sort and DecimalPlace are written as formatted numbers. InsertIgnore and
 * UpdateGoodsProperty turn any exception into ExecuteError instead of throwing.
 */
using System;
using System.Data.SQLite;
using System.Text;

namespace Zalrilia.Quote.SqliteDal
{
    class GoodsPropertyTableAccess : SqlTableAccess<GoodsProperty>
    {
        public override string TableName
        {
            get
            {
                return TableNames.GoodsProperty;
            }
        }

        public GoodsPropertyTableAccess(string sqlConnection, string dataBaseName)
        {
            this.ConnectionString = sqlConnection;
            this.DatabaseName = dataBaseName;
        }

        protected override string GetInsertCommand(GoodsProperty creating)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string Escape(object value)
        {
            return (string.Empty + value).Replace("'", "''");
        }

        /// <summary>
        /// INSERT OR IGNORE skips, without an error, a row that would break a unique or primary key
        /// constraint, so an existing goods row is left as it was.
        /// </summary>
        protected string GetInsertIgnoreCommand(GoodsProperty adding)
        {
            if (adding == null)
            {
                throw new ArgumentNullException("adding");
            }

            const string command = @"
                                insert or IGNORE into {0}
                                      (`ExchangeCode`
                                      ,`Sort`
                                      ,`GoodsCode`
                                      ,`Symbol`
                                      ,`Name`
                                      ,`DecimalPlace`)
                                values (
                                        '{1}'
                                        ,'{2}'
                                        ,'{3}'
                                        ,'{4}'
                                        ,'{5}'
                                        ,'{6}'
                                        );";
            return string.Format(command
                                    , TableName
                                    , Escape(adding.ExchangeCode)
                                    , adding.Sort
                                    , Escape(adding.GoodsCode)
                                    , Escape(adding.Symbol)
                                    , Escape(adding.Name)
                                    , adding.DecimalPlace);
        }

        protected override string GetUpdateCommand(GoodsProperty editing)
        {
            throw new NotImplementedException();
        }

        protected override string GetDeleteCommand(GoodsProperty removing)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ordinals 0 to 5 hold the listed fields, as DatabaseAccess's goods query selects them.
        /// Column 3 is read directly, so a NULL symbol throws, and the catch in Select counts that
        /// as a parse error.
        /// </summary>
        protected override GoodsProperty GetRow(SQLiteDataReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            GoodsProperty goodsPro = new GoodsProperty();
            goodsPro.ExchangeCode = SqliteReaderHelp.GetString(reader, 0);
            goodsPro.Sort = SqliteReaderHelp.GetInt32(reader, 1);
            goodsPro.GoodsCode = SqliteReaderHelp.GetString(reader, 2);
            // Symbols are upper-cased with the invariant culture when read, whatever case was
            // stored.
            goodsPro.Symbol = reader.GetString(3).ToUpperInvariant();
            goodsPro.Name = SqliteReaderHelp.GetString(reader, 4);
            goodsPro.DecimalPlace = SqliteReaderHelp.GetByte(reader, 5);
            // An empty symbol yields null instead of a GoodsProperty.
            if (string.IsNullOrEmpty(goodsPro.Symbol))
            {
                return null;
            }
            
            return goodsPro;
        }
        
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="adding"></param>
        /// <returns></returns>
        internal RetMessageCode InsertIgnore(GoodsProperty adding)
        {
            // Success only means the statement ran, including the case where IGNORE skipped an
            // existing row. A null argument throws inside the try and becomes ExecuteError.
            try
            {
                string command = GetInsertIgnoreCommand(adding);
                SQLiteHelper.ExecuteNonQuery(ConnectionString, command);
                return RetMessageCode.Success;
            }
            catch 
            {
                return RetMessageCode.ExecuteError;
            }
        }

        /// <summary>
        /// Symbol ({4}) appears only in the WHERE clause, so this updates the other five columns of
        /// the row with that symbol and never changes the symbol itself. UPDATE OR IGNORE skips the
        /// change when it would break a uniqueness constraint.
        /// </summary>
        protected string GetUpdateSelectCommand(GoodsProperty edit)
        {
            if (edit == null)
            {
                throw new ArgumentNullException("edit");
            }
            const string command = @"
                                update or IGNORE {0}
                                   set `ExchangeCode`='{1}'
                                      ,`Sort`='{2}'
                                      ,`GoodsCode`='{3}'                                    
                                      ,`Name`='{5}'
                                      ,`DecimalPlace`='{6}'
                                where `Symbol`='{4}'";
            return string.Format(command
                                , TableName
                                , Escape(edit.ExchangeCode)
                                , edit.Sort
                                , Escape(edit.GoodsCode)
                                , Escape(edit.Symbol)
                                , Escape(edit.Name)
                                , edit.DecimalPlace);
        }

        /// <summary>
        /// Rejects a null goods item or an empty symbol up front. When no row has that symbol, the
        /// update changes nothing and still returns Success.
        /// </summary>
        public RetMessageCode UpdateGoodsProperty(GoodsProperty edit)
        {
            if (edit == null || string.IsNullOrEmpty(edit.Symbol))
            {
                return RetMessageCode.ParamValueError;
            }
            try
            {
                string command = GetUpdateSelectCommand(edit);
                SQLiteHelper.ExecuteNonQuery(ConnectionString, command);
                return RetMessageCode.Success;
            }
            catch
            {
                return RetMessageCode.ExecuteError;
            }
        }
    }
}
