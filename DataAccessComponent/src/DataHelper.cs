using System;
using System.Data;

using Microsoft.ApplicationBlocks.Data;

using DataAccessComponent.StoredProcedureManager;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs stored procedures through SqlHelper on the connector's connection string, and parses the
    /// column values the readers take by position. Errors from the database are not caught here: they
    /// reach the controllers, which log them.
    /// </summary>
    public class DataHelper
    {
        #region Procedures

        /// <summary>
        /// Runs a Find or FetchAll procedure and returns its rows.
        /// </summary>
        public DataSet LoadDataSet(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            return SqlHelper.ExecuteDataset(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
        }

        /// <summary>
        /// Null when the DataSet has no table.
        /// </summary>
        public DataTable ReturnFirstTable(DataSet dataSet)
        {
            DataTable dataTable = null;
            if (dataSet != null && dataSet.Tables.Count > 0)
                dataTable = dataSet.Tables[0];
            return dataTable;
        }

        /// <summary>
        /// Null when the first table has no row.
        /// </summary>
        public DataRow ReturnFirstRow(DataSet dataSet)
        {
            DataRow dataRow = null;
            DataTable dataTable = ReturnFirstTable(dataSet);
            if (dataTable != null && dataTable.Rows.Count > 0)
                dataRow = dataTable.Rows[0];
            return dataRow;
        }

        /// <summary>
        /// Runs an Insert procedure and returns the new identity it selects.
        /// </summary>
        public int InsertRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            object identity = SqlHelper.ExecuteScalar(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            return ParseInteger(identity, 0);
        }

        /// <summary>
        /// True when the procedure reports that it changed a row.
        /// </summary>
        public bool UpdateRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            object rowsChanged = SqlHelper.ExecuteScalar(databaseConnector.ConnectionString, CommandType.StoredProcedure, storedProcedure.ProcedureName, storedProcedure.Parameters);
            return ParseInteger(rowsChanged, 0) > 0;
        }

        /// <summary>
        /// True when the procedure reports that it removed a row.
        /// </summary>
        public bool DeleteRecord(StoredProcedure storedProcedure, DataConnector databaseConnector)
        {
            return UpdateRecord(storedProcedure, databaseConnector);
        }

        #endregion

        #region Parse

        /// <summary>
        /// Each Parse method returns its default for null, DBNull or a value it cannot read.
        /// </summary>
        public static int ParseInteger(object value, int defaultValue)
        {
            int result;
            if (value == null || value == DBNull.Value || !int.TryParse(value.ToString(), out result))
                result = defaultValue;
            return result;
        }

        public static bool ParseBoolean(object value, bool defaultValue)
        {
            bool result;
            if (value == null || value == DBNull.Value || !bool.TryParse(value.ToString(), out result))
                result = defaultValue;
            return result;
        }

        public static string ParseString(object value)
        {
            string result = "";
            if (value != null && value != DBNull.Value)
                result = value.ToString();
            return result;
        }

        public static DateTime ParseDate(object value)
        {
            DateTime result = DateTime.MinValue;
            if (value is DateTime)
                result = (DateTime)value;
            else if (value != null && value != DBNull.Value)
                DateTime.TryParse(value.ToString(), out result);
            return result;
        }

        public static double ParseDouble(object value, double defaultValue)
        {
            double result;
            if (value == null || value == DBNull.Value || !double.TryParse(value.ToString(), out result))
                result = defaultValue;
            return result;
        }

        public static Guid ParseGuid(object value)
        {
            Guid result = Guid.Empty;
            if (value is Guid)
                result = (Guid)value;
            else if (value != null && value != DBNull.Value)
                Guid.TryParse(value.ToString(), out result);
            return result;
        }

        #endregion
    }
}
