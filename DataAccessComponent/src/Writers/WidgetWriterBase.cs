/*
 * Builds stored-procedure objects for widgets and fills their Parameters with SqlParameter arrays
 * read from a Widget. The public factories call internal helpers for the @WidgetID key, the eight
 * insert values and the nine update values. The update array equals the insert array with
 * @WidgetID appended. WidgetWriter reuses CreateUpdateParameters and hides this class's update and
 * fetch-all factories with its own versions.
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
    public class WidgetWriterBase
    {
        #region Private Methods

        #region Create Primary Key Parameter(s)

        /// <summary>
        /// Returns a one-slot array. That slot is null when widget is null.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter( Widget widget )
        {
            SqlParameter[] parameters = new SqlParameter[1];
            if( widget != null )
            {
                SqlParameter parameter = new SqlParameter( "@WidgetID", widget.WidgetID );
                parameters[0] = parameter;
            }
            return parameters;
        }

        #endregion

        #region Create Delete Parameter(s)
         
        /// <summary>
        /// Has no null check, so a null widget gives a procedure whose one parameter slot is null
        /// rather than a null result.
        /// </summary>
        public static DeleteWidgetStoredProcedure CreateDeleteWidgetStoredProcedure( Widget widget )
        {
            DeleteWidgetStoredProcedure deleteWidgetProc = new DeleteWidgetStoredProcedure();
            deleteWidgetProc.Parameters = CreatePrimaryKeyParameter( widget );
            return deleteWidgetProc;
        }

        #endregion

        #region Create Fetch Parameter(s)

        public static FindWidgetStoredProcedure CreateFindWidgetStoredProcedure( Widget widget )
        {
            FindWidgetStoredProcedure findWidgetProc = null;
            if( widget != null )
            {
                findWidgetProc = new FindWidgetStoredProcedure();
                findWidgetProc.Parameters = CreatePrimaryKeyParameter( widget );
            }
            return findWidgetProc;
        }

        #endregion

        #region Create Insert Parameter(s)
        
        /// <summary>
        /// The order is Active, CompanyID, MonthCount, Name, PageID, SiteID, TotalCount, YearCount.
        /// Each value is copied straight from the widget. A null widget yields eight null slots.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters( Widget widget )
        {
            SqlParameter[] parameters = new SqlParameter[8];
            SqlParameter parameter;
            if( widget != null )
            {
                 parameter = new SqlParameter( "@Active", widget.Active );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@CompanyID", widget.CompanyID );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@MonthCount", widget.MonthCount );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@Name", widget.Name );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@PageID", widget.PageID );
                parameters[4] = parameter;
                parameter = new SqlParameter( "@SiteID", widget.SiteID );
                parameters[5] = parameter;
                parameter = new SqlParameter( "@TotalCount", widget.TotalCount );
                parameters[6] = parameter;
                parameter = new SqlParameter( "@YearCount", widget.YearCount );
                parameters[7] = parameter;
            }
            return parameters;
        }


        /// <summary>
        /// Returns null for a null widget. Otherwise it returns an insert procedure with the eight
        /// insert parameters.
        /// </summary>
        public static InsertWidgetStoredProcedure CreateInsertWidgetStoredProcedure( Widget widget )
        {
            InsertWidgetStoredProcedure insertWidgetProc = null;

            if( widget != null )
            {
                insertWidgetProc = new InsertWidgetStoredProcedure();
                insertWidgetProc.Parameters = CreateInsertParameters( widget );
            }

            return insertWidgetProc;
        }

        #endregion

        #region Create Update Parameter(s)

        /// <summary>
        /// Places the eight insert values at indexes 0 to 7 in the same order and the key at index
        /// 8. A null widget leaves nine null slots. WidgetWriter.CreateUpdateWidgetStoredProcedure
        /// also calls this method.
        /// </summary>
        internal static SqlParameter[] CreateUpdateParameters( Widget widget )
        {
            SqlParameter[] parameters = new SqlParameter[9];
            SqlParameter parameter;
            if( widget != null )
            {
                 parameter = new SqlParameter( "@Active", widget.Active );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@CompanyID", widget.CompanyID );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@MonthCount", widget.MonthCount );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@Name", widget.Name );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@PageID", widget.PageID );
                parameters[4] = parameter;
                parameter = new SqlParameter( "@SiteID", widget.SiteID );
                parameters[5] = parameter;
                parameter = new SqlParameter( "@TotalCount", widget.TotalCount );
                parameters[6] = parameter;
                parameter = new SqlParameter( "@YearCount", widget.YearCount );
                parameters[7] = parameter;
                parameter = new SqlParameter( "@WidgetID", widget.WidgetID );
                parameters[8] = parameter;
            }
            return parameters;
        }

		/// <summary>
		/// Returns null for a null widget. Unlike the WidgetWriter version, this one never checks
		/// IncrementCount.
		/// </summary>
		public static UpdateWidgetStoredProcedure CreateUpdateWidgetStoredProcedure( Widget widget )
        {
            UpdateWidgetStoredProcedure updateWidgetProc = null;
            if( widget != null )
            {
                updateWidgetProc = new UpdateWidgetStoredProcedure();
                updateWidgetProc.Parameters = CreateUpdateParameters( widget );
            }
            return updateWidgetProc;
        }

        #endregion

        #region CreateFetchAllStoredProcedure

        /// <summary>
        /// Ignores widget and its page and site filters. Returns a new procedure with no parameters
        /// set here.
        /// </summary>
        public static FetchAllWidgetsStoredProcedure CreateFetchAllWidgetsStoredProcedure(Widget widget)
        {
            FetchAllWidgetsStoredProcedure fetchAllWidgetsProc = new FetchAllWidgetsStoredProcedure();

            return fetchAllWidgetsProc;
        }

        #endregion


    


        #endregion
    }
}
