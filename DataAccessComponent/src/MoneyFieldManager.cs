/*
 * Handles money field records for the data layer. Fetch and find run a procedure into a DataSet
 * through DataHelper and convert it with MoneyFieldReader, while insert, update and delete forward
 * the procedure to DataHelper. A connector that is null or not Connected makes every method return
 * its default (null, -1 or false) without reaching the helper.
 */
using Microsoft.ApplicationBlocks.Data; 
using System.Data;
using System.Data.SqlClient;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.DataManager.Readers;
namespace DataAccessComponent.DataManager{ 
    public class MoneyFieldManager
    {
        private    DataManager dataManager;
        /// <summary>
        /// Set by Init to a new DataHelper; the data methods never null-check it.
        /// </summary>
        private    DataHelper dataHelper; 
    
        /// <summary>
        /// Stores the argument as given, null included, then builds the helper.
        /// </summary>
        public MoneyFieldManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            Init();
        }
        /// <summary>
        /// Four exits give null: no connector, not connected, a null data set, or a null first
        /// table.
        /// </summary>
        public MoneyFieldCollection FetchAllMoneyFields(FetchAllMoneyFieldsStoredProcedure fetchAllMoneyFieldsProc, DataConnector databaseConnector)
        {
            MoneyFieldCollection moneyFieldCollection = null;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllMoneyFieldsProc, databaseConnector);
                if (dataSet != null)
                {
                    DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);
                    if (dataTable != null)
                    {
                        // Only the rows of the table ReturnFirstTable picks become MoneyField
                        // objects.
                        moneyFieldCollection = DataAccessComponent.DataManager.Readers.MoneyFieldReader.LoadCollection(dataTable);
                    }
                }
            }
            return moneyFieldCollection;
        }
        /// <summary>
        /// Null is returned if the connector check fails or if no data set or row comes back.
        /// </summary>
        public MoneyField FindMoneyField(FindMoneyFieldStoredProcedure findMoneyFieldProc, DataConnector databaseConnector)
        {
            MoneyField moneyField = null;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findMoneyFieldProc, databaseConnector);
                if (dataSet != null)
                {
                    DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);
                    if (dataRow != null)
                    {
                        moneyField = DataAccessComponent.DataManager.Readers.MoneyFieldReader.Load(dataRow);
                    }
                }
            }
            return moneyField;
        }
        /// <summary>
        /// Returns -1 without calling InsertRecord when the connector is missing or disconnected;
        /// otherwise it returns InsertRecord's value.
        /// </summary>
        public int InsertMoneyField(InsertMoneyFieldStoredProcedure insertMoneyFieldProc, DataConnector databaseConnector)
        {
            int rowCount = -1;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                rowCount = this.DataHelper.InsertRecord(insertMoneyFieldProc, databaseConnector);
            }
            return rowCount;
        }
        /// <summary>
        /// True only when the connector passes the check and UpdateRecord returns true.
        /// </summary>
        public bool UpdateMoneyField(UpdateMoneyFieldStoredProcedure updateMoneyFieldProc, DataConnector databaseConnector)
        {
            bool recordUpdated = false;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                recordUpdated = this.DataHelper.UpdateRecord(updateMoneyFieldProc, databaseConnector);
            }
            return recordUpdated;
        }
        /// <summary>
        /// Likewise, true only after the connector check passes and DeleteRecord returns true.
        /// </summary>
        public bool DeleteMoneyField(DeleteMoneyFieldStoredProcedure deleteMoneyFieldProc, DataConnector databaseConnector)
        {
            bool recordDeleted = false;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                recordDeleted = this.DataHelper.DeleteRecord(deleteMoneyFieldProc, databaseConnector);
            }
            return recordDeleted;
        }
        
    
        /// <summary>
        /// Leaving this step out would make DataHelper null, and each data call would throw once
        /// past the guard.
        /// </summary>
        void Init()
        {
            this.DataHelper = new DataHelper();
        }
        
         
       
      
        /// <summary>
        /// Replacing the helper here affects all later calls on this instance.
        /// </summary>
        internal    DataHelper DataHelper
        {
            get {return dataHelper;}
            set {dataHelper = value;}
        }
        internal    DataManager DataManager
        {
            get {return dataManager;}
            set {dataManager = value;}
        }
    
    
    
     
    }
}
