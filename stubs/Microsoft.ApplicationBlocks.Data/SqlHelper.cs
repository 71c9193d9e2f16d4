// Stand-in for Microsoft.ApplicationBlocks.Data.SqlHelper (the Data Access Application Block), which is
// not served here. SQL Server cannot be had either, so it runs the named procedure on PostgreSQL through
// Npgsql: each SqlParameter becomes an NpgsqlParameter of the same name without '@', and with
// CommandType.StoredProcedure Npgsql calls the function of that name (see DataAccessComponent/sql/schema.sql).
// Only the members DataHelper and DataConnector call are here.
using System;
using System.Data;
using System.Data.SqlClient;
using Npgsql;

namespace Microsoft.ApplicationBlocks.Data
{
    /// <summary>
    /// Runs commands on a new pooled connection per call, opened from the connection string passed in.
    /// </summary>
    public sealed class SqlHelper
    {
        private SqlHelper()
        {
        }

        /// <summary>
        /// Runs the command and returns every result set it produces.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// Runs the command and returns the first column of the first row, or null when there is none.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Null entries of the array are skipped and null values are sent as DBNull, as the
        /// application block does; enum values are sent as their underlying number, as SqlClient does.
        /// </summary>
        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            NpgsqlCommand command = new NpgsqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter sqlParameter in commandParameters)
                {
                    if (sqlParameter == null)
                        continue;

                    object value = sqlParameter.Value ?? DBNull.Value;
                    if (value is Enum)
                        value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));

                    command.Parameters.AddWithValue(sqlParameter.ParameterName.TrimStart('@'), value);
                }
            }
            return command;
        }
    }
}
