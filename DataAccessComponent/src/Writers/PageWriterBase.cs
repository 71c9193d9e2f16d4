/*
 * Builds delete, find, insert, update and fetch-all stored-procedure objects for Page records.
 * Each factory creates the matching StoredProcedureManager type and sets Parameters from an
 * internal helper that turns Page properties into named SqlParameters. The insert set holds eight
 * values, and the update set repeats them in the same order and appends the key. PageWriter calls
 * CreateUpdateParameters from its own update factory.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class PageWriterBase
	{
		internal static SqlParameter[] CreatePrimaryKeyParameter(Page page)
		{
			SqlParameter[] pk = new SqlParameter[1];
			if(page != null)
			{
				SqlParameter param = new SqlParameter("@PageID", page.PageID);
				pk[0] = param;
			}
			return pk;
		}

		/// <summary>
		/// There is no null check, so a null page still yields a delete procedure whose only
		/// parameter slot is null.
		/// </summary>
		public static StoredProcedureManager.DeleteProcedures.DeletePageStoredProcedure CreateDeletePageStoredProcedure(Page page)
		{
			StoredProcedureManager.DeleteProcedures.DeletePageStoredProcedure deletePageStoredProcedure = new StoredProcedureManager.DeleteProcedures.DeletePageStoredProcedure();
			deletePageStoredProcedure.Parameters = CreatePrimaryKeyParameter(page);
			return deletePageStoredProcedure;
		}

		public static StoredProcedureManager.FetchProcedures.FindPageStoredProcedure CreateFindPageStoredProcedure(Page page)
		{
			StoredProcedureManager.FetchProcedures.FindPageStoredProcedure findPageStoredProcedure = null;
			if(page != null)
			{
				findPageStoredProcedure = new StoredProcedureManager.FetchProcedures.FindPageStoredProcedure();
				findPageStoredProcedure.Parameters = CreatePrimaryKeyParameter(page);
			}
			return findPageStoredProcedure;
		}

		/// <summary>
		/// Eight values go into slots 0 to 7, in alphabetical order by parameter name, and PageID
		/// is excluded. A null page leaves all eight slots null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters(Page page)
		{
			SqlParameter[] parameters = new SqlParameter[8];
			SqlParameter parameter = null;
			if(page != null)
			{
				parameter = new SqlParameter("@Active", page.Active);
				parameters[0] = parameter;

				parameter = new SqlParameter("@CompanyID", page.CompanyID);
				parameters[1] = parameter;

				parameter = new SqlParameter("@MonthCount", page.MonthCount);
				parameters[2] = parameter;

				parameter = new SqlParameter("@Name", page.Name);
				parameters[3] = parameter;

				parameter = new SqlParameter("@PageUrl", page.PageUrl);
				parameters[4] = parameter;

				parameter = new SqlParameter("@SiteID", page.SiteID);
				parameters[5] = parameter;

				parameter = new SqlParameter("@TotalCount", page.TotalCount);
				parameters[6] = parameter;

				parameter = new SqlParameter("@YearCount", page.YearCount);
				parameters[7] = parameter;

			}
			return parameters;
		}

		public static StoredProcedureManager.InsertProcedures.InsertPageStoredProcedure CreateInsertPageStoredProcedure(Page page)
		{
			StoredProcedureManager.InsertProcedures.InsertPageStoredProcedure insertPageStoredProcedure = null;
			if(page != null)
			{
				insertPageStoredProcedure = new StoredProcedureManager.InsertProcedures.InsertPageStoredProcedure();
				insertPageStoredProcedure.Parameters = CreateInsertParameters(page);
			}
			return insertPageStoredProcedure;
		}

		internal static SqlParameter[] CreateUpdateParameters(Page page)
		{
			SqlParameter[] parameters = new SqlParameter[9];
			SqlParameter parameter = null;
			if(page != null)
			{
				parameter = new SqlParameter("@Active", page.Active);
				parameters[0] = parameter;

				parameter = new SqlParameter("@CompanyID", page.CompanyID);
				parameters[1] = parameter;

				parameter = new SqlParameter("@MonthCount", page.MonthCount);
				parameters[2] = parameter;

				parameter = new SqlParameter("@Name", page.Name);
				parameters[3] = parameter;

				parameter = new SqlParameter("@PageUrl", page.PageUrl);
				parameters[4] = parameter;

				parameter = new SqlParameter("@SiteID", page.SiteID);
				parameters[5] = parameter;

				parameter = new SqlParameter("@TotalCount", page.TotalCount);
				parameters[6] = parameter;

				parameter = new SqlParameter("@YearCount", page.YearCount);
				parameters[7] = parameter;

				// The key is appended last so that slots 0 to 7 line up with the insert array.
				parameter = new SqlParameter("@PageID", page.PageID);
				parameters[8] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// A null page gives a null result; otherwise the procedure carries all nine update
		/// parameters.
		/// </summary>
		public static StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure CreateUpdatePageStoredProcedure(Page page)
		{
			StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure updatePageStoredProcedure = null;
			if(page != null)
			{
				updatePageStoredProcedure = new StoredProcedureManager.UpdateProcedures.UpdatePageStoredProcedure();
				updatePageStoredProcedure.Parameters = CreateUpdateParameters(page);
			}
			return updatePageStoredProcedure;
		}

		/// <summary>
		/// The page argument is never read here. PageWriter hides this method to add the per-site
		/// variant.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure CreateFetchAllPagesStoredProcedure(Page page)
		{
			StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure fetchAllPagesStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllPagesStoredProcedure();
			return fetchAllPagesStoredProcedure;
		}
	}
}
