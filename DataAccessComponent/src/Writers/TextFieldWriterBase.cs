/*
 * Builds stored-procedure objects for text fields and fills their Parameters with SqlParameter
 * arrays read from a TextField. The public factories call internal helpers for the FieldID key,
 * the insert values and the update values. The update array repeats the six insert parameters in
 * the same order and adds @FieldID as the seventh. The find, insert and update factories return
 * null for a null field. The delete factory does not, and the fetch-all factory ignores its
 * argument.
 */
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager.Writers
{
    public class TextFieldWriterBase
    {
        #region Private Methods

        #region Create Primary Key Parameter(s)

        /// <summary>
        /// Always returns a one-element array. When textField is null its single slot is left null.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter( TextField textField )
        {
            SqlParameter[] parameters = new SqlParameter[1];
            if( textField != null )
            {
                SqlParameter parameter = new SqlParameter( "@FieldID", textField.FieldID );
                parameters[0] = parameter;
            }
            return parameters;
        }

        #endregion

        #region Create Delete Parameter(s)
         
        /// <summary>
        /// Skips the null check the other factories make. A null field yields a procedure whose
        /// only parameter slot is null.
        /// </summary>
        public static DeleteTextFieldStoredProcedure CreateDeleteTextFieldStoredProcedure( TextField textField )
        {
            DeleteTextFieldStoredProcedure deleteTextFieldProc = new DeleteTextFieldStoredProcedure();
            deleteTextFieldProc.Parameters = CreatePrimaryKeyParameter( textField );
            return deleteTextFieldProc;
        }

        #endregion

        #region Create Fetch Parameter(s)

        public static FindTextFieldStoredProcedure CreateFindTextFieldStoredProcedure( TextField textField )
        {
            FindTextFieldStoredProcedure findTextFieldProc = null;
            if( textField != null )
            {
                findTextFieldProc = new FindTextFieldStoredProcedure();
                findTextFieldProc.Parameters = CreatePrimaryKeyParameter( textField );
            }
            return findTextFieldProc;
        }

        #endregion

        #region Create Insert Parameter(s)
        
        /// <summary>
        /// The order is DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID.
        /// Each value is taken as-is with no type or range handling. A null field leaves six null
        /// slots.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters( TextField textField )
        {
            SqlParameter[] parameters = new SqlParameter[6];
            SqlParameter parameter;
            if( textField != null )
            {
                 parameter = new SqlParameter( "@DateType", textField.DateType );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@DefaultValue", textField.DefaultValue );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@FieldName", textField.FieldName );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@FieldOrder", textField.FieldOrder );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@FieldValue", textField.FieldValue );
                parameters[4] = parameter;
                parameter = new SqlParameter( "@RecordSetID", textField.RecordSetID );
                parameters[5] = parameter;
            }
            return parameters;
        }


        /// <summary>
        /// Returns null for a null field. Otherwise it returns an insert procedure carrying the six
        /// insert parameters.
        /// </summary>
        public static InsertTextFieldStoredProcedure CreateInsertTextFieldStoredProcedure( TextField textField )
        {
            InsertTextFieldStoredProcedure insertTextFieldProc = null;

            if( textField != null )
            {
                insertTextFieldProc = new InsertTextFieldStoredProcedure();
                insertTextFieldProc.Parameters = CreateInsertParameters( textField );
            }

            return insertTextFieldProc;
        }

        #endregion

        #region Create Update Parameter(s)

        /// <summary>
        /// Repeats the insert parameters at indexes 0 to 5 and puts the key at index 6. A null
        /// field returns seven null slots.
        /// </summary>
        internal static SqlParameter[] CreateUpdateParameters( TextField textField )
        {
            SqlParameter[] parameters = new SqlParameter[7];
            SqlParameter parameter;
            if( textField != null )
            {
                 parameter = new SqlParameter( "@DateType", textField.DateType );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@DefaultValue", textField.DefaultValue );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@FieldName", textField.FieldName );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@FieldOrder", textField.FieldOrder );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@FieldValue", textField.FieldValue );
                parameters[4] = parameter;
                parameter = new SqlParameter( "@RecordSetID", textField.RecordSetID );
                parameters[5] = parameter;
                parameter = new SqlParameter( "@FieldID", textField.FieldID );
                parameters[6] = parameter;
            }
            return parameters;
        }

		/// <summary>
		/// Returns null for a null field. Otherwise it returns an update procedure carrying the
		/// seven update parameters.
		/// </summary>
		public static UpdateTextFieldStoredProcedure CreateUpdateTextFieldStoredProcedure( TextField textField )
        {
            UpdateTextFieldStoredProcedure updateTextFieldProc = null;
            if( textField != null )
            {
                updateTextFieldProc = new UpdateTextFieldStoredProcedure();
                updateTextFieldProc.Parameters = CreateUpdateParameters( textField );
            }
            return updateTextFieldProc;
        }

        #endregion

        #region CreateFetchAllStoredProcedure

        /// <summary>
        /// textField is never read. The result is a new procedure with no parameters set by this
        /// method.
        /// </summary>
        public static FetchAllTextFieldsStoredProcedure CreateFetchAllTextFieldsStoredProcedure(TextField textField)
        {
            FetchAllTextFieldsStoredProcedure fetchAllTextFieldsProc = new FetchAllTextFieldsStoredProcedure();

            return fetchAllTextFieldsProc;
        }

        #endregion


    


        #endregion
    }
}
