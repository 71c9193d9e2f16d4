using System;

using ApplicationLogicComponent.DataBridge;

using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.DataOperations
{
	/// <summary>
	/// Handles all Delete, FetchAll, FindState, InsertState and UpdateState methods for the State class.
	/// </summary>
	public class StateMethods
	{
		private DataManager dataManager;

		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public StateMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region ============== S P   R O U T I N G ==============

		/// <summary>
		/// Calls the StateManager to delete the State passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteState method.</returns>
		internal PolymorphicObject DeleteState(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteStateStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as State != null)
				{
					State state = (State)parameters[0].ObjectValue;
					cmd = StateWriterBase.CreateDeleteStateStoredProcedure(state);
				}

				if(cmd != null)
				{
					bool info = DataManager.StateManager.DeleteState(cmd, dataConnector);

					result.Boolean = new NullableBoolean();

					if(info)
					{
						result.Boolean.Value = NullableBooleanEnum.True;
					}
					else
					{
						result.Boolean.Value = NullableBooleanEnum.False;
					}
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the StateManager to fetch all States (only those of one country when the State asks for it).
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>A StateCollection object containing all States fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			StateCollection states = null;

			FetchAllStatesStoredProcedure cmd = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				State state = null;

				if(parameters[0].ObjectValue as State != null)
				{
					state = (State)parameters[0].ObjectValue;
				}

				cmd = StateWriter.CreateFetchAllStatesStoredProcedure(state);
			}

			if(cmd != null)
			{
				states = DataManager.StateManager.FetchAllStates(cmd, dataConnector);

				if(states != null)
				{
					result.ObjectValue = states;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the StateManager to find the State using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns a State object.</returns>
		internal PolymorphicObject FindState(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			State state = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				FindStateStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as State != null)
				{
					state = (State)parameters[0].ObjectValue;
					cmd = StateWriterBase.CreateFindStateStoredProcedure(state);
					if(cmd != null)
					{
						state = DataManager.StateManager.FindState(cmd, dataConnector);
						if(state != null)
						{
							result.ObjectValue = state;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a State.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the StateManager to insert the State passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted State.</returns>
		internal PolymorphicObject InsertState(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			State state = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				InsertStateStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as State != null)
				{
					state = (State)parameters[0].ObjectValue;
					cmd = StateWriterBase.CreateInsertStateStoredProcedure(state);

					if(cmd != null)
					{
						result.IntegerValue = DataManager.StateManager.InsertState(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a State.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the StateManager to update the State passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateState method.</returns>
		internal PolymorphicObject UpdateState(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			State state = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateStateStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as State != null)
				{
					state = (State)parameters[0].ObjectValue;
					cmd = StateWriterBase.CreateUpdateStateStoredProcedure(state);

					if(cmd != null)
					{
						bool info = DataManager.StateManager.UpdateState(cmd, dataConnector);
						result.Boolean = new NullableBoolean();

						if(info)
						{
							result.Boolean.Value = NullableBooleanEnum.True;
						}
						else
						{
							result.Boolean.Value = NullableBooleanEnum.False;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a State.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		#endregion

		#region ============= P R O P E R T I E S =============
		/// <summary>
		/// Gets or sets the DataManager object.
		/// </summary>
		public DataManager DataManager
		{
			set
			{
				dataManager = value;
			}
			get
			{
				return dataManager;
			}
		}

		#endregion
	}
}
