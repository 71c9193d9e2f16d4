/*
 * Turns a GuidField into stored procedure objects for delete, find, insert, update and fetch-all
 * by filling each object's Parameters array. Internal helpers build three kinds of array: the key
 * alone, the six insert columns, and the same six columns followed by FieldID for update. The
 * public Create methods choose the procedure type, call the matching helper and hand back the
 * object. No state is shared between calls.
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
	/// Has only static members, reached through the class name or through the derived
	/// GuidFieldWriter.
	/// </summary>
	public class GuidFieldWriterBase {

		// primary key parameter
		internal static SqlParameter[] CreatePrimaryKeyParameter(GuidField guidField) {
			// The length is fixed at one, so a null field yields a one-slot array holding null
			// instead of an empty array.
			const int PARAMETER_COUNT = 1;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			if (guidField != null) {
				SqlParameter parameter = null;
				parameter = new SqlParameter("@FieldID", guidField.FieldID);
				parameters[0] = parameter;

			}
			return parameters;
		}

		// delete stored procedure
		public static DeleteGuidFieldStoredProcedure CreateDeleteGuidFieldStoredProcedure(GuidField guidField) {
			// There is no null check here: a null field still returns a delete procedure, whose
			// array holds one null element.
			DeleteGuidFieldStoredProcedure dsp = new DeleteGuidFieldStoredProcedure();
			dsp.Parameters = CreatePrimaryKeyParameter(guidField);
			return dsp;
		}

		// find stored procedure
		public static FindGuidFieldStoredProcedure CreateFindGuidFieldStoredProcedure(GuidField guidField) {
			// Returns null for a null field, so callers must check the result before running it.
			FindGuidFieldStoredProcedure fsp = null;
			if (guidField != null) {
				fsp = new FindGuidFieldStoredProcedure();
				fsp.Parameters = CreatePrimaryKeyParameter(guidField);
			}
			return fsp;
		}

		// insert parameters
		internal static SqlParameter[] CreateInsertParameters(GuidField guidField) {
			// Six slots for the insert columns; FieldID is not among them, so the insert array
			// carries no key.
			const int PARAMETER_COUNT = 6;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (guidField != null) {
				// The SQL type of each parameter is inferred from the property value's runtime
				// type; "@DateType" is the name this array sends.
				parameter = new SqlParameter("@DateType", guidField.DateType);
				parameters[0] = parameter;
				parameter = new SqlParameter("@DefaultValue", guidField.DefaultValue);
				parameters[1] = parameter;
				parameter = new SqlParameter("@FieldName", guidField.FieldName);
				parameters[2] = parameter;
				parameter = new SqlParameter("@FieldOrder", guidField.FieldOrder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@FieldValue", guidField.FieldValue);
				parameters[4] = parameter;
				parameter = new SqlParameter("@RecordSetID", guidField.RecordSetID);
				parameters[5] = parameter;
			}
			return parameters;
		}

		// insert stored procedure
		public static InsertGuidFieldStoredProcedure CreateInsertGuidFieldStoredProcedure(GuidField guidField) {
			InsertGuidFieldStoredProcedure isp = null;
			if (guidField != null) {
				isp = new InsertGuidFieldStoredProcedure();
				isp.Parameters = CreateInsertParameters(guidField);
			}
			return isp;
		}

		// update parameters
		internal static SqlParameter[] CreateUpdateParameters(GuidField guidField) {
			// Seven slots: the six insert columns in the same order, then the key.
			const int PARAMETER_COUNT = 7;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (guidField != null) {
				parameter = new SqlParameter("@DateType", guidField.DateType);
				parameters[0] = parameter;
				parameter = new SqlParameter("@DefaultValue", guidField.DefaultValue);
				parameters[1] = parameter;
				parameter = new SqlParameter("@FieldName", guidField.FieldName);
				parameters[2] = parameter;
				parameter = new SqlParameter("@FieldOrder", guidField.FieldOrder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@FieldValue", guidField.FieldValue);
				parameters[4] = parameter;
				parameter = new SqlParameter("@RecordSetID", guidField.RecordSetID);
				parameters[5] = parameter;
				// FieldID goes in the last slot, index 6; keep it last and raise PARAMETER_COUNT
				// if a column is added.
				parameter = new SqlParameter("@FieldID", guidField.FieldID);
				parameters[6] = parameter;

			}
			return parameters;
		}

		// update stored procedure
		public static UpdateGuidFieldStoredProcedure CreateUpdateGuidFieldStoredProcedure(GuidField guidField) {
			UpdateGuidFieldStoredProcedure usp = null;
			if (guidField != null) {
				usp = new UpdateGuidFieldStoredProcedure();
				usp.Parameters = CreateUpdateParameters(guidField);
			}
			return usp;
		}

		// fetch all stored procedure
		public static FetchAllGuidFieldsStoredProcedure CreateFetchAllGuidFieldsStoredProcedure(GuidField guidField) {
			// The argument is ignored and no Parameters are set, so every call returns an
			// equivalent new object whatever is passed.
			FetchAllGuidFieldsStoredProcedure fsp = new FetchAllGuidFieldsStoredProcedure();
			return fsp;
		}
	}
}
