/*
 * Builds the fetch-all-states procedure object and narrows it to one country's states when the
 * State asks for that and IsUSOrCanada is true. Because the method is static, it hides the
 * StateWriterBase version, so only calls made through StateWriter apply the filter.
 */
#region :: Using Directives ::

using System;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.BusinessObjects.Collections;
using ObjectLibrary.ExceptionHandling;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

#endregion
namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for StateWriter.
	/// </summary>
	public class StateWriter : StateWriterBase
	{

#region Dynamic String Queries
		/// <summary>
		/// This method constructs the State_FetchAll stored procedure for a State object
		/// </summary>
		/// <param name="state"></param>
		public static FetchAllStatesStoredProcedure CreateFetchAllStatesStoredProcedure(State state) 
		{
			FetchAllStatesStoredProcedure spFetchAll = new FetchAllStatesStoredProcedure();
			// The && chain short-circuits, so a null state never reaches the property reads. If
			// any test fails, the unfiltered procedure is returned.
			if (state != null && state.FetchAllForCountry && state.IsUSOrCanada)
			{
				spFetchAll.ProcedureName = "State_FetchAllForCountryID";
				// CountryID is passed as given, with no range check.
				spFetchAll.Parameters = SqlParameterHelper.CreateSqlParameters("@CountryID", state.CountryID);
			}	

			return spFetchAll;
		}
#endregion
	}
}
