/*
 * Carries out widget delete, fetch, insert and update calls, each of which hands the caller's
 * stored-procedure object to a DataHelper that this instance creates in Init. Every method first
 * requires a non-null DataConnector whose Connected is true. Otherwise it returns false, null or
 * -1 and does no database work. Fetches take the DataSet from LoadDataSet and give its first table
 * or first row to WidgetReader, yielding a WidgetCollection or a single Widget.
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
    public class WidgetManager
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
        /// Created by Init during construction. Because the methods do not check it for null,
        /// replacing it with null makes connected calls throw.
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
        /// Calling Init here ensures the DataHelper exists before any operation is invoked.
        /// </summary>
        public WidgetManager(DataManager dataManagerArg)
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
        /// false means either that the connector check failed, so no delete was tried, or that
        /// DeleteRecord returned false.
        /// </summary>
        public bool DeleteWidget(DeleteWidgetStoredProcedure deleteWidgetProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            // The left operand of && guards the right, so a null connector does not cause a
            // property access on null.
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                  isSuccessful= this.DataHelper.DeleteRecord(deleteWidgetProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion

        #region FETCH
        /// <summary>
        /// Returns null instead of an empty collection when the connector, the DataSet or the first
        /// table is unavailable.
        /// </summary>
        public WidgetCollection FetchAllWidgets(FetchAllWidgetsStoredProcedure fetchAllWidgetsProc,DataConnector databaseConnector)
        {
            WidgetCollection widgetCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllWidgetsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        widgetCollection = WidgetReader.LoadCollection(resultTable);
                    }
                }
            }
            return widgetCollection;
        }

        /// <summary>
        /// Reads just the row from ReturnFirstRow into a Widget. Otherwise it returns null.
        /// </summary>
        public Widget FindWidget(FindWidgetStoredProcedure findWidgetProc, DataConnector databaseConnector)
        {
            Widget widget = null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(findWidgetProc, databaseConnector);
                if (SqlDataSet != null)
                {
                    DataRow resultRow = this.DataHelper.ReturnFirstRow(SqlDataSet);
                    if (resultRow != null)
                    {
                        widget = WidgetReader.Load(resultRow);
                    }
                }
            }
            return widget;
        }
        #endregion

        #region INSERT
        public int InsertWidget(InsertWidgetStoredProcedure insertWidgetProc, DataConnector databaseConnector)
        {
            // -1 signals that the insert was skipped. A disconnected connector, for example,
            // returns -1 without calling InsertRecord.
            int insertCount = -1;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {   
                insertCount = this.DataHelper.InsertRecord(insertWidgetProc, databaseConnector);
            }
            return insertCount;
        }
        #endregion

        #region
        /// <summary>
        /// Returns false without calling UpdateRecord if the connector is null or not connected.
        /// Otherwise it returns UpdateRecord's result.
        /// </summary>
        public bool UpdateWidget(UpdateWidgetStoredProcedure updateWidgetProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
            if (databaseConnector != null && databaseConnector.Connected == true)
            {
                isSuccessful = this.DataHelper.UpdateRecord(updateWidgetProc, databaseConnector);
            }
            return isSuccessful;
        }
        #endregion
    }
}
