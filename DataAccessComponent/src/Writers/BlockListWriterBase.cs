/*
 * Turns a BlockList object into stored procedure objects with matching SqlParameter arrays. Find
 * and delete carry only BlockListID, built by CreatePrimaryKeyParameter. Insert carries five
 * columns, and update carries the same five plus BlockListID at the end. Both insert and update
 * type DateBlocked as SmallDateTime and raise any year before 1900 to 1900-01-01, which is the
 * earliest value that type holds.
 */
using System;
using System.Data;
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
	/// The BlockList base class provides the foundation behavior for the BlockList writer
	/// that is being used to update the state of the database.  The class contains
	/// insert, update and delete behavior.  
	/// It InsertS, Updates and Deletes data using a stored procedure
	/// that has the same name as the supplied BlockList
	/// </summary>
	public class BlockListWriterBase
    {
		/// <summary>
		/// Returns an array of exactly one element. A null blockList leaves that element null.
		/// </summary>
		internal static SqlParameter[] CreatePrimaryKeyParameter( BlockList blockList )
		{
			SqlParameter[] parameters = new SqlParameter[ 1 ];

			if ( blockList != null )
			{
				SqlParameter parameter = new SqlParameter( "@BlockListID", blockList.BlockListID );
				parameters[ 0 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// No null check: a null blockList still gets a procedure, with a parameter array holding a
		/// single null.
		/// </summary>
		public static DeleteBlockListStoredProcedure CreateDeleteBlockListStoredProcedure( BlockList blockList )
		{
			DeleteBlockListStoredProcedure storedProcedure = new DeleteBlockListStoredProcedure();
			storedProcedure.Parameters = CreatePrimaryKeyParameter( blockList );
			return storedProcedure;
		}


		/// <summary>
		/// Yields null when blockList is null, so callers need to test the result.
		/// </summary>
		public static FindBlockListStoredProcedure CreateFindBlockListStoredProcedure( BlockList blockList )
		{
			FindBlockListStoredProcedure storedProcedure = null;
			if ( blockList != null )
			{
				storedProcedure = new FindBlockListStoredProcedure();
				storedProcedure.Parameters = CreatePrimaryKeyParameter( blockList );
			}
			return storedProcedure;
		}

		/// <summary>
		/// Fills five slots: CompanyID, DateBlocked, EmailAccountID, EmailAddress, SiteID. The key
		/// is not included. With a null blockList, all five stay null.
		/// </summary>
		internal static SqlParameter[] CreateInsertParameters( BlockList blockList )
		{
			SqlParameter[] parameters = new SqlParameter[ 5 ];
			SqlParameter parameter = null;
			if ( blockList != null )
			{
				parameter = new SqlParameter( "@CompanyID", blockList.CompanyID );
				parameters[ 0 ] = parameter;
				// Unlike the other parameters, this one is given an explicit SqlDbType instead of
				// one inferred from the value, and its value is set separately below.
				parameter = new SqlParameter( "@DateBlocked", SqlDbType.SmallDateTime );
				// SmallDateTime cannot hold dates before 1900-01-01. An unset DateTime, year 1,
				// fails this test and is sent as 1900-01-01, while 2015-03-04 passes through
				// unchanged. Only the year is tested, so any date in 1899 also becomes 1900-01-01.
				if(blockList.DateBlocked.Year<1900)
				{
					parameter.Value = new DateTime(1900,01,01);
				} else
				{
					parameter.Value = blockList.DateBlocked;
				}
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@EmailAccountID", blockList.EmailAccountID );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@EmailAddress", blockList.EmailAddress );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@SiteID", blockList.SiteID );
				parameters[ 4 ] = parameter;
			}
			return parameters;
		}

		/// <summary>
		/// Returns null for a null blockList; otherwise it attaches the five insert parameters.
		/// </summary>
		public static InsertBlockListStoredProcedure CreateInsertBlockListStoredProcedure( BlockList blockList )
		{
			InsertBlockListStoredProcedure storedProcedure = null;
			if ( blockList != null )
			{
				storedProcedure = new InsertBlockListStoredProcedure();
				storedProcedure.Parameters = CreateInsertParameters( blockList );
			}
			return storedProcedure;
		}
		
		/// <summary>
		/// Uses the insert layout at indexes 0 to 4, with the same DateBlocked clamping, then puts
		/// BlockListID at index 5. A null blockList gives six nulls.
		/// </summary>
		internal static SqlParameter[] CreateUpdateParameters( BlockList blockList )
		{
			SqlParameter[] parameters = new SqlParameter[ 6 ];
			SqlParameter parameter = null;
			if ( blockList != null )
			{
				parameter = new SqlParameter( "@CompanyID", blockList.CompanyID );
				parameters[ 0 ] = parameter;
				parameter = new SqlParameter( "@DateBlocked", SqlDbType.SmallDateTime );
				// The 1900 clamp is repeated here, so a change to the date rule must be made in
				// both the insert and update builders.
				if(blockList.DateBlocked.Year<1900)
				{
					parameter.Value = new DateTime(1900,01,01);
				} else
				{
					parameter.Value = blockList.DateBlocked;
				}
				parameters[ 1 ] = parameter;
				parameter = new SqlParameter( "@EmailAccountID", blockList.EmailAccountID );
				parameters[ 2 ] = parameter;
				parameter = new SqlParameter( "@EmailAddress", blockList.EmailAddress );
				parameters[ 3 ] = parameter;
				parameter = new SqlParameter( "@SiteID", blockList.SiteID );
				parameters[ 4 ] = parameter;
				parameter = new SqlParameter( "@BlockListID", blockList.BlockListID );
				parameters[ 5 ] = parameter;
			}			
			return parameters;
		}

		/// <summary>
		/// A null blockList returns null.
		/// </summary>
		public static UpdateBlockListStoredProcedure CreateUpdateBlockListStoredProcedure( BlockList blockList )
		{
			
			UpdateBlockListStoredProcedure storedProcedure = null;
			if ( blockList != null )
			{
				storedProcedure = new UpdateBlockListStoredProcedure();
				storedProcedure.Parameters = CreateUpdateParameters( blockList );
			}
			return storedProcedure;
		}

		/// <summary>
		/// The blockList argument plays no part. The fetch-all procedure comes back with no
		/// parameters set by this method.
		/// </summary>
		public static FetchAllBlockListsStoredProcedure CreateFetchAllBlockListsStoredProcedure( BlockList blockList )
        {
            FetchAllBlockListsStoredProcedure storedProcedure = new FetchAllBlockListsStoredProcedure();
            return storedProcedure;
        }



    }
}
