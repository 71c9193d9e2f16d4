/*
 * Gives text fields delete, fetch, insert and update access by passing caller-built
 * stored-procedure objects through a DataHelper made in Init. A null or disconnected DataConnector
 * stops every method before the helper is used, and the method returns false, null or -1 instead.
 * For fetches, LoadDataSet's DataSet is narrowed to its first table or first row, which
 * TextFieldReader converts into a TextFieldCollection or one TextField. The helper is created once
 * per instance, during construction.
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
    public class TextFieldManager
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
        /// Set in Init and used without null checks by every public method, so it must not be
        /// cleared while the manager is in use.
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
        /// Init runs here, which means the DataHelper is in place before a caller can reach any
        /// operation.
        /// </summary>
        public TextFieldManager(DataManager dataManagerArg)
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
        /// Returns false if the connector check fails, in which case DeleteRecord is not called,
        /// and also when DeleteRecord itself returns false.
        /// </summary>
        public bool DeleteTextField(DeleteTextFieldStoredProcedure deleteTextFieldProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            // && stops at a null connector, so Connected is never read on null.
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                  isSuccessful= this.DataHelper.DeleteRecord(deleteTextFieldProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion

        #region FETCH
        /// <summary>
        /// Any failed step leaves the result null: the connector check, a null DataSet, or a null
        /// first table. An empty collection is not substituted.
        /// </summary>
        public TextFieldCollection FetchAllTextFields(FetchAllTextFieldsStoredProcedure fetchAllTextFieldsProc,DataConnector databaseConnector)
        {
            TextFieldCollection textFieldCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllTextFieldsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        textFieldCollection = TextFieldReader.LoadCollection(resultTable);
                    }
                }
            }
            return textFieldCollection;
        }

        /// <summary>
        /// Converts only the row that ReturnFirstRow returns. If the connector, the DataSet or that
        /// row is missing, the result is null.
        /// </summary>
        public TextField FindTextField(FindTextFieldStoredProcedure findTextFieldProc, DataConnector databaseConnector)
        {
            TextField textField = null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(findTextFieldProc, databaseConnector);
                if (SqlDataSet != null)
                {
                    DataRow resultRow = this.DataHelper.ReturnFirstRow(SqlDataSet);
                    if (resultRow != null)
                    {
                        textField = TextFieldReader.Load(resultRow);
                    }
                }
            }
            return textField;
        }
        #endregion

        #region INSERT
        public int InsertTextField(InsertTextFieldStoredProcedure insertTextFieldProc, DataConnector databaseConnector)
        {
            // -1 stands for "not attempted". For a null connector, for example, the method returns
            // -1 and InsertRecord is skipped.
            int insertCount = -1;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {   
                insertCount = this.DataHelper.InsertRecord(insertTextFieldProc, databaseConnector);
            }
            return insertCount;
        }
        #endregion

        #region
        /// <summary>
        /// When the connector is null or disconnected, it returns false without calling
        /// UpdateRecord. Otherwise UpdateRecord's bool is returned as is.
        /// </summary>
        public bool UpdateTextField(UpdateTextFieldStoredProcedure updateTextFieldProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {
                isSuccessful = this.DataHelper.UpdateRecord(updateTextFieldProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion
    }
}
