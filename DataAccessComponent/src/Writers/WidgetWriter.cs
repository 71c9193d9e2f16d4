/*
 * Adds widget factories that choose the stored procedure by flags on the Widget. Fetch-all can
 * narrow to one page or one site, and update can switch to a count-increment procedure. Both
 * static methods have the same names and signatures as methods in WidgetWriterBase, so they hide
 * the base versions when called through WidgetWriter. Calls made through WidgetWriterBase still
 * get the base behaviour. The update path reuses the base CreateUpdateParameters for an ordinary
 * update.
 */
#region REFERENCES

using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;
using Microsoft.ApplicationBlocks.Data;

#endregion

namespace DataAccessComponent.DataManager.Writers
{
    public class WidgetWriter : WidgetWriterBase
    {
		/// <summary>
		/// Always returns a procedure, even for a null widget.
		/// </summary>
		public static FetchAllWidgetsStoredProcedure CreateFetchAllWidgetsStoredProcedure(Widget widget)
		{
			FetchAllWidgetsStoredProcedure fetchAllWidgetsProc = new FetchAllWidgetsStoredProcedure();
		    if(widget != null)
		    {
		        // The page filter is checked first. With FindByPageID set and PageID 7,
		        // "Widget_FetchAllForPage" gets @PageID = 7 even if FindBySiteID is also set. A
		        // flag whose ID is 0 or less falls through. If neither case matches, the
		        // constructor's default name and parameters stay.
		        if (widget.FindByPageID && widget.PageID > 0)
		        {
		            fetchAllWidgetsProc.ProcedureName = "Widget_FetchAllForPage";
		            fetchAllWidgetsProc.Parameters = SqlParameterHelper.CreateSqlParameters("@PageID",
		                                                                                    widget.PageID);
		        }
		        else if (widget.FindBySiteID && widget.SiteID > 0)
		        {
		            fetchAllWidgetsProc.ProcedureName = "Widget_FetchAllForSite";
		            fetchAllWidgetsProc.Parameters = SqlParameterHelper.CreateSqlParameters("@SiteID",
		                                                                                    widget.SiteID);
		        }
		    }

		    return fetchAllWidgetsProc;
		}

        #region Constructors
        #region Default Constructor

        #endregion // Default Constructor
        #endregion // Constructors

        #region CreateUpdateStoredProcedure
        /// <summary>
        /// Returns null for a null widget.
        /// </summary>
        public static UpdateWidgetStoredProcedure CreateUpdateWidgetStoredProcedure(Widget widget)
        {
            UpdateWidgetStoredProcedure updateWidgetProc = null;
            if (widget != null)
            {
                updateWidgetProc = new UpdateWidgetStoredProcedure();
                // When IncrementCount is set, only @WidgetID is sent to "Widget_IncrementCount".
                // The return below skips the full parameter set. Otherwise the default procedure
                // name is kept and the nine base update parameters are attached.
                if (widget.IncrementCount)
                {
                    updateWidgetProc.ProcedureName = "Widget_IncrementCount";
                    updateWidgetProc.Parameters = SqlParameterHelper.CreateSqlParameters("@WidgetID",
                                                                                         widget.WidgetID);
                    return updateWidgetProc;
                }
                updateWidgetProc.Parameters = CreateUpdateParameters(widget);
            }
            return updateWidgetProc;
        }
        #endregion
    }
}
