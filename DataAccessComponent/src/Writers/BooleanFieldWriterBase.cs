/*
 * Maps a BooleanField object onto stored procedure objects for inserting, updating, finding,
 * deleting and listing rows. The key is FieldID. CreatePrimaryKeyParameter supplies it alone for
 * find and delete, and update appends it after the six data values that insert sends. Each call
 * builds a fresh procedure and array, and nothing is shared between calls.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Readers;
using DataAccessComponent.DataManager.Filters;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// The BooleanField base class provides the foundation behavior for the BooleanField writer
	/// that is being used to update the state of the database.  The class contains
	/// insert, update and delete behavior.  
	/// It InsertS, Updates and Deletes data using a stored procedure
	/// that has the same name as the supplied BooleanField
	/// </summary>
	public class BooleanFieldWriterBase
    {
		internal static SqlParameter[] CreatePrimaryKeyParameter( BooleanField booleanField )
		{
			SqlParameter[] parameters = new SqlParameter[ 1 ];

			if ( booleanField != null )
			{
				SqlParameter parameter = new SqlParameter( "@FieldID", booleanField.FieldID );
				parameters[ 0 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// This builder does not test for null. A null booleanField results in a procedure whose
		/// only parameter entry is null.
		/// </summary>
		public static DeleteBooleanFieldStoredProcedure CreateDeleteBooleanFieldStoredProcedure( BooleanField booleanField )
		{
			DeleteBooleanFieldStoredProcedure storedProcedure = new DeleteBooleanFieldStoredProcedure();
			storedProcedure.Parameters = CreatePrimaryKeyParameter( booleanField );
			return storedProcedure;
		}


		/// <summary>
		/// A null booleanField gives a null result; otherwise the procedure carries the FieldID
		/// parameter.
		/// </summary>
		public static FindBooleanFieldStoredProcedure CreateFindBooleanFieldStoredProcedure( BooleanField booleanField )
		{
			FindBooleanFieldStoredProcedure storedProcedure = null;
			if ( booleanField != null )
			{
				storedProcedure = new FindBooleanFieldStoredProcedure();
				storedProcedure.Parameters = CreatePrimaryKeyParameter( booleanField );
			}
			return storedProcedure;
		}

		/// <summary>
		/// Fills six slots in this order: DateType, DefaultValue, FieldName, FieldOrder,
		/// FieldValue, RecordSetID. FieldID is absent. A null booleanField leaves an array of six
		/// nulls.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters( BooleanField booleanField )
		{
			SqlParameter[] parameters = new SqlParameter[ 6 ];
			SqlParameter parameter = null;
			if ( booleanField != null )
			{
				// The parameter name matches the property name DateType as written; the SQL type
				// is inferred from the property's value.
				parameter = new SqlParameter( "@DateType", booleanField.DateType );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@DefaultValue", booleanField.DefaultValue );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@FieldName", booleanField.FieldName );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@FieldOrder", booleanField.FieldOrder );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@FieldValue", booleanField.FieldValue );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@RecordSetID", booleanField.RecordSetID );
				parameters[ 5 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// Returns null for a null booleanField; otherwise it attaches the six insert parameters.
		/// </summary>
		public static InsertBooleanFieldStoredProcedure CreateInsertBooleanFieldStoredProcedure( BooleanField booleanField )
		{
			InsertBooleanFieldStoredProcedure storedProcedure = null;
			if ( booleanField != null )
			{
				storedProcedure = new InsertBooleanFieldStoredProcedure();
				storedProcedure.Parameters = CreateInsertParameters( booleanField );
			}
			return storedProcedure;
		}
		
		/// <summary>
		/// Indexes 0 to 5 repeat the insert layout, and FieldID fills index 6, which is why the
		/// array has seven slots. A null booleanField yields seven nulls.
		/// </summary>
		internal static SqlParameter[] CreateUpdateParameters( BooleanField booleanField )
		{
			SqlParameter[] parameters = new SqlParameter[ 7 ];
			SqlParameter parameter = null;
			if ( booleanField != null )
			{
				parameter = new SqlParameter( "@DateType", booleanField.DateType );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@DefaultValue", booleanField.DefaultValue );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@FieldName", booleanField.FieldName );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@FieldOrder", booleanField.FieldOrder );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@FieldValue", booleanField.FieldValue );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@RecordSetID", booleanField.RecordSetID );
				parameters[ 5 ] = parameter;
				// The key stays in the final slot. Adding a data column means placing it before
				// this one and raising both this index and the array size.
				parameter = new SqlParameter( "@FieldID", booleanField.FieldID );
				parameters[ 6 ] = parameter;
			}			
			return parameters;
		}

		/// <summary>
		/// Null input returns null, matching the insert and find builders.
		/// </summary>
		public static UpdateBooleanFieldStoredProcedure CreateUpdateBooleanFieldStoredProcedure( BooleanField booleanField )
		{
			
			UpdateBooleanFieldStoredProcedure storedProcedure = null;
			if ( booleanField != null )
			{
				storedProcedure = new UpdateBooleanFieldStoredProcedure();
				storedProcedure.Parameters = CreateUpdateParameters( booleanField );
			}
			return storedProcedure;
		}

		/// <summary>
		/// The booleanField parameter is unused. Every call returns a new fetch-all procedure with
		/// no parameters assigned here.
		/// </summary>
		public static FetchAllBooleanFieldsStoredProcedure CreateFetchAllBooleanFieldsStoredProcedure( BooleanField booleanField )
        {
            FetchAllBooleanFieldsStoredProcedure storedProcedure = new FetchAllBooleanFieldsStoredProcedure();
            return storedProcedure;
        }



    }
}
