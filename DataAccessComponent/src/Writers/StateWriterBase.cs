using System.Data.SqlClient;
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

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for StateWriterBase.
	/// </summary>
	public class StateWriterBase
	{
		#region :: Primary Key ::
		/// <summary>
		/// This method returns the primary key parameter for the State object
		/// </summary>
		/// <param name="state"></param> 
		internal static SqlParameter[] CreatePrimaryKeyParameter(State state)
		{
			// Always one slot; for a null state the slot stays null.
			SqlParameter[] parms = new SqlParameter[1];
			if (state != null)
			{
				SqlParameter parm;
				parm = new SqlParameter("@StateID",  state.StateID);
				parms[0] = parm;
			}
			return parms;
		}
		#endregion
	
		#region :: Delete ::		
		/// <summary>
		/// This method constructs the State_Delete stored procedure for a State object
		/// </summary>
		/// <returns></returns>
		public static DeleteStateStoredProcedure CreateDeleteStateStoredProcedure(State state) 
		{
			// This is built even for a null state, leaving a single null parameter slot.
			DeleteStateStoredProcedure stateDeleteStoredProcedure = new DeleteStateStoredProcedure();
			
			stateDeleteStoredProcedure.Parameters = CreatePrimaryKeyParameter(state);
			return stateDeleteStoredProcedure;
		}
		#endregion
		
		#region :: Find ::
		/// <summary>
		/// This method constructs the State_FindByPrimaryKey stored procedure for a State object
		/// </summary>
		/// <param name="state"></param>
		public static FindStateStoredProcedure CreateFindStateStoredProcedure(State state) 
		{
			// A null state gives a null procedure, so callers must check the result before use.
			FindStateStoredProcedure spFind = null;

			if (state != null)
			{
				spFind = new FindStateStoredProcedure();
				spFind.Parameters = CreatePrimaryKeyParameter(state); 
			}
				
			return spFind;
		}
        #endregion
		
		#region :: Insert ::
		/// <summary>
		/// This method returns the array of SQL Server Stored Procedure parameter objects for the State_Insert stored procedure
		/// </summary>
		/// <param name="state"></param>
		internal static SqlParameter[] CreateInsertParameters(State state)
		{
			// Three slots, one per insert argument; the size and indexes must change together.
			SqlParameter[] parms = new SqlParameter[3];
			SqlParameter parm = null;
		
			if (state != null)
			{
				parm = new SqlParameter("@CountryID",  state.CountryID);
				parms[0] = parm;
				
				parm = new SqlParameter("@StateCode",  state.StateCode);
				parms[1] = parm;
				
				parm = new SqlParameter("@StateName",  state.StateName);
				parms[2] = parm;
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the State_Insert stored procedure for a State object
		/// </summary>
		/// <param name="state"></param>
		public static InsertStateStoredProcedure CreateInsertStateStoredProcedure(State state) 
		{
			InsertStateStoredProcedure spInsert = null;
			
			if (state != null)
			{
				spInsert = new InsertStateStoredProcedure();							
				spInsert.Parameters  = CreateInsertParameters(state);
			}
			
			return spInsert;
		}
		#endregion
		
		#region :: Update ::
		/// <summary>
		/// This method returns the array of SQL Server stored procedure parameter objects for the State_UpdateAll stored procedure
		/// </summary>
		/// <param name="state"></param>
		internal static SqlParameter[] CreateUpdateParameters(State state)
		{
			// Four slots: the three insert values plus the StateID key, kept last to pick the row
			// to update.
			SqlParameter[] parms = new SqlParameter[4];
			SqlParameter parm = null;
			if (state != null)
			{
				parm = new SqlParameter("@CountryID",  state.CountryID);
				parms[0] = parm;
				
				parm = new SqlParameter("@StateCode",  state.StateCode);
				parms[1] = parm;
				
				parm = new SqlParameter("@StateName",  state.StateName);
				parms[2] = parm;
				
				parm = new SqlParameter("@StateID",  state.StateID);
				parms[3] = parm;
				
			}
			return parms;
		}
		/// <summary>
		/// This method constructs the State_UpdateAll stored procedure for a State object
		/// </summary>
		/// <param name="state"></param>
		public static UpdateStateStoredProcedure CreateUpdateStateStoredProcedure(State state) 
		{
			UpdateStateStoredProcedure spUpdate = null;

			if (state != null)
			{
				spUpdate = new UpdateStateStoredProcedure();												
				spUpdate.Parameters  = CreateUpdateParameters(state);
			}
			
			return spUpdate;
		}
		#endregion

		#region :: FetchAll ::
		/// <summary>
		/// This method constructs the State_FetchAll stored procedure for a State object
		/// </summary>
		/// <param name="state"></param>
		public static FetchAllStatesStoredProcedure CreateFetchAllStatesStoredProcedure(State state) 
		{
			// The state argument is unused; StateWriter hides this method with a version that can
			// filter by country.
			FetchAllStatesStoredProcedure spFetchAll = new FetchAllStatesStoredProcedure();
			return spFetchAll;
		}
		#endregion	
	}
}
