using System;
using System.Configuration;
using System.Data;

using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// The database connection the managers check through Connected. Open reads the connection
    /// string "CountWidget" from the connectionStrings of the program's config file and tries it;
    /// DataHelper then runs every procedure on that string. Connected stays false until Open
    /// succeeds.
    /// </summary>
    public class DataConnector
    {
        #region Private variables

        private const string ConnectionStringName = "CountWidget";
        private string connectionString;
        private bool connected;

        #endregion

        #region Constructor

        public DataConnector()
        {
        }

        #endregion

        #region Open

        /// <summary>
        /// Returns Connected: false when the setting is missing or the database does not answer.
        /// </summary>
        public bool Open()
        {
            connected = false;
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionStringName];
            if (setting != null)
            {
                connectionString = setting.ConnectionString;
                try
                {
                    SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, "SELECT 1");
                    connected = true;
                }
                catch (Exception)
                {
                    // the database does not answer: the callers report it as not available
                }
            }
            return connected;
        }

        #endregion

        #region Properties

        public bool Connected
        {
            get { return connected; }
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        #endregion
    }
}
