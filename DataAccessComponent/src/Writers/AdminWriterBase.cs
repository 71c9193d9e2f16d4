/*
 * Builds stored procedure objects for Admin rows, copying an Admin object's properties into
 * SqlParameter arrays. Find and delete go through CreatePrimaryKeyParameter, so they send only
 * AdminID. Insert sends ten values from Active to YearCount. Update sends those ten in the same
 * order and then AdminID, giving eleven. No state is held between calls, and each builder returns
 * a new procedure with its own array.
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
	/// The Admin base class provides the foundation behavior for the Admin writer
	/// that is being used to update the state of the database.  The class contains
	/// insert, update and delete behavior.  
	/// It InsertS, Updates and Deletes data using a stored procedure
	/// that has the same name as the supplied Admin
	/// </summary>
	public class AdminWriterBase
    {
		internal static SqlParameter[] CreatePrimaryKeyParameter( Admin admin )
		{
			SqlParameter[] parameters = new SqlParameter[ 1 ];

			if ( admin != null )
			{
				SqlParameter parameter = new SqlParameter( "@AdminID", admin.AdminID );
				parameters[ 0 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// There is no null guard here. A null admin produces a procedure anyway, and its array
		/// contains one null element.
		/// </summary>
		public static DeleteAdminStoredProcedure CreateDeleteAdminStoredProcedure( Admin admin )
		{
			DeleteAdminStoredProcedure storedProcedure = new DeleteAdminStoredProcedure();
			storedProcedure.Parameters = CreatePrimaryKeyParameter( admin );
			return storedProcedure;
		}


		/// <summary>
		/// Gives null back for a null admin and does not build a procedure at all.
		/// </summary>
		public static FindAdminStoredProcedure CreateFindAdminStoredProcedure( Admin admin )
		{
			FindAdminStoredProcedure storedProcedure = null;
			if ( admin != null )
			{
				storedProcedure = new FindAdminStoredProcedure();
				storedProcedure.Parameters = CreatePrimaryKeyParameter( admin );
			}
			return storedProcedure;
		}

		/// <summary>
		/// Ten slots are filled in a fixed order: Active, EnterpriseLimit, FreeLimit, Month,
		/// MonthCount, ProLimit, StandardLimit, TotalCount, Year, YearCount. AdminID is left out. A
		/// null admin leaves all ten entries null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters( Admin admin )
		{
			SqlParameter[] parameters = new SqlParameter[ 10 ];
			SqlParameter parameter = null;
			if ( admin != null )
			{
				// Each parameter takes its SQL type from the value it is given, since no SqlDbType
				// is passed.
				parameter = new SqlParameter( "@Active", admin.Active );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@EnterpriseLimit", admin.EnterpriseLimit );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@FreeLimit", admin.FreeLimit );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@Month", admin.Month );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@MonthCount", admin.MonthCount );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@ProLimit", admin.ProLimit );
				parameters[ 5 ] = parameter;
				parameter = new SqlParameter( "@StandardLimit", admin.StandardLimit );
				parameters[ 6 ] = parameter;
				parameter = new SqlParameter( "@TotalCount", admin.TotalCount );
				parameters[ 7 ] = parameter;
				parameter = new SqlParameter( "@Year", admin.Year );
				parameters[ 8 ] = parameter;
				parameter = new SqlParameter( "@YearCount", admin.YearCount );
				parameters[ 9 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// Null in, null out; otherwise the procedure receives the ten insert parameters.
		/// </summary>
		public static InsertAdminStoredProcedure CreateInsertAdminStoredProcedure( Admin admin )
		{
			InsertAdminStoredProcedure storedProcedure = null;
			if ( admin != null )
			{
				storedProcedure = new InsertAdminStoredProcedure();
				storedProcedure.Parameters = CreateInsertParameters( admin );
			}
			return storedProcedure;
		}
		
		/// <summary>
		/// Repeats the ten insert parameters at indexes 0 to 9 and appends AdminID at index 10, so
		/// the array size of 11 must match the last index plus one. A null admin gives eleven null
		/// entries.
		/// </summary>
		internal static SqlParameter[] CreateUpdateParameters( Admin admin )
		{
			SqlParameter[] parameters = new SqlParameter[ 11 ];
			SqlParameter parameter = null;
			if ( admin != null )
			{
				parameter = new SqlParameter( "@Active", admin.Active );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@EnterpriseLimit", admin.EnterpriseLimit );
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@FreeLimit", admin.FreeLimit );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@Month", admin.Month );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@MonthCount", admin.MonthCount );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@ProLimit", admin.ProLimit );
				parameters[ 5 ] = parameter;
				parameter = new SqlParameter( "@StandardLimit", admin.StandardLimit );
				parameters[ 6 ] = parameter;
				parameter = new SqlParameter( "@TotalCount", admin.TotalCount );
				parameters[ 7 ] = parameter;
				parameter = new SqlParameter( "@Year", admin.Year );
				parameters[ 8 ] = parameter;
				parameter = new SqlParameter( "@YearCount", admin.YearCount );
				parameters[ 9 ] = parameter;
				// AdminID comes last, after every data column. A new column is inserted before
				// this slot, and both this index and the array size grow by one.
				parameter = new SqlParameter( "@AdminID", admin.AdminID );
				parameters[ 10 ] = parameter;
			}			
			return parameters;
		}

		/// <summary>
		/// A null admin returns null rather than a procedure with empty parameters.
		/// </summary>
		public static UpdateAdminStoredProcedure CreateUpdateAdminStoredProcedure( Admin admin )
		{
			
			UpdateAdminStoredProcedure storedProcedure = null;
			if ( admin != null )
			{
				storedProcedure = new UpdateAdminStoredProcedure();
				storedProcedure.Parameters = CreateUpdateParameters( admin );
			}
			return storedProcedure;
		}

		/// <summary>
		/// The admin argument is ignored. The procedure is returned without any Parameters being
		/// set here, whatever is passed.
		/// </summary>
		public static FetchAllAdminsStoredProcedure CreateFetchAllAdminsStoredProcedure( Admin admin )
        {
            FetchAllAdminsStoredProcedure storedProcedure = new FetchAllAdminsStoredProcedure();
            return storedProcedure;
        }



    }
}
