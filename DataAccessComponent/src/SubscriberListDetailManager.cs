/*
 * Gives data access to subscriber list details through four guarded operations (delete, fetch,
 * insert, update). Each one forwards a stored-procedure object that the caller prepared to a
 * DataHelper this instance owns. Before any call, the given DataConnector must be non-null and
 * report Connected. If it fails that check, the method returns false, null or -1 straight away.
 * Fetches turn the first table of the returned DataSet into a SubscriberListDetailCollection, or
 * its first row into a single SubscriberListDetail, through SubscriberListDetailReader. The
 * constructor runs Init, so the helper exists before any operation is called.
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
    public class SubscriberListDetailManager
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
        /// Holds the helper that every operation calls. It is created in Init and has no null check
        /// at use, so replacing it with null makes each call with a connected connector throw.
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
        /// The order matters only in that Init must run before any public method. The constructor
        /// does this, so a freshly built instance already has a DataHelper.
        /// </summary>
        public SubscriberListDetailManager(DataManager dataManagerArg)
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
        /// A false result can mean the connector was null or disconnected, which skips DeleteRecord
        /// entirely, or that DeleteRecord itself returned false.
        /// </summary>
        public bool DeleteSubscriberListDetail(DeleteSubscriberListDetailStoredProcedure deleteSubscriberListDetailProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            // Because of the short-circuiting &&, a null connector never has its Connected
            // property read.
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                  isSuccessful= this.DataHelper.DeleteRecord(deleteSubscriberListDetailProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion

        #region FETCH
        /// <summary>
        /// Each of the three guards falls through to null: an unusable connector, a null DataSet,
        /// or a null first table. So callers get null rather than an empty collection in all three
        /// cases.
        /// </summary>
        public SubscriberListDetailCollection FetchAllSubscriberListDetails(FetchAllSubscriberListDetailsStoredProcedure fetchAllSubscriberListDetailsProc,DataConnector databaseConnector)
        {
            SubscriberListDetailCollection subscriberListDetailCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllSubscriberListDetailsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        subscriberListDetailCollection = SubscriberListDetailReader.LoadCollection(resultTable);
                    }
                }
            }
            return subscriberListDetailCollection;
        }

        /// <summary>
        /// Only the single row from ReturnFirstRow is read into a SubscriberListDetail. The result
        /// stays null when the connector, the DataSet or that row is missing.
        /// </summary>
        public SubscriberListDetail FindSubscriberListDetail(FindSubscriberListDetailStoredProcedure findSubscriberListDetailProc, DataConnector databaseConnector)
        {
            SubscriberListDetail subscriberListDetail = null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(findSubscriberListDetailProc, databaseConnector);
                if (SqlDataSet != null)
                {
                    DataRow resultRow = this.DataHelper.ReturnFirstRow(SqlDataSet);
                    if (resultRow != null)
                    {
                        subscriberListDetail = SubscriberListDetailReader.Load(resultRow);
                    }
                }
            }
            return subscriberListDetail;
        }
        #endregion

        #region INSERT
        public int InsertSubscriberListDetail(InsertSubscriberListDetailStoredProcedure insertSubscriberListDetailProc, DataConnector databaseConnector)
        {
            // -1 marks a skipped insert. When the connector is null or Connected is false,
            // InsertRecord is not called and -1 is returned. Otherwise its return value passes
            // through unchanged.
            int insertCount = -1;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {   
                insertCount = this.DataHelper.InsertRecord(insertSubscriberListDetailProc, databaseConnector);
            }
            return insertCount;
        }
        #endregion

        #region
        /// <summary>
        /// Returns false without calling UpdateRecord when the connector is null or disconnected.
        /// Otherwise it returns whatever UpdateRecord reports.
        /// </summary>
        public bool UpdateSubscriberListDetail(UpdateSubscriberListDetailStoredProcedure updateSubscriberListDetailProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {
                isSuccessful = this.DataHelper.UpdateRecord(updateSubscriberListDetailProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion
    }
}
