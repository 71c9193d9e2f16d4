/*
 * Turns an IntegerField into stored procedure objects for delete, find, insert, update and
 * fetch-all by filling each object's Parameters array. Internal helpers build the key-only array,
 * the six-column insert array and the update array, which repeats the insert columns in order and
 * puts FieldID last. Each public Create method picks the procedure type, calls the matching helper
 * and returns the object. No state is kept, so call order does not matter.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;		// Data Access Application Block

using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers {
	/// <summary>
	/// Has only static members, used through the class name or through the derived
	/// IntegerFieldWriter.
	/// </summary>
	public class IntegerFieldWriterBase {

		// primary key parameter
		internal static SqlParameter[] CreatePrimaryKeyParameter(IntegerField integerField) {
			// The length is fixed at one, so a null field still gives a one-slot array whose
			// element is null.
			const int PARAMETER_COUNT = 1;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			if (integerField != null) {
				SqlParameter parameter = null;
				parameter = new SqlParameter("@FieldID", integerField.FieldID);
				parameters[0] = parameter;

			}
			return parameters;
		}

		// delete stored procedure
		public static DeleteIntegerFieldStoredProcedure CreateDeleteIntegerFieldStoredProcedure(IntegerField integerField) {
			// No null check: a null field still produces a delete procedure carrying a one-slot
			// array with a null element.
			DeleteIntegerFieldStoredProcedure dsp = new DeleteIntegerFieldStoredProcedure();
			dsp.Parameters = CreatePrimaryKeyParameter(integerField);
			return dsp;
		}

		// find stored procedure
		public static FindIntegerFieldStoredProcedure CreateFindIntegerFieldStoredProcedure(IntegerField integerField) {
			// Null in gives null out, so callers can tell a missing field apart from a procedure
			// without a key value.
			FindIntegerFieldStoredProcedure fsp = null;
			if (integerField != null) {
				fsp = new FindIntegerFieldStoredProcedure();
				fsp.Parameters = CreatePrimaryKeyParameter(integerField);
			}
			return fsp;
		}

		// insert parameters
		internal static SqlParameter[] CreateInsertParameters(IntegerField integerField) {
			// Six slots for the insert columns; the key is not sent on insert.
			const int PARAMETER_COUNT = 6;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (integerField != null) {
				// SqlParameter infers each SQL type from the runtime type of the value, and the
				// slot index sets the parameter order.
				parameter = new SqlParameter("@DateType", integerField.DateType);
				parameters[0] = parameter;
				parameter = new SqlParameter("@DefaultValue", integerField.DefaultValue);
				parameters[1] = parameter;
				parameter = new SqlParameter("@FieldName", integerField.FieldName);
				parameters[2] = parameter;
				parameter = new SqlParameter("@FieldOrder", integerField.FieldOrder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@FieldValue", integerField.FieldValue);
				parameters[4] = parameter;
				parameter = new SqlParameter("@RecordSetID", integerField.RecordSetID);
				parameters[5] = parameter;
			}
			return parameters;
		}

		// insert stored procedure
		public static InsertIntegerFieldStoredProcedure CreateInsertIntegerFieldStoredProcedure(IntegerField integerField) {
			InsertIntegerFieldStoredProcedure isp = null;
			if (integerField != null) {
				isp = new InsertIntegerFieldStoredProcedure();
				isp.Parameters = CreateInsertParameters(integerField);
			}
			return isp;
		}

		// update parameters
		internal static SqlParameter[] CreateUpdateParameters(IntegerField integerField) {
			// Seven slots: the six insert columns in the same order, followed by the key.
			const int PARAMETER_COUNT = 7;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (integerField != null) {
				parameter = new SqlParameter("@DateType", integerField.DateType);
				parameters[0] = parameter;
				parameter = new SqlParameter("@DefaultValue", integerField.DefaultValue);
				parameters[1] = parameter;
				parameter = new SqlParameter("@FieldName", integerField.FieldName);
				parameters[2] = parameter;
				parameter = new SqlParameter("@FieldOrder", integerField.FieldOrder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@FieldValue", integerField.FieldValue);
				parameters[4] = parameter;
				parameter = new SqlParameter("@RecordSetID", integerField.RecordSetID);
				parameters[5] = parameter;
				// FieldID is at index 6, after every column value; adding a column means keeping
				// this last and raising PARAMETER_COUNT.
				parameter = new SqlParameter("@FieldID", integerField.FieldID);
				parameters[6] = parameter;

			}
			return parameters;
		}

		// update stored procedure
		public static UpdateIntegerFieldStoredProcedure CreateUpdateIntegerFieldStoredProcedure(IntegerField integerField) {
			UpdateIntegerFieldStoredProcedure usp = null;
			if (integerField != null) {
				usp = new UpdateIntegerFieldStoredProcedure();
				usp.Parameters = CreateUpdateParameters(integerField);
			}
			return usp;
		}

		// fetch all stored procedure
		public static FetchAllIntegerFieldsStoredProcedure CreateFetchAllIntegerFieldsStoredProcedure(IntegerField integerField) {
			// The argument is never read and no Parameters are assigned, so the result is the same
			// for any input, null included.
			FetchAllIntegerFieldsStoredProcedure fsp = new FetchAllIntegerFieldsStoredProcedure();
			return fsp;
		}
	}
}
