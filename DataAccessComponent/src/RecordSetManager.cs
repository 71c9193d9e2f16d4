/*
 * Runs delete, fetch, insert and update requests for record sets by passing stored-procedure
 * objects built by the caller to a DataHelper that the constructor creates. Each public method
 * first checks that the given DataConnector exists and reports Connected. If it does not, the
 * method returns a default value (false, null or -1) and never touches DataHelper. Fetches get
 * back a DataSet, and RecordSetReader turns its first table or first row into business objects.
 * The DataHelper belongs to this instance and is set once, by Init, while the object is built.
 */
using ObjectLibrary.BusinessObjects;
using System.Data;
using System.Data.SqlClient;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.DataManager.Readers;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager
{
    public class RecordSetManager
    {
        internal DataManager DataManager
        {
            get
            {
                return dataManager;
            }
            set
            {
                dataManager = value;
            }

        }
        /// <summary>
        /// Init sets this during construction. The public methods use it without a null check, so
        /// assigning null here makes any later call with a connected connector throw a
        /// NullReferenceException.
        /// </summary>
        internal DataHelper DataHelper
        {
            get
            {
                return dataHelper;
            }
            set
            {
                dataHelper = value;
            }
        }

        private DataManager dataManager;
        private DataHelper dataHelper;

        /// <summary>
        /// Stores the DataManager and then calls Init, so DataHelper is set before any public
        /// method can run.
        /// </summary>
        public RecordSetManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            this.Init();
        }

        private void Init()
        {
            this.DataHelper=new DataHelper();
        }        

        #region DELETE
        /// <summary>
        /// A false result covers two cases: the call was skipped because the connector was null or
        /// disconnected, or DataHelper.DeleteRecord reported the delete as unsuccessful.
        /// </summary>
        public bool DeleteRecordSet(DeleteRecordSetStoredProcedure deleteRecordSetProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            // The && short-circuits, so Connected is read only when databaseConnector is not null.
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                  isSuccessful= this.DataHelper.DeleteRecord(deleteRecordSetProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion

        #region FETCH
        /// <summary>
        /// Returns null, not an empty collection, when the connector is unusable, LoadDataSet gives
        /// null, or ReturnFirstTable gives null. Only the table that ReturnFirstTable picks is
        /// passed to RecordSetReader.
        /// </summary>
        public RecordSetCollection FetchAllRecordSets(FetchAllRecordSetsStoredProcedure fetchAllRecordSetsProc,DataConnector databaseConnector)
        {
            RecordSetCollection recordSetCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllRecordSetsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        recordSetCollection = RecordSetReader.LoadCollection(resultTable);
                    }
                }
            }
            return recordSetCollection;
        }

        /// <summary>
        /// Returns null when nothing can be read. RecordSetReader.Load receives only the row that
        /// ReturnFirstRow returns, so this method ignores any other rows the procedure produces.
        /// </summary>
        public RecordSet FindRecordSet(FindRecordSetStoredProcedure findRecordSetProc, DataConnector databaseConnector)
        {
            RecordSet recordSet = null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(findRecordSetProc, databaseConnector);
                if (SqlDataSet != null)
                {
                    DataRow resultRow = this.DataHelper.ReturnFirstRow(SqlDataSet);
                    if (resultRow != null)
                    {
                        recordSet = RecordSetReader.Load(resultRow);
                    }
                }
            }
            return recordSet;
        }
        #endregion

        #region INSERT
        public int InsertRecordSet(InsertRecordSetStoredProcedure insertRecordSetProc, DataConnector databaseConnector)
        {
            // -1 is the result for a missing or disconnected connector. For example, Connected set
            // to false yields -1 without calling InsertRecord. Otherwise the method returns
            // whatever InsertRecord returns.
            int insertCount = -1;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {   
                insertCount = this.DataHelper.InsertRecord(insertRecordSetProc, databaseConnector);
            }
            return insertCount;
        }
        #endregion

        #region
        /// <summary>
        /// Uses the same guard as the delete: it returns false without calling UpdateRecord when
        /// the connector is null or not connected, and otherwise returns UpdateRecord's result
        /// unchanged.
        /// </summary>
        public bool UpdateRecordSet(UpdateRecordSetStoredProcedure updateRecordSetProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {
                isSuccessful = this.DataHelper.UpdateRecord(updateRecordSetProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion
    }
}
