/*
 * Specializes OutBoxWriterBase so that a flag on the OutBox can switch a fetch-all request to the
 * unsent-messages procedure.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Interfaces;

namespace DataAccessComponent.DataManager.Writers
{
	public class OutBoxWriter : OutBoxWriterBase
	{
		/// <summary>
		/// Declared with new, so this method hides the base version instead of overriding it. A
		/// call through OutBoxWriter uses this version, while a call through OutBoxWriterBase gets
		/// the plain fetch-all. If outBox is null or LoadUnsentMessages is false, the default
		/// procedure is returned unchanged.
		/// </summary>
		public new static StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure CreateFetchAllOutBoxsStoredProcedure(OutBox outBox)
		{
			StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure fetchAllOutBoxsStoredProcedure = new StoredProcedureManager.FetchProcedures.FetchAllOutBoxsStoredProcedure();
			if(outBox != null)
			{
				if(outBox.LoadUnsentMessages)
				{
					// Only the procedure name changes here; no parameters are attached for this
					// variant.
					fetchAllOutBoxsStoredProcedure.ProcedureName = "OutBox_FetchAllUnsentMessages";
				}
			}
			return fetchAllOutBoxsStoredProcedure;
		}
	}
}
