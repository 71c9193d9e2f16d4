/*
 * Specializes PageWriterBase so that flags on a Page choose between the generic procedures and two
 * narrower ones: fetch-all for one site, and a bare count increment.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers
{
	public class PageWriter : PageWriterBase
	{
		/// <summary>
		/// Both conditions must hold to narrow the fetch to one site. For example, FindBySiteID
		/// true with SiteID 0 still returns the unfiltered fetch-all procedure. Because the method
		/// is declared with new, calls through PageWriterBase get the base version instead.
		/// </summary>
		public new static StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure CreateFetchAllPagesStoredProcedure(Page page)
		{
			StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure fetchAllPagesStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure();
			if(page != null)
			{
				if(page.FindBySiteID && page.SiteID > 0)
				{
					fetchAllPagesStoredProcedure.ProcedureName = "Page_FetchAllForSite";
					fetchAllPagesStoredProcedure.Parameters = SqlParameterHelper.CreateSqlParameters("@SiteID", page.SiteID);
				}
			}
			return fetchAllPagesStoredProcedure;
		}

		public new static StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure CreateUpdatePageStoredProcedure(Page page)
		{
			StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure updatePageStoredProcedure = null;
			if(page != null)
			{
				updatePageStoredProcedure = new StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure();
				if(page.IncrementCount)
				{
					updatePageStoredProcedure.ProcedureName = "Page_IncrementCount";
					updatePageStoredProcedure.Parameters = SqlParameterHelper.CreateSqlParameters("@PageID", page.PageID);
				}
				else
				{
					updatePageStoredProcedure.Parameters = CreateUpdateParameters(page);
				}
			}
			return updatePageStoredProcedure;
		}
	}
}
