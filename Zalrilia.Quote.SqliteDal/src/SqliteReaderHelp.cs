/*
 * Wraps the SQLiteDataReader getters so a NULL column gives null for strings and zero for numbers;
 * each method tests IsDBNull on the same index before the typed read.
 */
using System.Data.SQLite;

namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// Reads columns that allow NULL; a NULL gives the type's default.
    /// </summary>
    static class SqliteReaderHelp
    {
        public static string GetString(SQLiteDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }

        public static int GetInt32(SQLiteDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? 0 : reader.GetInt32(i);
        }

        public static byte GetByte(SQLiteDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? (byte)0 : reader.GetByte(i);
        }

        public static long GetInt64(SQLiteDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? 0 : reader.GetInt64(i);
        }

        public static decimal GetDecimal(SQLiteDataReader reader, int i)
        {
            // A NULL and a stored zero both come back as 0 here.
            return reader.IsDBNull(i) ? 0 : reader.GetDecimal(i);
        }
    }
}
