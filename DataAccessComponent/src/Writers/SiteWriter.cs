/*
 * Builds the fetch-all-sites procedure object and switches it to a company-scoped procedure when
 * the Site asks for that. Because the method is static, it hides the SiteWriterBase version, so
 * only calls made through SiteWriter apply the filter.
 */
#region :: Using Directives ::

using System;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.BusinessObjects.Collections;
using ObjectLibrary.ExceptionHandling;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

#endregion
namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for SiteWriter.
	/// </summary>
	public class SiteWriter : SiteWriterBase
	{

#region Dynamic String Queries
		/// <summary>
		/// This method constructs the Site_FetchAll stored procedure for a Site object
		/// </summary>
		/// <param name="site"></param>
		public static FetchAllSitesStoredProcedure CreateFetchAllSitesStoredProcedure(Site site) 
		{
			FetchAllSitesStoredProcedure spFetchAll = new FetchAllSitesStoredProcedure();
			if (site != null)
			{
				// Both tests must pass. A null site, or a zero or negative CompanyID, leaves the
				// procedure unfiltered.
				if(site.FetchAllForCompany && site.CompanyID > 0)
				{
					spFetchAll.ProcedureName = "Site_FetchAllForCompany";
					// For example, CompanyID 7 yields a single @CompanyID = 7 parameter.
					spFetchAll.Parameters = SqlParameterHelper.CreateSqlParameters("@CompanyID", site.CompanyID);
				}
			}	

			return spFetchAll;
		}
#endregion
	}
}
