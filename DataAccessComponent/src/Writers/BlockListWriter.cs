using System.Data.SqlClient;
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
	/// The BlockList class provides the foundation behavior for the BlockList writer
	/// that is being used to update the state of the database.  The class contains
	/// Insert, update and delete behavior.  
	/// It Inserts, Updates and Deletes data using a stored procedures
	/// that have the same name as the supplied BlockList
	/// </summary>
	public class BlockListWriter : BlockListWriterBase
	{
	}
}
