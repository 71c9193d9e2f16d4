/*
 * Maps boolean-field records to stored-procedure calls. Every public method first checks that the
 * DataConnector exists and reports Connected, returning false, -1 or null when it does not, then
 * delegates to the DataHelper held by the instance. Fetch and find load a DataSet, take one table
 * or one row from it, and hand that to BooleanFieldReader to build the objects returned. Init,
 * called from the constructor, creates the helper before any of these methods can run.
 */
using System.Data;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

using DataAccessComponent.DataManager.Readers;

using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager
{
    public class BooleanFieldManager 
    {
        #region Private variables

        /// <summary>
        /// Supplied by the constructor argument and reachable through the DataManager property.
        /// </summary>
        private DataManager dataManager;
        private DataHelper dataHelper;

        #endregion

        #region Constructor

        public BooleanFieldManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            Init();
        }
        #endregion

        #region Delete

        public bool DeleteBooleanField(DeleteBooleanFieldStoredProcedure deleteBooleanFieldProc, DataConnector databaseConnector)
        {
            // Default result; a false return may mean no connection or a delete that did not
            // succeed.
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
           
            returnValue = DataHelper.DeleteRecord(deleteBooleanFieldProc, databaseConnector);
            return returnValue;
        }
        
        #endregion

        #region Fetch

        public BooleanFieldCollection FetchAllBooleanFields(FetchAllBooleanFieldsStoredProcedure fetchAllBooleanFieldsProc, DataConnector databaseConnector)
        {
            BooleanFieldCollection returnValue = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            // A null DataSet from the helper ends the fetch with a null collection.
            DataSet ds = DataHelper.LoadDataSet(fetchAllBooleanFieldsProc, databaseConnector);
            if (ds == null)
                return returnValue;

            DataTable dt = DataHelper.ReturnFirstTable(ds);
            if (dt == null)
                return returnValue;

            // The table is passed on even with zero rows, so an empty table is left to the reader
            // rather than turned into null here.
            returnValue = BooleanFieldReader.LoadCollection(dt);
            return returnValue;
        }

        public BooleanField FindBooleanField(FindBooleanFieldStoredProcedure findBooleanFieldProc, DataConnector databaseConnector)
        {
            // Stays null alike for no connection, no DataSet or no row.
            BooleanField to = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return to;

            DataSet ds = DataHelper.LoadDataSet(findBooleanFieldProc, databaseConnector);
            if (ds == null)
                return to;

            // However many rows the procedure returns, only the one ReturnFirstRow yields becomes
            // the result.
            DataRow dr = DataHelper.ReturnFirstRow(ds);
            if (dr == null)
                return to;

            to = BooleanFieldReader.Load(dr);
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

        public int InsertBooleanField(InsertBooleanFieldStoredProcedure insertBooleanFieldProc, DataConnector databaseConnector)
        {

            // Returned unchanged only when the connector check fails.
            int returnValue = -1;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            returnValue = DataHelper.InsertRecord(insertBooleanFieldProc, databaseConnector);
            return returnValue;
        }

        #endregion

        #region Update

        public bool UpdateBooleanField(UpdateBooleanFieldStoredProcedure updateBooleanFieldProc, DataConnector databaseConnector)
        {

            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
            
            // The boolean comes straight from UpdateRecord once the connection check passes.
            returnValue = DataHelper.UpdateRecord(updateBooleanFieldProc, databaseConnector);
            return returnValue;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Null until Init assigns it during construction.
        /// </summary>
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
