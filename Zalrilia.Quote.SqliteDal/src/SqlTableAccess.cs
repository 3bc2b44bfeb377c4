using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// Base class that builds SQL text through the abstract command methods and maps reader rows
    /// through GetRow.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{TableName}")]
    abstract class SqlTableAccess<T> : ITableAccess
        where T : class
    {
        /// <summary>
        /// Gets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public abstract string TableName { get; }

        protected abstract string GetInsertCommand(T creating);

        protected abstract string GetUpdateCommand(T editing);

        protected abstract string GetDeleteCommand(T removing);

        protected abstract T GetRow(SQLiteDataReader reader);

        public string ConnectionString { get; set; }

        public string DatabaseName { get; set; }

        public RetMessageCode Insert(T adding)
        {
            try
            {
                string command = GetInsertCommand(adding);
                SQLiteHelper.ExecuteNonQuery(ConnectionString, command);
                return RetMessageCode.Success;
            }
            catch (SQLiteException ex)
            {
                return RetMessageCode.ExecuteError;
            }
        }

        /// <summary>
        /// Never writes. Reports NotImplementedException for any non-empty array.
        /// </summary>
        public RetMessageCode Insert(T[] adding)
        {
            if (adding == null || adding.Length ==0)
            {
                return RetMessageCode.ParamValueError;
            }

            return RetMessageCode.NotImplementedException;
        }

        public void Update(T editing)
        {
            throw new NotImplementedException();
        }

        public void Update(T[] editing)
        {
            throw new NotImplementedException();
        }

        public void Delete(T removing)
        {
            throw new NotImplementedException();
        }

        public void Delete(T[] removing)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rows that fail to parse are skipped, and ret then reports DataParseError with the rows
        /// that did parse. A null reader gives ExecuteError and null.
        /// </summary>
        public T[] Select(string commandText, out RetMessageCode ret, params SQLiteParameter[] parameters)
        {
            List<T> resultList = new List<T>();
            // 定义一个返回值
            using (SQLiteDataReader reader = SQLiteHelper.ExecuteReader(ConnectionString, commandText, parameters))
            {
                if (reader == null)
                {
                    ret = RetMessageCode.ExecuteError;
                    return null;
                }

                ret = RetMessageCode.Success;
                while (reader.HasRows && reader.Read())
                {
                    // 定义一个数据对象，来接收T

                    T result = null;
                    try
                    {
                        result = GetRow(reader);

                        if (result != null)
                        {
                            resultList.Add(result);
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

            if (resultList == null)
            {
                return null;
            }
            else
            {
                return resultList.ToArray();
            }
        }

        #region Implement ITableAccess
        RetMessageCode ITableAccess.Insert(object adding)
        {
            return Insert((T)adding);
        }

        RetMessageCode ITableAccess.Insert(object[] adding)
        {
            return Insert((T[])adding);
        }

        void ITableAccess.Update(object editing)
        {
            Update((T)editing);
        }

        void ITableAccess.Update(object[] editing)
        {
            Update((T[])editing);
        }

        void ITableAccess.Delete(object removing)
        {
            Delete((T)removing);
        }

        void ITableAccess.Delete(object[] removing)
        {
            Delete((T[])removing);
        }

        object[] ITableAccess.Select(string commandText, out RetMessageCode ret)
        {
            return Select(commandText, out ret);
        }
        #endregion
    }
}
