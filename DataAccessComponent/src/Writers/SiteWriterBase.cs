using System.Data.SqlClient;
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

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for SiteWriterBase.
	/// </summary>
	public class SiteWriterBase
	{
		#region :: Primary Key ::
		/// <summary>
		/// This method returns the primary key parameter for the Site object
		/// </summary>
		/// <param name="site"></param> 
		internal static SqlParameter[] CreatePrimaryKeyParameter(Site site)
		{
			// Always one slot; for a null site the slot stays null.
			SqlParameter[] parms = new SqlParameter[1];
			if (site != null)
			{
				SqlParameter parm;
				// The name must match the stored procedure's argument name, because parameters are
				// bound by name.
				parm = new SqlParameter("@SiteID",  site.SiteID);
				parms[0] = parm;
			}
			return parms;
		}
		#endregion
	
		#region :: Delete ::		
		/// <summary>
		/// This method constructs the Site_Delete stored procedure for a Site object
		/// </summary>
		/// <returns></returns>
		public static DeleteSiteStoredProcedure CreateDeleteSiteStoredProcedure(Site site) 
		{
			// This is built even for a null site, in which case the single parameter slot is null.
			DeleteSiteStoredProcedure siteDeleteStoredProcedure = new DeleteSiteStoredProcedure();
			
			siteDeleteStoredProcedure.Parameters = CreatePrimaryKeyParameter(site);
			return siteDeleteStoredProcedure;
		}
		#endregion
		
		#region :: Find ::
		/// <summary>
		/// This method constructs the Site_FindByPrimaryKey stored procedure for a Site object
		/// </summary>
		/// <param name="site"></param>
		public static FindSiteStoredProcedure CreateFindSiteStoredProcedure(Site site) 
		{
			// A null site gives a null procedure, so callers must check the result before use.
			FindSiteStoredProcedure spFind = null;

			if (site != null)
			{
				spFind = new FindSiteStoredProcedure();
				spFind.Parameters = CreatePrimaryKeyParameter(site); 
			}
				
			return spFind;
		}
        #endregion
		
		#region :: Insert ::
		/// <summary>
		/// This method returns the array of SQL Server Stored Procedure parameter objects for the Site_Insert stored procedure
		/// </summary>
		/// <param name="site"></param>
		internal static SqlParameter[] CreateInsertParameters(Site site)
		{
			// Seven slots, one per insert argument; the size and the indexes below must be kept in
			// step.
			SqlParameter[] parms = new SqlParameter[7];
			SqlParameter parm = null;
		
			if (site != null)
			{
				parm = new SqlParameter("@Active",  site.Active);
				parms[0] = parm;
				
				parm = new SqlParameter("@CompanyID",  site.CompanyID);
				parms[1] = parm;
				
				parm = new SqlParameter("@MonthCount",  site.MonthCount);
				parms[2] = parm;
				
				parm = new SqlParameter("@SiteName",  site.SiteName);
				parms[3] = parm;
				
				parm = new SqlParameter("@SiteUrl",  site.SiteUrl);
				parms[4] = parm;
				
				parm = new SqlParameter("@TotalCount",  site.TotalCount);
				parms[5] = parm;
				
				parm = new SqlParameter("@YearCount",  site.YearCount);
				parms[6] = parm;
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the Site_Insert stored procedure for a Site object
		/// </summary>
		/// <param name="site"></param>
		public static InsertSiteStoredProcedure CreateInsertSiteStoredProcedure(Site site) 
		{
			InsertSiteStoredProcedure spInsert = null;
			
			if (site != null)
			{
				spInsert = new InsertSiteStoredProcedure();							
				spInsert.Parameters  = CreateInsertParameters(site);
			}
			
			return spInsert;
		}
		#endregion
		
		#region :: Update ::
		/// <summary>
		/// This method returns the array of SQL Server stored procedure parameter objects for the Site_UpdateAll stored procedure
		/// </summary>
		/// <param name="site"></param>
		internal static SqlParameter[] CreateUpdateParameters(Site site)
		{
			// Eight slots: the seven insert values plus the SiteID key, kept last to pick the row
			// to update.
			SqlParameter[] parms = new SqlParameter[8];
			SqlParameter parm = null;
			if (site != null)
			{
				parm = new SqlParameter("@Active",  site.Active);
				parms[0] = parm;
				
				parm = new SqlParameter("@CompanyID",  site.CompanyID);
				parms[1] = parm;
				
				parm = new SqlParameter("@MonthCount",  site.MonthCount);
				parms[2] = parm;
				
				parm = new SqlParameter("@SiteName",  site.SiteName);
				parms[3] = parm;
				
				parm = new SqlParameter("@SiteUrl",  site.SiteUrl);
				parms[4] = parm;
				
				parm = new SqlParameter("@TotalCount",  site.TotalCount);
				parms[5] = parm;
				
				parm = new SqlParameter("@YearCount",  site.YearCount);
				parms[6] = parm;
				
				parm = new SqlParameter("@SiteID",  site.SiteID);
				parms[7] = parm;
				
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the Site_UpdateAll stored procedure for a Site object
		/// </summary>
		/// <param name="site"></param>
		public static UpdateSiteStoredProcedure CreateUpdateSiteStoredProcedure(Site site) 
		{
			UpdateSiteStoredProcedure spUpdate = null;

			if (site != null)
			{
				spUpdate = new UpdateSiteStoredProcedure();												
				spUpdate.Parameters  = CreateUpdateParameters(site);
			}
			
			return spUpdate;
		}
		#endregion

		#region :: FetchAll ::
		/// <summary>
		/// This method constructs the Site_FetchAll stored procedure for a Site object
		/// </summary>
		/// <param name="site"></param>
		public static FetchAllSitesStoredProcedure CreateFetchAllSitesStoredProcedure(Site site) 
		{
			// The site argument is unused; SiteWriter hides this method with a version that can
			// filter by company.
			FetchAllSitesStoredProcedure spFetchAll = new FetchAllSitesStoredProcedure();
			return spFetchAll;
		}
		#endregion	
	}
}
