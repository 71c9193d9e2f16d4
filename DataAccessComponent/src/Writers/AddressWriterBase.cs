/*
 * Builds stored procedure objects for Address rows, each carrying a SqlParameter array filled from
 * an Address object. The delete and find builders share CreatePrimaryKeyParameter, which sends
 * only AddressID. Insert sends the seven data columns without the key, and update sends the same
 * seven followed by AddressID. Every method is static and keeps no state, so each call yields a
 * new procedure object with a new array, and running it is up to the caller.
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
	/// The Address base class provides the foundation behavior for the Address writer
	/// that is being used to update the state of the database.  The class contains
	/// insert, update and delete behavior.  
	/// It InsertS, Updates and Deletes data using a stored procedure
	/// that has the same name as the supplied Address
	/// </summary>
	public class AddressWriterBase
    {
		/// <summary>
		/// Always returns a one-element array. When address is null the single slot stays null; the
		/// method does not return null or throw.
		/// </summary>
		internal static SqlParameter[] CreatePrimaryKeyParameter( Address address )
		{
			SqlParameter[] parameters = new SqlParameter[ 1 ];

			if ( address != null )
			{
				SqlParameter parameter = new SqlParameter( "@AddressID", address.AddressID );
				parameters[ 0 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// Unlike the find, insert and update builders, this one has no null check. A null address
		/// still yields a procedure whose parameter array holds one null entry.
		/// </summary>
		public static DeleteAddressStoredProcedure CreateDeleteAddressStoredProcedure( Address address )
		{
			DeleteAddressStoredProcedure storedProcedure = new DeleteAddressStoredProcedure();
			storedProcedure.Parameters = CreatePrimaryKeyParameter( address );
			return storedProcedure;
		}


		/// <summary>
		/// Returns null for a null address, so a caller must check the result before using it.
		/// </summary>
		public static FindAddressStoredProcedure CreateFindAddressStoredProcedure( Address address )
		{
			FindAddressStoredProcedure storedProcedure = null;
			if ( address != null )
			{
				storedProcedure = new FindAddressStoredProcedure();
				storedProcedure.Parameters = CreatePrimaryKeyParameter( address );
			}
			return storedProcedure;
		}

		/// <summary>
		/// Fills seven slots in a fixed order, ApartmentNumber through ZipCode, and does not
		/// include AddressID. For a null address the array still has length 7, but every entry is
		/// null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters( Address address )
		{
			SqlParameter[] parameters = new SqlParameter[ 7 ];
			SqlParameter parameter = null;
			if ( address != null )
			{
				// The SqlParameter(name, value) constructor infers the SQL type from the runtime
				// type of the value passed in.
				parameter = new SqlParameter( "@ApartmentNumber", address.ApartmentNumber );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@City", address.City );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@CountryID", address.CountryID );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@StateID", address.StateID );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@StreetAddress", address.StreetAddress );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@StreetAddress2", address.StreetAddress2 );
				parameters[ 5 ] = parameter;
				parameter = new SqlParameter( "@ZipCode", address.ZipCode );
				parameters[ 6 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// Returns null for a null address; otherwise the new procedure carries the seven insert
		/// parameters.
		/// </summary>
		public static InsertAddressStoredProcedure CreateInsertAddressStoredProcedure( Address address )
		{
			InsertAddressStoredProcedure storedProcedure = null;
			if ( address != null )
			{
				storedProcedure = new InsertAddressStoredProcedure();
				storedProcedure.Parameters = CreateInsertParameters( address );
			}
			return storedProcedure;
		}
		
		/// <summary>
		/// Uses the same seven parameters in the same order as CreateInsertParameters, plus
		/// AddressID in the eighth slot (index 7). A null address gives an array of eight nulls.
		/// </summary>
		internal static SqlParameter[] CreateUpdateParameters( Address address )
		{
			SqlParameter[] parameters = new SqlParameter[ 8 ];
			SqlParameter parameter = null;
			if ( address != null )
			{
				parameter = new SqlParameter( "@ApartmentNumber", address.ApartmentNumber );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@City", address.City );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@CountryID", address.CountryID );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@StateID", address.StateID );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@StreetAddress", address.StreetAddress );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@StreetAddress2", address.StreetAddress2 );
				parameters[ 5 ] = parameter;
				parameter = new SqlParameter( "@ZipCode", address.ZipCode );
				parameters[ 6 ] = parameter;
				// The key sits in the last slot. A new column added before it means shifting this
				// index and growing the size of 8 set at the top.
				parameter = new SqlParameter( "@AddressID", address.AddressID );
				parameters[ 7 ] = parameter;
			}			
			return parameters;
		}

		/// <summary>
		/// Returns null for a null address, the same as the insert and find builders.
		/// </summary>
		public static UpdateAddressStoredProcedure CreateUpdateAddressStoredProcedure( Address address )
		{
			
			UpdateAddressStoredProcedure storedProcedure = null;
			if ( address != null )
			{
				storedProcedure = new UpdateAddressStoredProcedure();
				storedProcedure.Parameters = CreateUpdateParameters( address );
			}
			return storedProcedure;
		}

		/// <summary>
		/// The address argument is never read, and no parameters are assigned here. Any Address, or
		/// null, gives the same parameterless procedure.
		/// </summary>
		public static FetchAllAddressesStoredProcedure CreateFetchAllAddressesStoredProcedure( Address address )
        {
            FetchAllAddressesStoredProcedure storedProcedure = new FetchAllAddressesStoredProcedure();
            return storedProcedure;
        }



    }
}
