/*
 * Builds the stored procedures that delete, find, insert, update and list DateField rows, turning
 * a DateField's properties into SqlClient parameters. The public factories call the internal
 * builders. Delete and find send only FieldID, insert sends six data columns, and update sends
 * those six followed by FieldID. Both date columns, DefaultValue and FieldValue, are typed
 * SmallDateTime and raised to 1900-01-01 when earlier. Every member is static and holds no state.
 * A null DateField gives null from find, insert and update, while delete still returns a procedure
 * with one null parameter slot.
 */
using System;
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
/// A class for handling database operations on the DateField table.
/// </summary>
	public class DateFieldWriterBase{
///<summary>
/// Method to create the primary key parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreatePrimaryKeyParameter(DateField dateField)
        {
            // This array is sized for the FieldID key alone. It stays a one-element array holding
            // null when dateField is null.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter;
            if (dateField != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@FieldID", dateField.FieldID);
                parameters[0] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an DeleteStoredProcedure
/// </summary>
        public static DeleteDateFieldStoredProcedure CreateDeleteDateFieldStoredProcedure(DateField dateField)
        {
            // There is no null test, so this always returns a procedure, even when its only
            // parameter slot is null.
            DeleteDateFieldStoredProcedure storedProcedure = new DeleteDateFieldStoredProcedure();
            storedProcedure.Parameters = CreatePrimaryKeyParameter(dateField);
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FindStoredProcedure
/// </summary>
        public static FindDateFieldStoredProcedure CreateFindDateFieldStoredProcedure(DateField dateField)
        {
            // Stays null for a null dateField, so no find procedure is built.
            FindDateFieldStoredProcedure storedProcedure = null;
            if (dateField != null)
            {
                storedProcedure = new FindDateFieldStoredProcedure();
                storedProcedure.Parameters = CreatePrimaryKeyParameter(dateField);
            }
            return storedProcedure;
        }
        
///<summary>
/// Method to create the insert parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateInsertParameters(DateField dateField)
        {
            // There are six slots for DateType, DefaultValue, FieldName, FieldOrder, FieldValue
            // and RecordSetID, in that order. FieldID is not sent on insert.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[6];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (dateField != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@DateType", dateField.DateType );
                parameters[0] = parameter;
                // DefaultValue is declared SmallDateTime and its value is set afterwards, so it
                // can be clamped to that type's range first.
                parameter = new System.Data.SqlClient.SqlParameter("@DefaultValue", System.Data.SqlDbType.SmallDateTime );
                // SmallDateTime starts at 1900-01-01. A default DateTime of 0001-01-01 has Year 1
                // and is replaced by 1900-01-01, while 1999-12-31 passes through as is.
                if (dateField.DefaultValue.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = dateField.DefaultValue;
                }
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldName", dateField.FieldName );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldOrder", dateField.FieldOrder );
                parameters[3] = parameter;
                // FieldValue gets the same 1900 floor as DefaultValue, checked on its own, so
                // either date can be clamped while the other is kept.
                parameter = new System.Data.SqlClient.SqlParameter("@FieldValue", System.Data.SqlDbType.SmallDateTime );
                if (dateField.FieldValue.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = dateField.FieldValue;
                }
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@RecordSetID", dateField.RecordSetID );
                parameters[5] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an InsertStoredProcedure
/// </summary>
        public static InsertDateFieldStoredProcedure CreateInsertDateFieldStoredProcedure(DateField dateField)
        {
            // A null dateField gives a null procedure instead of one with empty parameters.
            InsertDateFieldStoredProcedure storedProcedure = null;
            if (dateField != null)
            {
                storedProcedure = new InsertDateFieldStoredProcedure();
                storedProcedure.Parameters = CreateInsertParameters(dateField);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create the update parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateUpdateParameters(DateField dateField)
        {
            // There are seven slots: the six insert columns at the same indices as in
            // CreateInsertParameters, then FieldID at index 6.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[7];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (dateField != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@DateType", dateField.DateType );
                parameters[0] = parameter;
                // This clamping repeats the insert builder's. A change to either date rule needs
                // the same change in both builders.
                parameter = new System.Data.SqlClient.SqlParameter("@DefaultValue", System.Data.SqlDbType.SmallDateTime );
                if (dateField.DefaultValue.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = dateField.DefaultValue;
                }
                parameters[1] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldName", dateField.FieldName );
                parameters[2] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldOrder", dateField.FieldOrder );
                parameters[3] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@FieldValue", System.Data.SqlDbType.SmallDateTime );
                if (dateField.FieldValue.Year < 1900)
                {
                    parameter.Value = new DateTime(1900,  1, 1);
                }
                else
                {
                    parameter.Value = dateField.FieldValue;
                }
                parameters[4] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@RecordSetID", dateField.RecordSetID );
                parameters[5] = parameter;
                // The key is appended after the data columns and is the one parameter the insert
                // builder leaves out.
                parameter = new System.Data.SqlClient.SqlParameter("@FieldID", dateField.FieldID);
                parameters[6] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an UpdateStoredProcedure
/// </summary>
        public static UpdateDateFieldStoredProcedure CreateUpdateDateFieldStoredProcedure(DateField dateField)
        {
            // A null dateField returns null, so callers must test the result.
            UpdateDateFieldStoredProcedure storedProcedure = null;
            if (dateField != null)
            {
                storedProcedure = new UpdateDateFieldStoredProcedure();
                storedProcedure.Parameters = CreateUpdateParameters(dateField);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FetchAllStoredProcedure
/// </summary>
        public static FetchAllDateFieldsStoredProcedure CreateFetchAllDateFieldsStoredProcedure(DateField dateField)
        {
            // The dateField argument is not read, and no parameters are set here.
            FetchAllDateFieldsStoredProcedure storedProcedure = new FetchAllDateFieldsStoredProcedure();
            return storedProcedure;
        }
        
	}
}
