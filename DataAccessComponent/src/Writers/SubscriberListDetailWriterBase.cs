using System;
using System.Data;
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
	/// Summary description for SubscriberListDetailWriterBase.
	/// </summary>
	public class SubscriberListDetailWriterBase
	{
		#region :: Primary Key ::
		/// <summary>
		/// This method returns the primary key parameter for the SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param> 
		internal static SqlParameter[] CreatePrimaryKeyParameter(SubscriberListDetail subscriberListDetail)
		{
			// Always one slot; for a null entry the slot stays null.
			SqlParameter[] parms = new SqlParameter[1];
			if (subscriberListDetail != null)
			{
				SqlParameter parm;
				parm = new SqlParameter("@SubscriberListDetailID",  subscriberListDetail.SubscriberListDetailID);
				parms[0] = parm;
			}
			return parms;
		}
		#endregion
	
		#region :: Delete ::		
		/// <summary>
		/// This method constructs the SubscriberListDetail_Delete stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <returns></returns>
		public static DeleteSubscriberListDetailStoredProcedure CreateDeleteSubscriberListDetailStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			// This is built even for a null entry, leaving a single null parameter slot.
			// SubscriberListDetailWriter hides this method.
			DeleteSubscriberListDetailStoredProcedure subscriberListDetailDeleteStoredProcedure = new DeleteSubscriberListDetailStoredProcedure();
			
			subscriberListDetailDeleteStoredProcedure.Parameters = CreatePrimaryKeyParameter(subscriberListDetail);
			return subscriberListDetailDeleteStoredProcedure;
		}
		#endregion
		
		#region :: Find ::
		/// <summary>
		/// This method constructs the SubscriberListDetail_FindByPrimaryKey stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static FindSubscriberListDetailStoredProcedure CreateFindSubscriberListDetailStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			// A null entry gives a null procedure, so callers must check the result before use.
			FindSubscriberListDetailStoredProcedure spFind = null;

			if (subscriberListDetail != null)
			{
				spFind = new FindSubscriberListDetailStoredProcedure();
				spFind.Parameters = CreatePrimaryKeyParameter(subscriberListDetail); 
			}
				
			return spFind;
		}
        #endregion
		
		#region :: Insert ::
		/// <summary>
		/// This method returns the array of SQL Server Stored Procedure parameter objects for the SubscriberListDetail_Insert stored procedure
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		internal static SqlParameter[] CreateInsertParameters(SubscriberListDetail subscriberListDetail)
		{
			// Six slots, one per insert argument; the size and indexes must change together.
			SqlParameter[] parms = new SqlParameter[6];
			SqlParameter parm = null;
		
			if (subscriberListDetail != null)
			{
				parm = new SqlParameter("@CompanyID",  subscriberListDetail.CompanyID);
				parms[0] = parm;
				
				// The type is set to SmallDateTime explicitly so the value is sent in that type.
				parm = new SqlParameter("@CreatedDate",  SqlDbType.SmallDateTime);
				// Dates before 1900, such as an unset DateTime.MinValue, are sent as 1 Jan 1900 to
				// stay within SmallDateTime range. For example, year 0001 becomes 1900-01-01.
				if (!(subscriberListDetail.CreatedDate.Year < 1900))
				{
					parm.Value = subscriberListDetail.CreatedDate; 
				}
				else
				{
					parm.Value = new DateTime(1900, 1, 1);	// The minimum value that a SmallDateTime column can hold is 1st Jan 1900 
				}
				parms[1] = parm;
				
				parm = new SqlParameter("@SiteID",  subscriberListDetail.SiteID);
				parms[2] = parm;
				
				parm = new SqlParameter("@SubscriberListID",  subscriberListDetail.SubscriberListID);
				parms[3] = parm;
				
				parm = new SqlParameter("@ToEmail",  subscriberListDetail.ToEmail);
				parms[4] = parm;
				
				parm = new SqlParameter("@ToName",  subscriberListDetail.ToName);
				parms[5] = parm;
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the SubscriberListDetail_Insert stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static InsertSubscriberListDetailStoredProcedure CreateInsertSubscriberListDetailStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			InsertSubscriberListDetailStoredProcedure spInsert = null;
			
			if (subscriberListDetail != null)
			{
				spInsert = new InsertSubscriberListDetailStoredProcedure();							
				spInsert.Parameters  = CreateInsertParameters(subscriberListDetail);
			}
			
			return spInsert;
		}
		#endregion
		
		#region :: Update ::
		/// <summary>
		/// This method returns the array of SQL Server stored procedure parameter objects for the SubscriberListDetail_UpdateAll stored procedure
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		internal static SqlParameter[] CreateUpdateParameters(SubscriberListDetail subscriberListDetail)
		{
			// Seven slots: the six insert values plus the key, kept last to pick the row to
			// update.
			SqlParameter[] parms = new SqlParameter[7];
			SqlParameter parm = null;
			if (subscriberListDetail != null)
			{
				parm = new SqlParameter("@CompanyID",  subscriberListDetail.CompanyID);
				parms[0] = parm;
				
				parm = new SqlParameter("@CreatedDate",  SqlDbType.SmallDateTime);
				if (!(subscriberListDetail.CreatedDate.Year < 1900))
				{
					parm.Value = subscriberListDetail.CreatedDate; 
				}
				else
				{
					parm.Value = new DateTime(1900, 1, 1);	// The minimum value that a SmallDateTime column can hold is 1st Jan 1900 
				}
				parms[1] = parm;
				
				parm = new SqlParameter("@SiteID",  subscriberListDetail.SiteID);
				parms[2] = parm;
				
				parm = new SqlParameter("@SubscriberListID",  subscriberListDetail.SubscriberListID);
				parms[3] = parm;
				
				parm = new SqlParameter("@ToEmail",  subscriberListDetail.ToEmail);
				parms[4] = parm;
				
				parm = new SqlParameter("@ToName",  subscriberListDetail.ToName);
				parms[5] = parm;
				
				parm = new SqlParameter("@SubscriberListDetailID",  subscriberListDetail.SubscriberListDetailID);
				parms[6] = parm;
				
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the SubscriberListDetail_UpdateAll stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static UpdateSubscriberListDetailStoredProcedure CreateUpdateSubscriberListDetailStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			UpdateSubscriberListDetailStoredProcedure spUpdate = null;

			if (subscriberListDetail != null)
			{
				spUpdate = new UpdateSubscriberListDetailStoredProcedure();												
				spUpdate.Parameters  = CreateUpdateParameters(subscriberListDetail);
			}
			
			return spUpdate;
		}
		#endregion

		#region :: FetchAll ::
		/// <summary>
		/// This method constructs the SubscriberListDetail_FetchAll stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static FetchAllSubscriberListDetailsStoredProcedure CreateFetchAllSubscriberListDetailsStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			// The argument is unused; SubscriberListDetailWriter hides this method with a
			// filtering version.
			FetchAllSubscriberListDetailsStoredProcedure spFetchAll = new FetchAllSubscriberListDetailsStoredProcedure();
			return spFetchAll;
		}
		#endregion	
	}
}
