using System.Data;
using System.Data.SQLite;

namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// Runs SQL on SQLite. Calls given a connection string open and close their own connection.
    /// </summary>
    static class SQLiteHelper
    {
        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType = CommandType.Text, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                return ExecuteNonQuery(connection, commandText, commandType, parameters);
            }
        }

        public static int ExecuteNonQuery(SQLiteConnection connection, string commandText, CommandType commandType = CommandType.Text, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand command = new SQLiteCommand(commandText, connection))
            {
                command.CommandType = commandType;
                command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null when the command fails, e.g. on a missing table. Disposing the reader
        /// closes its connection.
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string connectionString, string commandText, params SQLiteParameter[] parameters)
        {
            SQLiteConnection connection = new SQLiteConnection(connectionString);
            try
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand(commandText, connection);
                command.Parameters.AddRange(parameters);
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SQLiteException)
            {
                connection.Dispose();
                return null;
            }
        }
    }
}
