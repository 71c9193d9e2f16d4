using System.Data;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

using DataAccessComponent.DataManager.Readers;

using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs state stored procedures through its own DataHelper and maps the results to State
    /// objects. When the connector is null or not connected, each method returns its default result
    /// without calling DataHelper.
    /// </summary>
    public class StateManager 
    {
        #region Private variables

        private DataManager dataManager;
        private DataHelper dataHelper;

        #endregion

        #region Constructor

        /// <summary>
        /// Init runs after the manager is stored and sets up the DataHelper that every public
        /// method depends on.
        /// </summary>
        public StateManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            Init();
        }
        #endregion

        #region Delete

        public bool DeleteState(DeleteStateStoredProcedure deleteStateProc, DataConnector databaseConnector)
        {
            // False covers both a missing or closed connection and a delete reported as failed.
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
           
            returnValue = DataHelper.DeleteRecord(deleteStateProc, databaseConnector);
            return returnValue;
        }
        
        #endregion

        #region Fetch

        public StateCollection FetchAllStates(FetchAllStatesStoredProcedure fetchAllStatesProc, DataConnector databaseConnector)
        {
            // Returns null rather than an empty collection when there is no connection, no DataSet
            // or no table, so callers must check for null.
            StateCollection returnValue = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            DataSet ds = DataHelper.LoadDataSet(fetchAllStatesProc, databaseConnector);
            if (ds == null)
                return returnValue;

            DataTable dt = DataHelper.ReturnFirstTable(ds);
            if (dt == null)
                return returnValue;

            returnValue = StateReader.LoadCollection(dt);
            return returnValue;
        }

        public State FindState(FindStateStoredProcedure findStateProc, DataConnector databaseConnector)
        {
            // Only the one row from ReturnFirstRow is mapped to a State. Null means no
            // connection, no DataSet or no row.
            State to = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return to;

            DataSet ds = DataHelper.LoadDataSet(findStateProc, databaseConnector);
            if (ds == null)
                return to;

            DataRow dr = DataHelper.ReturnFirstRow(ds);
            if (dr == null)
                return to;

            to = StateReader.Load(dr);
            return to;
        }
 
        #endregion

        #region Init

        private void Init()
        {
            this.DataHelper = new DataHelper();
        }

        #endregion

        #region Insert

        public int InsertState(InsertStateStoredProcedure insertStateProc, DataConnector databaseConnector)
        {

            // -1 is returned only for a missing or disconnected connector. Otherwise the
            // InsertRecord result comes back unchanged.
            int returnValue = -1;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            returnValue = DataHelper.InsertRecord(insertStateProc, databaseConnector);
            return returnValue;
        }

        #endregion

        #region Update

        public bool UpdateState(UpdateStateStoredProcedure updateStateProc, DataConnector databaseConnector)
        {

            // False is shared by the no-connection case and a failed update.
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
            
            returnValue = DataHelper.UpdateRecord(updateStateProc, databaseConnector);
            return returnValue;
        }
        #endregion

        #region Properties

        internal DataHelper DataHelper
        {
            get { return dataHelper; }
            set { dataHelper = value; }
        }

        internal DataManager DataManager 
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        #endregion
    }
}
