/*
 * Runs the stored procedures that fetch, find, insert, update and delete decimal field records,
 * using one DataHelper per manager and DecimalFieldReader to build business objects from the
 * results. Each data method goes ahead only for a non-null connector whose Connected flag is true;
 * otherwise it returns null, -1 or false without calling the helper. Init is run by the
 * constructor and must create the helper before any data method is used.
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
    public class DecimalFieldManager
    {
        private    DataManager dataManager;
        /// <summary>
        /// Built once by Init and shared by all five data methods of this instance.
        /// </summary>
        private    DataHelper dataHelper; 
    
        /// <summary>
        /// The DataManager argument is stored without a check, so null is accepted here.
        /// </summary>
        public DecimalFieldManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            Init();
        }
        /// <summary>
        /// Gives null, not an empty collection, when the connector check fails, when LoadDataSet
        /// returns null or when ReturnFirstTable finds no table; callers must test for null.
        /// </summary>
        public DecimalFieldCollection FetchAllDecimalFields(FetchAllDecimalFieldsStoredProcedure fetchAllDecimalFieldsProc, DataConnector databaseConnector)
        {
            DecimalFieldCollection decimalFieldCollection = null;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(fetchAllDecimalFieldsProc, databaseConnector);
                if (dataSet != null)
                {
                    DataTable dataTable = this.DataHelper.ReturnFirstTable(dataSet);
                    if (dataTable != null)
                    {
                        decimalFieldCollection = DataAccessComponent.DataManager.Readers.DecimalFieldReader.LoadCollection(dataTable);
                    }
                }
            }
            return decimalFieldCollection;
        }
        /// <summary>
        /// Builds a DecimalField from the single row ReturnFirstRow yields; any failed step leaves
        /// the result null.
        /// </summary>
        public DecimalField FindDecimalField(FindDecimalFieldStoredProcedure findDecimalFieldProc, DataConnector databaseConnector)
        {
            DecimalField decimalField = null;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                DataSet dataSet = this.DataHelper.LoadDataSet(findDecimalFieldProc, databaseConnector);
                if (dataSet != null)
                {
                    DataRow dataRow = this.DataHelper.ReturnFirstRow(dataSet);
                    if (dataRow != null)
                    {
                        decimalField = DataAccessComponent.DataManager.Readers.DecimalFieldReader.Load(dataRow);
                    }
                }
            }
            return decimalField;
        }
        /// <summary>
        /// Returns -1 when the connector is null or disconnected, since InsertRecord is then never
        /// called; otherwise InsertRecord's value is passed through.
        /// </summary>
        public int InsertDecimalField(InsertDecimalFieldStoredProcedure insertDecimalFieldProc, DataConnector databaseConnector)
        {
            int rowCount = -1;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                rowCount = this.DataHelper.InsertRecord(insertDecimalFieldProc, databaseConnector);
            }
            return rowCount;
        }
        /// <summary>
        /// A false result can mean either a skipped call or UpdateRecord reporting no update.
        /// </summary>
        public bool UpdateDecimalField(UpdateDecimalFieldStoredProcedure updateDecimalFieldProc, DataConnector databaseConnector)
        {
            bool recordUpdated = false;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                recordUpdated = this.DataHelper.UpdateRecord(updateDecimalFieldProc, databaseConnector);
            }
            return recordUpdated;
        }
        /// <summary>
        /// Same shape as the update path: false both when the connector check fails and when
        /// DeleteRecord returns false.
        /// </summary>
        public bool DeleteDecimalField(DeleteDecimalFieldStoredProcedure deleteDecimalFieldProc, DataConnector databaseConnector)
        {
            bool recordDeleted = false;
            if (databaseConnector != null && databaseConnector.Connected)
            {
                recordDeleted = this.DataHelper.DeleteRecord(deleteDecimalFieldProc, databaseConnector);
            }
            return recordDeleted;
        }
        
    
        /// <summary>
        /// Without this step DataHelper stays null, and every data method throws a
        /// NullReferenceException once the connector check passes.
        /// </summary>
        void Init()
        {
            this.DataHelper = new DataHelper();
        }
        
         
       
      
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
