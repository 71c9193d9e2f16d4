/*
 * Fetches all widget views and offers no delete, insert or update. It passes the caller's
 * stored-procedure object to a DataHelper created by Init, after checking that the DataConnector
 * is non-null and connected. The first table of the returned DataSet is converted into a
 * WidgetViewCollection by WidgetViewReader.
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
    public class WidgetViewManager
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
        /// Init sets it, and FetchAllWidgetViews uses it without a null check.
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
        /// Runs Init so the fetch method has a DataHelper to call.
        /// </summary>
        public WidgetViewManager(DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
            this.Init();
        }

        private void Init()
        {
            this.DataHelper=new DataHelper();
        }        


        #region FETCH
        /// <summary>
        /// Returns null when the connector is null or disconnected, when LoadDataSet returns null,
        /// or when ReturnFirstTable returns null. Callers must handle null, since no empty
        /// collection is produced on these paths.
        /// </summary>
        public WidgetViewCollection FetchAllWidgetViews(FetchAllWidgetViewsStoredProcedure fetchAllWidgetViewsProc,DataConnector databaseConnector)
        {
            WidgetViewCollection widgetViewCollection=null;
            if (databaseConnector!=null && databaseConnector.Connected==true)
            {
                DataSet SqlDataSet = this.DataHelper.LoadDataSet(fetchAllWidgetViewsProc, databaseConnector);
                if (SqlDataSet!=null)
                {
                    DataTable resultTable = this.DataHelper.ReturnFirstTable(SqlDataSet);
                    if (resultTable!=null)
                    {
                        widgetViewCollection = WidgetViewReader.LoadCollection(resultTable);
                    }
                }
            }
            return widgetViewCollection;
        }
        #endregion
    }
}
