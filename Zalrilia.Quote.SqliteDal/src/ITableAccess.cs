namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// Untyped view of a table accessor, so accessors of different row types share one collection.
    /// </summary>
    interface ITableAccess
    {
        string TableName { get; }

        RetMessageCode Insert(object adding);

        RetMessageCode Insert(object[] adding);

        void Update(object editing);

        void Update(object[] editing);

        void Delete(object removing);

        void Delete(object[] removing);

        object[] Select(string commandText, out RetMessageCode ret);
    }
}
