/*
 * Gives block-list records their database create, read, update and delete calls. Each public
 * method takes a prepared stored-procedure object and a DataConnector, and returns a fixed value
 * when the connector is null or not connected; otherwise it passes the procedure to a DataHelper.
 * Reads go from the loaded DataSet to one table or one row, which BlockListReader turns into
 * business objects. The constructor calls Init so the helper exists before any method uses it.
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
    public class BlockListManager 
    {
        #region Private variables

        private DataManager dataManager;
        /// <summary>
        /// Created once in Init and reused by every call on this instance.
        /// </summary>
        private DataHelper dataHelper;

        #endregion

        #region Constructor

        public BlockListManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            // Runs after the owner is stored, so DataHelper is set before any public method can be
            // called.
            Init();
        }
        #endregion

        #region Delete

        public bool DeleteBlockList(DeleteBlockListStoredProcedure deleteBlockListProc, DataConnector databaseConnector)
        {
            // False covers both a missing connection and a delete that DeleteRecord reports as
            // failed.
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
           
            returnValue = DataHelper.DeleteRecord(deleteBlockListProc, databaseConnector);
            return returnValue;
        }
        
        #endregion

        #region Fetch

        public BlockListCollection FetchAllBlockLists(FetchAllBlockListsStoredProcedure fetchAllBlockListsProc, DataConnector databaseConnector)
        {
            // Null comes back from each of the three early exits, so a caller cannot tell a lost
            // connection from a DataSet with no table.
            BlockListCollection returnValue = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            DataSet ds = DataHelper.LoadDataSet(fetchAllBlockListsProc, databaseConnector);
            if (ds == null)
                return returnValue;

            // The reader sees just the one table ReturnFirstTable hands back, not the whole
            // DataSet.
            DataTable dt = DataHelper.ReturnFirstTable(ds);
            if (dt == null)
                return returnValue;

            returnValue = BlockListReader.LoadCollection(dt);
            return returnValue;
        }

        public BlockList FindBlockList(FindBlockListStoredProcedure findBlockListProc, DataConnector databaseConnector)
        {
            BlockList to = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return to;

            DataSet ds = DataHelper.LoadDataSet(findBlockListProc, databaseConnector);
            if (ds == null)
                return to;

            // The reader gets a single DataRow, so a procedure matching several records still
            // yields one BlockList.
            DataRow dr = DataHelper.ReturnFirstRow(ds);
            if (dr == null)
                return to;

            to = BlockListReader.Load(dr);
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

        public int InsertBlockList(InsertBlockListStoredProcedure insertBlockListProc, DataConnector databaseConnector)
        {

            // -1 marks only the no-connection case here; any other value comes straight from
            // InsertRecord.
            int returnValue = -1;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            returnValue = DataHelper.InsertRecord(insertBlockListProc, databaseConnector);
            return returnValue;
        }

        #endregion

        #region Update

        public bool UpdateBlockList(UpdateBlockListStoredProcedure updateBlockListProc, DataConnector databaseConnector)
        {

            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
            
            returnValue = DataHelper.UpdateRecord(updateBlockListProc, databaseConnector);
            return returnValue;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The internal setter lets code in the same assembly replace the helper after
        /// construction.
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
