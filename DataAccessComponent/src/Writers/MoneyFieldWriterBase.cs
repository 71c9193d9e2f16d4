/*
 * Builds stored-procedure command objects for MoneyField records, with one factory each for
 * delete, find, insert, update and fetch-all. Each factory creates the matching
 * StoredProcedureManager type and sets its Parameters from an internal helper. The helpers copy
 * MoneyField properties into named SqlParameters. The helpers share one shape: allocate a
 * fixed-size array, fill it only when the record is non-null, and return the array either way. No
 * database call is made here; these methods only prepare the procedure objects.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class MoneyFieldWriterBase
	{
		internal static SqlParameter[] CreatePrimaryKeyParameter(MoneyField moneyField)
		{
			SqlParameter[] pk = new SqlParameter[1];
			if(moneyField != null)
			{
				SqlParameter param = new SqlParameter("@FieldID", moneyField.FieldID);
				pk[0] = param;
			}
			return pk;
		}

		/// <summary>
		/// This factory has no null check. A null moneyField still yields a delete procedure, and
		/// its Parameters array holds a single null entry.
		/// </summary>
		public static StoredProcedureManager.DeleteProcedures.DeleteMoneyFieldStoredProcedure CreateDeleteMoneyFieldStoredProcedure(MoneyField moneyField)
		{
			StoredProcedureManager.DeleteProcedures.DeleteMoneyFieldStoredProcedure deleteMoneyFieldStoredProcedure = new StoredProcedureManager.DeleteProcedures.DeleteMoneyFieldStoredProcedure();
			deleteMoneyFieldStoredProcedure.Parameters = CreatePrimaryKeyParameter(moneyField);
			return deleteMoneyFieldStoredProcedure;
		}

		/// <summary>
		/// Returns null instead of a procedure when moneyField is null, so callers must check the
		/// result before using it.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FindMoneyFieldStoredProcedure CreateFindMoneyFieldStoredProcedure(MoneyField moneyField)
		{
			StoredProcedureManager.FetchProcedures.FindMoneyFieldStoredProcedure findMoneyFieldStoredProcedure = null;
			if(moneyField != null)
			{
				findMoneyFieldStoredProcedure = new StoredProcedureManager.FetchProcedures.FindMoneyFieldStoredProcedure();
				findMoneyFieldStoredProcedure.Parameters = CreatePrimaryKeyParameter(moneyField);
			}
			return findMoneyFieldStoredProcedure;
		}

		/// <summary>
		/// Six values go into fixed slots 0 to 5, and FieldID is not among them, unlike the update
		/// set. With a null moneyField all six slots stay null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters(MoneyField moneyField)
		{
			SqlParameter[] parameters = new SqlParameter[6];
			SqlParameter parameter = null;
			if(moneyField != null)
			{
				// The parameter name @DateType is used as it stands; it has to match the stored
				// procedure's declared parameter.
				parameter = new SqlParameter("@DateType", moneyField.DateType);
				parameters[0] = parameter;

				parameter = new SqlParameter("@DefaultValue", moneyField.DefaultValue);
				parameters[1] = parameter;

				parameter = new SqlParameter("@FieldName", moneyField.FieldName);
				parameters[2] = parameter;

				parameter = new SqlParameter("@FieldOrder", moneyField.FieldOrder);
				parameters[3] = parameter;

				parameter = new SqlParameter("@FieldValue", moneyField.FieldValue);
				parameters[4] = parameter;

				parameter = new SqlParameter("@RecordSetID", moneyField.RecordSetID);
				parameters[5] = parameter;

			}
			return parameters;
		}

		public static StoredProcedureManager.InsertProcedures.InsertMoneyFieldStoredProcedure CreateInsertMoneyFieldStoredProcedure(MoneyField moneyField)
		{
			StoredProcedureManager.InsertProcedures.InsertMoneyFieldStoredProcedure insertMoneyFieldStoredProcedure = null;
			if(moneyField != null)
			{
				insertMoneyFieldStoredProcedure = new StoredProcedureManager.InsertProcedures.InsertMoneyFieldStoredProcedure();
				insertMoneyFieldStoredProcedure.Parameters = CreateInsertParameters(moneyField);
			}
			return insertMoneyFieldStoredProcedure;
		}

		internal static SqlParameter[] CreateUpdateParameters(MoneyField moneyField)
		{
			SqlParameter[] parameters = new SqlParameter[7];
			SqlParameter parameter = null;
			if(moneyField != null)
			{
				parameter = new SqlParameter("@DateType", moneyField.DateType);
				parameters[0] = parameter;

				parameter = new SqlParameter("@DefaultValue", moneyField.DefaultValue);
				parameters[1] = parameter;

				parameter = new SqlParameter("@FieldName", moneyField.FieldName);
				parameters[2] = parameter;

				parameter = new SqlParameter("@FieldOrder", moneyField.FieldOrder);
				parameters[3] = parameter;

				parameter = new SqlParameter("@FieldValue", moneyField.FieldValue);
				parameters[4] = parameter;

				parameter = new SqlParameter("@RecordSetID", moneyField.RecordSetID);
				parameters[5] = parameter;

				// The key comes last, after the data columns, so only the update array carries
				// both the new values and the row identity.
				parameter = new SqlParameter("@FieldID", moneyField.FieldID);
				parameters[6] = parameter;

			}
			return parameters;
		}

		/// <summary>
		/// A null record gives a null result, as in the insert and find factories. Otherwise the
		/// procedure carries all seven update parameters.
		/// </summary>
		public static StoredProcedureManager.UpdateProcedures.UpdateMoneyFieldStoredProcedure CreateUpdateMoneyFieldStoredProcedure(MoneyField moneyField)
		{
			StoredProcedureManager.UpdateProcedures.UpdateMoneyFieldStoredProcedure updateMoneyFieldStoredProcedure = null;
			if(moneyField != null)
			{
				updateMoneyFieldStoredProcedure = new StoredProcedureManager.UpdateProcedures.UpdateMoneyFieldStoredProcedure();
				updateMoneyFieldStoredProcedure.Parameters = CreateUpdateParameters(moneyField);
			}
			return updateMoneyFieldStoredProcedure;
		}

		/// <summary>
		/// The moneyField argument is never read. Every call returns a fresh fetch-all procedure
		/// with whatever name and parameters its constructor sets.
		/// </summary>
		public static StoredProcedureManager.FetchProcedures.FetchAllMoneyFieldsStoredProcedure CreateFetchAllMoneyFieldsStoredProcedure(MoneyField moneyField)
		{
			StoredProcedureManager.FetchProcedures.FetchAllMoneyFieldsStoredProcedure fetchAllMoneyFieldsStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllMoneyFieldsStoredProcedure();
			return fetchAllMoneyFieldsStoredProcedure;
		}
	}
}
