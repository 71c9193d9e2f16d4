/*
 * Builds delete, find, insert, update and fetch-all stored-procedure objects for RecordSetList
 * records. Each public factory creates the matching StoredProcedureManager type and fills
 * Parameters from an internal helper that maps RecordSetList properties to named SqlParameters.
 * The insert set holds ten values in alphabetical order by parameter name. The update set repeats
 * those ten in the same slots and appends @RecordSetListID as the eleventh. Every helper returns a
 * full-length array even for a null record, leaving its slots null. The find, insert and update
 * factories return null for a null record.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class RecordSetListWriterBase
	{
		internal static SqlParameter[] CreatePrimaryKeyParameter(RecordSetList recordSetList)
		{
			SqlParameter[] pk = new SqlParameter[1];
			if(recordSetList != null)
			{
				SqlParameter param = new SqlParameter("@RecordSetListID", recordSetList.RecordSetListID);
				pk[0] = param;
			}
			return pk;
		}

		/// <summary>
		/// There is no null check here. A null recordSetList still produces a delete procedure
		/// whose single parameter slot is null.
		/// </summary>
		public static StoredProcedureManager.DeleteProcedures.DeleteRecordSetListStoredProcedure CreateDeleteRecordSetListStoredProcedure(RecordSetList recordSetList)
		{
			StoredProcedureManager.DeleteProcedures.DeleteRecordSetListStoredProcedure deleteRecordSetListStoredProcedure = new StoredProcedureManager.DeleteProcedures.DeleteRecordSetListStoredProcedure();
			deleteRecordSetListStoredProcedure.Parameters = CreatePrimaryKeyParameter(recordSetList);
			return deleteRecordSetListStoredProcedure;
		}

		/// <summary>
		/// Returns null for a null recordSetList, so callers must check the result before executing
		/// it.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FindRecordSetListStoredProcedure CreateFindRecordSetListStoredProcedure(RecordSetList recordSetList)
		{
			StoredProcedureManager.FetchProcedures.FindRecordSetListStoredProcedure findRecordSetListStoredProcedure = null;
			if(recordSetList != null)
			{
				findRecordSetListStoredProcedure = new StoredProcedureManager.FetchProcedures.FindRecordSetListStoredProcedure();
				findRecordSetListStoredProcedure.Parameters = CreatePrimaryKeyParameter(recordSetList);
			}
			return findRecordSetListStoredProcedure;
		}

		/// <summary>
		/// Ten values go into slots 0 to 9, and RecordSetListID is left out. A null recordSetList
		/// leaves all ten slots null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters(RecordSetList recordSetList)
		{
			SqlParameter[] parameters = new SqlParameter[10];
			SqlParameter parameter = null;
			if(recordSetList != null)
			{
				parameter = new SqlParameter("@CompanyID", recordSetList.CompanyID);
				parameters[0] = parameter;

				parameter = new SqlParameter("@IsSchema", recordSetList.IsSchema);
				parameters[1] = parameter;

				parameter = new SqlParameter("@ListOrder", recordSetList.ListOrder);
				parameters[2] = parameter;

				// ParentRecordSetID, RecordSetID and TargetRecordSetID travel as three separate
				// parameters. Swapping their slots or names would bind the wrong value without any
				// error from this code.
				parameter = new SqlParameter("@ParentRecordSetID", recordSetList.ParentRecordSetID);
				parameters[3] = parameter;

				parameter = new SqlParameter("@RecordSetID", recordSetList.RecordSetID);
				parameters[4] = parameter;

				parameter = new SqlParameter("@RecordSetListName", recordSetList.RecordSetListName);
				parameters[5] = parameter;

				parameter = new SqlParameter("@RecordSetListTag", recordSetList.RecordSetListTag);
				parameters[6] = parameter;

				parameter = new SqlParameter("@SiteID", recordSetList.SiteID);
				parameters[7] = parameter;

				parameter = new SqlParameter("@TargetRecordSetID", recordSetList.TargetRecordSetID);
				parameters[8] = parameter;

				parameter = new SqlParameter("@UserID", recordSetList.UserID);
				// @UserID closes the insert list at index 9. The update list keeps it there and
				// adds the key after it.
				parameters[9] = parameter;

			}
			return parameters;
		}

		public static StoredProcedureManager.InsertProcedures.InsertRecordSetListStoredProcedure CreateInsertRecordSetListStoredProcedure(RecordSetList recordSetList)
		{
			StoredProcedureManager.InsertProcedures.InsertRecordSetListStoredProcedure insertRecordSetListStoredProcedure = null;
			if(recordSetList != null)
			{
				insertRecordSetListStoredProcedure = new StoredProcedureManager.InsertProcedures.InsertRecordSetListStoredProcedure();
				insertRecordSetListStoredProcedure.Parameters = CreateInsertParameters(recordSetList);
			}
			return insertRecordSetListStoredProcedure;
		}

		internal static SqlParameter[] CreateUpdateParameters(RecordSetList recordSetList)
		{
			SqlParameter[] parameters = new SqlParameter[11];
			SqlParameter parameter = null;
			if(recordSetList != null)
			{
				parameter = new SqlParameter("@CompanyID", recordSetList.CompanyID);
				parameters[0] = parameter;

				parameter = new SqlParameter("@IsSchema", recordSetList.IsSchema);
				parameters[1] = parameter;

				parameter = new SqlParameter("@ListOrder", recordSetList.ListOrder);
				parameters[2] = parameter;

				parameter = new SqlParameter("@ParentRecordSetID", recordSetList.ParentRecordSetID);
				parameters[3] = parameter;

				parameter = new SqlParameter("@RecordSetID", recordSetList.RecordSetID);
				parameters[4] = parameter;

				parameter = new SqlParameter("@RecordSetListName", recordSetList.RecordSetListName);
				parameters[5] = parameter;

				parameter = new SqlParameter("@RecordSetListTag", recordSetList.RecordSetListTag);
				parameters[6] = parameter;

				parameter = new SqlParameter("@SiteID", recordSetList.SiteID);
				parameters[7] = parameter;

				parameter = new SqlParameter("@TargetRecordSetID", recordSetList.TargetRecordSetID);
				parameters[8] = parameter;

				parameter = new SqlParameter("@UserID", recordSetList.UserID);
				parameters[9] = parameter;

				// The key goes last so that slots 0 to 9 mean the same thing in the insert and
				// update arrays.
				parameter = new SqlParameter("@RecordSetListID", recordSetList.RecordSetListID);
				parameters[10] = parameter;

			}
			return parameters;
		}

		/// <summary>
		/// A null record gives a null result. Otherwise the procedure carries all eleven update
		/// parameters, with the key last.
		/// </summary>
		public static StoredProcedureManager.UpdateProcedures.UpdateRecordSetListStoredProcedure CreateUpdateRecordSetListStoredProcedure(RecordSetList recordSetList)
		{
			StoredProcedureManager.UpdateProcedures.UpdateRecordSetListStoredProcedure updateRecordSetListStoredProcedure = null;
			if(recordSetList != null)
			{
				updateRecordSetListStoredProcedure = new StoredProcedureManager.UpdateProcedures.UpdateRecordSetListStoredProcedure();
				updateRecordSetListStoredProcedure.Parameters = CreateUpdateParameters(recordSetList);
			}
			return updateRecordSetListStoredProcedure;
		}

		/// <summary>
		/// The recordSetList argument is never read. Each call returns a new fetch-all procedure
		/// with only what its constructor sets.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FetchAllRecordSetListsStoredProcedure CreateFetchAllRecordSetListsStoredProcedure(RecordSetList recordSetList)
		{
			StoredProcedureManager.FetchProcedures.FetchAllRecordSetListsStoredProcedure fetchAllRecordSetListsStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllRecordSetListsStoredProcedure();
			return fetchAllRecordSetListsStoredProcedure;
		}
	}
}
