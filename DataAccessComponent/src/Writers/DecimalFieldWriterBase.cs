/*
 * Builds the stored procedures that delete, find, insert, update and list DecimalField rows from a
 * DecimalField's properties. The public factories delegate to internal builders. Delete and find
 * send only FieldID, insert sends six data columns, and update adds FieldID after them. Unlike the
 * DateField builders, these adjust no value, and every parameter takes its SQL type from the
 * property value. All members are static and stateless. A null DecimalField gives null from find,
 * insert and update, while delete returns a procedure with one null parameter slot.
 */
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
namespace DataAccessComponent.DataManager.Writers{
/// <summary>
/// A class for handling database operations on the DecimalField table.
/// </summary>
	public class DecimalFieldWriterBase{
///<summary>
/// Method to create the primary key parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreatePrimaryKeyParameter(DecimalField decimalField)
        {
            // This array holds only the FieldID key and stays one element long, with that element
            // null, when decimalField is null.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter;
            if (decimalField != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@FieldID", decimalField.FieldID);
                parameters[0] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an DeleteStoredProcedure
/// </summary>
        public static DeleteDecimalFieldStoredProcedure CreateDeleteDecimalFieldStoredProcedure(DecimalField decimalField)
        {
            // No null test is made, so a procedure is always returned.
            DeleteDecimalFieldStoredProcedure storedProcedure = new DeleteDecimalFieldStoredProcedure();
            storedProcedure.Parameters = CreatePrimaryKeyParameter(decimalField);
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FindStoredProcedure
/// </summary>
        public static FindDecimalFieldStoredProcedure CreateFindDecimalFieldStoredProcedure(DecimalField decimalField)
        {
            // A null decimalField leaves this null, and null is returned.
            FindDecimalFieldStoredProcedure storedProcedure = null;
            if (decimalField != null)
            {
                storedProcedure = new FindDecimalFieldStoredProcedure();
                storedProcedure.Parameters = CreatePrimaryKeyParameter(decimalField);
            }
            return storedProcedure;
        }
        
///<summary>
/// Method to create the insert parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateInsertParameters(DecimalField decimalField)
        {
            // There are six slots in the order DateType, DefaultValue, FieldName, FieldOrder,
            // FieldValue, RecordSetID. FieldID is not sent on insert.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[6];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (decimalField != null)
            {
                // The parameter name @DateType is the same one the DateField builders use.
                parameter = new System.Data.SqlClient.SqlParameter("@DateType", decimalField.DateType );
                parameters[0] = parameter;
                // DefaultValue is passed as it is, and SqlClient infers its type, so no range
                // floor like the DateField one applies.
                parameter = new System.Data.SqlClient.SqlParameter("@DefaultValue", decimalField.DefaultValue );
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldName", decimalField.FieldName );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldOrder", decimalField.FieldOrder );
                parameters[3] = parameter;
                // FieldValue, like DefaultValue, goes through unchanged.
                parameter = new System.Data.SqlClient.SqlParameter("@FieldValue", decimalField.FieldValue );
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@RecordSetID", decimalField.RecordSetID );
                parameters[5] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an InsertStoredProcedure
/// </summary>
        public static InsertDecimalFieldStoredProcedure CreateInsertDecimalFieldStoredProcedure(DecimalField decimalField)
        {
            // Null input yields a null procedure.
            InsertDecimalFieldStoredProcedure storedProcedure = null;
            if (decimalField != null)
            {
                storedProcedure = new InsertDecimalFieldStoredProcedure();
                storedProcedure.Parameters = CreateInsertParameters(decimalField);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create the update parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateUpdateParameters(DecimalField decimalField)
        {
            // There are seven slots: the six insert columns at the same indices, then FieldID at
            // index 6.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[7];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (decimalField != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@DateType", decimalField.DateType );
                parameters[0] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@DefaultValue", decimalField.DefaultValue );
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldName", decimalField.FieldName );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldOrder", decimalField.FieldOrder );
                parameters[3] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldValue", decimalField.FieldValue );
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@RecordSetID", decimalField.RecordSetID );
                parameters[5] = parameter;
                // The key comes last, after all data columns, and is the only parameter not also
                // sent on insert.
                parameter = new System.Data.SqlClient.SqlParameter("@FieldID", decimalField.FieldID);
                parameters[6] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an UpdateStoredProcedure
/// </summary>
        public static UpdateDecimalFieldStoredProcedure CreateUpdateDecimalFieldStoredProcedure(DecimalField decimalField)
        {
            // A null decimalField returns null, not a procedure.
            UpdateDecimalFieldStoredProcedure storedProcedure = null;
            if (decimalField != null)
            {
                storedProcedure = new UpdateDecimalFieldStoredProcedure();
                storedProcedure.Parameters = CreateUpdateParameters(decimalField);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FetchAllStoredProcedure
/// </summary>
        public static FetchAllDecimalFieldsStoredProcedure CreateFetchAllDecimalFieldsStoredProcedure(DecimalField decimalField)
        {
            // The decimalField argument is ignored, and no parameters are assigned on the returned
            // procedure.
            FetchAllDecimalFieldsStoredProcedure storedProcedure = new FetchAllDecimalFieldsStoredProcedure();
            return storedProcedure;
        }
        
	}
}
