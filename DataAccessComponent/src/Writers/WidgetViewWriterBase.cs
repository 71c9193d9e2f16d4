/*
 * Offers a single factory for widget views that creates a fetch-all stored procedure. It leaves
 * the procedure's name and parameters as the procedure's constructor sets them.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager.Writers
{
    public class WidgetViewWriterBase
    {
        #region Private Methods

		#region CreateFetchAllStoredProcedure

		/// <summary>
		/// widgetView is not read, so any value, including null, gives the same new procedure.
		/// </summary>
		public static FetchAllWidgetViewsStoredProcedure CreateFetchAllWidgetViewsStoredProcedure(WidgetView widgetView)
        {
            FetchAllWidgetViewsStoredProcedure fetchAllWidgetViewsProc = new FetchAllWidgetViewsStoredProcedure();

            return fetchAllWidgetViewsProc;
        }

        #endregion


    


        #endregion
    }
}
