#region :: Using Directives ::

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

#endregion

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for RecordSetWriterBase.
	/// </summary>
	public class RecordSetWriterBase
	{
		#region :: Primary Key ::
		/// <summary>
		/// This method returns the primary key parameter for the RecordSet object
		/// </summary>
		/// <param name="recordSet"></param> 
		internal static SqlParameter[] CreatePrimaryKeyParameter(RecordSet recordSet)
		{
			// The array always has one slot; for a null record set the slot stays null rather than
			// the array being empty, so callers always receive a one-element array.
			SqlParameter[] parms = new SqlParameter[1];
			if (recordSet != null)
			{
				SqlParameter parm;
				// The parameter name must match the stored procedure's argument name; SqlClient
				// binds by name, not by position.
				parm = new SqlParameter("@RecordSetID",  recordSet.RecordSetID);
				parms[0] = parm;
			}
			return parms;
		}
		#endregion
	
		#region :: Delete ::		
		/// <summary>
		/// This method constructs the RecordSet_Delete stored procedure for a RecordSet object
		/// </summary>
		/// <returns></returns>
		public static DeleteRecordSetStoredProcedure CreateDeleteRecordSetStoredProcedure(RecordSet recordSet) 
		{
			// Unlike Find, Insert and Update, this builds the procedure even for a null record
			// set, so the delete is returned with a single null parameter slot.
			DeleteRecordSetStoredProcedure recordSetDeleteStoredProcedure = new DeleteRecordSetStoredProcedure();
			
			recordSetDeleteStoredProcedure.Parameters = CreatePrimaryKeyParameter(recordSet);
			return recordSetDeleteStoredProcedure;
		}
		#endregion
		
		#region :: Find ::
		/// <summary>
		/// This method constructs the RecordSet_FindByPrimaryKey stored procedure for a RecordSet object
		/// </summary>
		/// <param name="recordSet"></param>
		public static FindRecordSetStoredProcedure CreateFindRecordSetStoredProcedure(RecordSet recordSet) 
		{
			// A null record set yields a null procedure, so callers must check the result before
			// executing it.
			FindRecordSetStoredProcedure spFind = null;

			if (recordSet != null)
			{
				spFind = new FindRecordSetStoredProcedure();
				spFind.Parameters = CreatePrimaryKeyParameter(recordSet); 
			}
				
			return spFind;
		}
        #endregion
		
		#region :: Insert ::
		/// <summary>
		/// This method returns the array of SQL Server Stored Procedure parameter objects for the RecordSet_Insert stored procedure
		/// </summary>
		/// <param name="recordSet"></param>
		internal static SqlParameter[] CreateInsertParameters(RecordSet recordSet)
		{
			// Eleven slots, one per insert argument; if a column is added, this size and the
			// indexes below must change together or an index will be out of range.
			SqlParameter[] parms = new SqlParameter[11];
			SqlParameter parm = null;
		
			if (recordSet != null)
			{
				parm = new SqlParameter("@CompanyID",  recordSet.CompanyID);
				parms[0] = parm;
				
				parm = new SqlParameter("@IsSchema",  recordSet.IsSchema);
				parms[1] = parm;
				
				parm = new SqlParameter("@Name",  recordSet.Name);
				parms[2] = parm;
				
				parm = new SqlParameter("@ParentRecordSetID",  recordSet.ParentRecordSetID);
				parms[3] = parm;
				
				parm = new SqlParameter("@RecordSetListID",  recordSet.RecordSetListID);
				parms[4] = parm;
				
				parm = new SqlParameter("@RecordSetTag",  recordSet.RecordSetTag);
				parms[5] = parm;
				
				parm = new SqlParameter("@SiteID",  recordSet.SiteID);
				parms[6] = parm;
				
				parm = new SqlParameter("@TableName",  recordSet.TableName);
				parms[7] = parm;
				
				// The type is set to SmallDateTime explicitly so the value is sent in that type
				// rather than being inferred from the DateTime.
				parm = new SqlParameter("@TimeStamp",  SqlDbType.SmallDateTime);
				// Dates before 1900, including an unset DateTime.MinValue, are replaced by 1 Jan
				// 1900 so the value stays within SmallDateTime range. For example, year 0001 is
				// sent as 1900-01-01, while 2010-05-03 is sent unchanged.
				if (!(recordSet.TimeStamp.Year < 1900))
				{
					parm.Value = recordSet.TimeStamp; 
				}
				else
				{
					parm.Value = new DateTime(1900, 1, 1);	// The minimum value that a SmallDateTime column can hold is 1st Jan 1900 
				}
				parms[8] = parm;
				
				parm = new SqlParameter("@UserID",  recordSet.UserID);
				parms[9] = parm;
				
				parm = new SqlParameter("@ViewName",  recordSet.ViewName);
				parms[10] = parm;
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the RecordSet_Insert stored procedure for a RecordSet object
		/// </summary>
		/// <param name="recordSet"></param>
		public static InsertRecordSetStoredProcedure CreateInsertRecordSetStoredProcedure(RecordSet recordSet) 
		{
			InsertRecordSetStoredProcedure spInsert = null;
			
			if (recordSet != null)
			{
				spInsert = new InsertRecordSetStoredProcedure();							
				spInsert.Parameters  = CreateInsertParameters(recordSet);
			}
			
			return spInsert;
		}
		#endregion
		
		#region :: Update ::
		/// <summary>
		/// This method returns the array of SQL Server stored procedure parameter objects for the RecordSet_UpdateAll stored procedure
		/// </summary>
		/// <param name="recordSet"></param>
		internal static SqlParameter[] CreateUpdateParameters(RecordSet recordSet)
		{
			// Twelve slots: the same eleven insert values plus the key in the last slot, which
			// identifies the row to update.
			SqlParameter[] parms = new SqlParameter[12];
			SqlParameter parm = null;
			if (recordSet != null)
			{
				parm = new SqlParameter("@CompanyID",  recordSet.CompanyID);
				parms[0] = parm;
				
				parm = new SqlParameter("@IsSchema",  recordSet.IsSchema);
				parms[1] = parm;
				
				parm = new SqlParameter("@Name",  recordSet.Name);
				parms[2] = parm;
				
				parm = new SqlParameter("@ParentRecordSetID",  recordSet.ParentRecordSetID);
				parms[3] = parm;
				
				parm = new SqlParameter("@RecordSetListID",  recordSet.RecordSetListID);
				parms[4] = parm;
				
				parm = new SqlParameter("@RecordSetTag",  recordSet.RecordSetTag);
				parms[5] = parm;
				
				parm = new SqlParameter("@SiteID",  recordSet.SiteID);
				parms[6] = parm;
				
				parm = new SqlParameter("@TableName",  recordSet.TableName);
				parms[7] = parm;
				
				parm = new SqlParameter("@TimeStamp",  SqlDbType.SmallDateTime);
				if (!(recordSet.TimeStamp.Year < 1900))
				{
					parm.Value = recordSet.TimeStamp; 
				}
				else
				{
					parm.Value = new DateTime(1900, 1, 1);	// The minimum value that a SmallDateTime column can hold is 1st Jan 1900 
				}
				parms[8] = parm;
				
				parm = new SqlParameter("@UserID",  recordSet.UserID);
				parms[9] = parm;
				
				parm = new SqlParameter("@ViewName",  recordSet.ViewName);
				parms[10] = parm;
				
				// The key goes last and is not one of the updated values; it selects which row is
				// changed.
				parm = new SqlParameter("@RecordSetID",  recordSet.RecordSetID);
				parms[11] = parm;
				
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the RecordSet_UpdateAll stored procedure for a RecordSet object
		/// </summary>
		/// <param name="recordSet"></param>
		public static UpdateRecordSetStoredProcedure CreateUpdateRecordSetStoredProcedure(RecordSet recordSet) 
		{
			UpdateRecordSetStoredProcedure spUpdate = null;

			if (recordSet != null)
			{
				spUpdate = new UpdateRecordSetStoredProcedure();												
				spUpdate.Parameters  = CreateUpdateParameters(recordSet);
			}
			
			return spUpdate;
		}
		#endregion

		#region :: FetchAll ::
		/// <summary>
		/// This method constructs the RecordSet_FetchAll stored procedure for a RecordSet object
		/// </summary>
		/// <param name="recordSet"></param>
		public static FetchAllRecordSetsStoredProcedure CreateFetchAllRecordSetsStoredProcedure(RecordSet recordSet) 
		{
			// The record set argument is ignored here; every call returns the unfiltered fetch-all
			// procedure.
			FetchAllRecordSetsStoredProcedure spFetchAll = new FetchAllRecordSetsStoredProcedure();
			return spFetchAll;
		}
		#endregion	
	}
}
