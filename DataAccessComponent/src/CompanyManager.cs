/*
 * Performs company record operations by pairing each caller-built stored-procedure object with a
 * DataConnector and running it through DataHelper. A connection guard at the top of every public
 * method returns early with a fixed value: false for delete and update, -1 for insert, null for
 * fetch and find. Read results pass from DataSet to a single table or row and then into
 * CompanyReader. The helper is created only when the constructor calls Init.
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
    public class CompanyManager 
    {
        #region Private variables

        /// <summary>
        /// Set once by the constructor from its argument.
        /// </summary>
        private DataManager dataManager;
        private DataHelper dataHelper;

        #endregion

        #region Constructor

        public CompanyManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            Init();
        }
        #endregion

        #region Delete

        public bool DeleteCompany(DeleteCompanyStoredProcedure deleteCompanyProc, DataConnector databaseConnector)
        {
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
           
            // Whatever DeleteRecord reports is returned unchanged.
            returnValue = DataHelper.DeleteRecord(deleteCompanyProc, databaseConnector);
            return returnValue;
        }
        
        #endregion

        #region Fetch

        /// <summary>
        /// Yields null at any failed step; otherwise the collection CompanyReader builds from the
        /// one table.
        /// </summary>
        public CompanyCollection FetchAllCompanys(FetchAllCompanysStoredProcedure fetchAllCompanysProc, DataConnector databaseConnector)
        {
            CompanyCollection returnValue = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            DataSet ds = DataHelper.LoadDataSet(fetchAllCompanysProc, databaseConnector);
            if (ds == null)
                return returnValue;

            // Any tables the DataSet holds beyond the one returned here never reach the reader.
            DataTable dt = DataHelper.ReturnFirstTable(ds);
            if (dt == null)
                return returnValue;

            returnValue = CompanyReader.LoadCollection(dt);
            return returnValue;
        }

        public Company FindCompany(FindCompanyStoredProcedure findCompanyProc, DataConnector databaseConnector)
        {
            Company to = null;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return to;

            // Same load path as FetchAllCompanys, but this method narrows the DataSet to one row
            // instead of one table.
            DataSet ds = DataHelper.LoadDataSet(findCompanyProc, databaseConnector);
            if (ds == null)
                return to;

            DataRow dr = DataHelper.ReturnFirstRow(ds);
            if (dr == null)
                return to;

            // Only reached with a non-null row; the reader alone decides how the row becomes a
            // Company.
            to = CompanyReader.Load(dr);
            return to;
        }
 
        #endregion

        #region Init

        /// <summary>
        /// Must run before any public method, which the constructor ensures by calling it.
        /// </summary>
        private void Init()
        {
            this.DataHelper = new DataHelper();
        }

        #endregion

        #region Insert

        public int InsertCompany(InsertCompanyStoredProcedure insertCompanyProc, DataConnector databaseConnector)
        {

            // -1 marks a failed connector check; the helper's own result replaces it otherwise.
            int returnValue = -1;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;

            returnValue = DataHelper.InsertRecord(insertCompanyProc, databaseConnector);
            return returnValue;
        }

        #endregion

        #region Update

        public bool UpdateCompany(UpdateCompanyStoredProcedure updateCompanyProc, DataConnector databaseConnector)
        {

            // False unless the connector is live and UpdateRecord returns true.
            bool returnValue = false;

            // If the database connection is failed....
            if (databaseConnector == null || databaseConnector.Connected == false)
                return returnValue;
            
            returnValue = DataHelper.UpdateRecord(updateCompanyProc, databaseConnector);
            return returnValue;
        }
        #endregion

        #region Properties

        internal DataHelper DataHelper
        {
            get { return dataHelper; }
            set { dataHelper = value; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can read or reassign the owner.
        /// </summary>
        internal DataManager DataManager 
        {
            get { return dataManager; }
            set { dataManager = value; }
        }

        #endregion
    }
}
