/*
 * Handles subscriber lists: each public method checks that the supplied DataConnector is non-null
 * and connected, then hands the caller's stored-procedure object to a private DataHelper. Deletes
 * and updates return the helper's bool, and inserts return its int. A failed connector check gives
 * false or -1 with no helper call. Fetch-all and find read the DataSet from LoadDataSet and pass
 * its first table or first row to SubscriberListReader. The constructor calls Init to create the
 * DataHelper, and every operation relies on it afterwards.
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
    public class SubscriberListManager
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
        /// Every database call goes through this helper. Init creates it, and none of the methods
        /// re-check it, so setting it to null breaks each call made with a connected connector.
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
        /// The DataManager is kept as given, and then Init creates the DataHelper before the
        /// constructor returns.
        /// </summary>
        public SubscriberListManager(DataManager dataManagerArg)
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
        /// Returns false in two situations: the connector check fails so no delete is attempted, or
        /// DataHelper.DeleteRecord returns false.
        /// </summary>
        public bool DeleteSubscriberList(DeleteSubscriberListStoredProcedure deleteSubscriberListProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            // Short-circuit evaluation means Connected is only read on a non-null connector.
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                  isSuccessful= this.DataHelper.DeleteRecord(deleteSubscriberListProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion

        #region FETCH
        /// <summary>
        /// The result is null when the connector is unusable, when LoadDataSet returns null, or
        /// when ReturnFirstTable returns null. Callers must test for null rather than for an empty
        /// collection.
        /// </summary>
        public SubscriberListCollection FetchAllSubscriberLists(FetchAllSubscriberListsStoredProcedure fetchAllSubscriberListsProc,DataConnector databaseConnector)
        {
            SubscriberListCollection subscriberListCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllSubscriberListsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        subscriberListCollection = SubscriberListReader.LoadCollection(resultTable);
                    }
                }
            }
            return subscriberListCollection;
        }

        /// <summary>
        /// Builds at most one SubscriberList, from the row ReturnFirstRow gives, and otherwise
        /// leaves the result null.
        /// </summary>
        public SubscriberList FindSubscriberList(FindSubscriberListStoredProcedure findSubscriberListProc, DataConnector databaseConnector)
        {
            SubscriberList subscriberList = null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(findSubscriberListProc, databaseConnector);
                if (SqlDataSet != null)
                {
                    DataRow resultRow = this.DataHelper.ReturnFirstRow(SqlDataSet);
                    if (resultRow != null)
                    {
                        subscriberList = SubscriberListReader.Load(resultRow);
                    }
                }
            }
            return subscriberList;
        }
        #endregion

        #region INSERT
        public int InsertSubscriberList(InsertSubscriberListStoredProcedure insertSubscriberListProc, DataConnector databaseConnector)
        {
            // Starts at -1 so a skipped insert is distinguishable. With Connected false, for
            // example, -1 comes back and InsertRecord never runs.
            int insertCount = -1;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {   
                insertCount = this.DataHelper.InsertRecord(insertSubscriberListProc, databaseConnector);
            }
            return insertCount;
        }
        #endregion

        #region
        /// <summary>
        /// Same connector guard as the other operations. When the check fails it returns false and
        /// UpdateRecord is not called.
        /// </summary>
        public bool UpdateSubscriberList(UpdateSubscriberListStoredProcedure updateSubscriberListProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {
                isSuccessful = this.DataHelper.UpdateRecord(updateSubscriberListProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion
    }
}
