using System;

using ApplicationLogicComponent;
using ApplicationLogicComponent.DataBridge;

using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;

using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

using ObjectLibrary.BusinessObjects;
using ObjectLibrary.ValueObjects;

namespace ApplicationLogicComponent.DataOperations
{
	/// <summary>
	/// Handles all Write, Delete, InsertOutBox and UpdateOutBox methods for the OutBox class.
	/// </summary>
	public class OutBoxMethods  
	{
		private DataManager dataManager;
		
		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public OutBoxMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg; 
		}

		#region ============== S P   R O U T I N G ==============
		
		/// <summary>
		/// Calls the OutBoxManager to delete the OutBox passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteOutBox method.</returns>
		internal PolymorphicObject DeleteOutBox(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			// A missing or disconnected connector throws here, but a parameter that is not an
			// OutBox falls through and returns a result whose Boolean is never set.
			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteOutBoxStoredProcedure cmd = null;
				// The "as" test already rules out null, so the inner null check never fails; a
				// parameter of the wrong type leaves cmd null.
				if(parameters[0].ObjectValue as OutBox != null)
				{
					OutBox outBox = (OutBox)parameters[0].ObjectValue;
					if(outBox != null)
					{
						cmd = OutBoxWriterBase.CreateDeleteOutBoxStoredProcedure(outBox);
					}
				}

				if(cmd != null)
				{
					// The manager's bool is copied into a NullableBoolean so callers can tell "not
					// attempted" (Boolean unset) from a false outcome.
					bool info = DataManager.OutBoxManager.DeleteOutBox(cmd, dataConnector);
					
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
		/// Calls the OutBoxManager to fetch all OutBoxs by sorting order.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An OutBoxCollection object containing all OutBoxs fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();

			OutBoxCollection outBoxs = null;
			
			FetchAllOutBoxsStoredProcedure cmd = null;
			
			// Only here is the connector checked; if it is missing or disconnected cmd stays null
			// and the exception below is thrown instead.
			if(dataConnector != null && dataConnector.Connected)
			{
				OutBox outBox = null;
				
				// A missing or wrong-typed first parameter is not an error here: a null OutBox is
				// handed to the writer, which builds the fetch-all command from it.
				if(parameters[0].ObjectValue as OutBox != null)
				{
					outBox = (OutBox)parameters[0].ObjectValue;
				}
				
				// This fetch is built through OutBoxWriter, while the other methods use
				// OutBoxWriterBase.
				cmd = OutBoxWriter.CreateFetchAllOutBoxsStoredProcedure(outBox);
			}
			
			if(cmd != null)
			{
				outBoxs = DataManager.OutBoxManager.FetchAllOutBoxs(cmd, dataConnector);
				
				// When the manager returns null, ObjectValue stays unset rather than holding an
				// empty collection.
				if(outBoxs != null)
				{
					result.ObjectValue = outBoxs;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}  

		/// <summary>
		/// Calls the OutBoxManager to find the OutBox using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns an OutBox object.</returns>
		internal PolymorphicObject FindOutBox(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			OutBox outBox = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				FindOutBoxStoredProcedure cmd = null;
				// The "else" below pairs with this type test, so a wrong-typed parameter says so;
				// a missing connector throws the connection message from the outer "else".
				if(parameters[0].ObjectValue as OutBox != null)
				{
					outBox = (OutBox)parameters[0].ObjectValue;
					if(outBox != null)
					{
						cmd = OutBoxWriterBase.CreateFindOutBoxStoredProcedure(outBox);
					}
					if(cmd != null)
					{
						// The looked-up OutBox replaces the one passed in; a null lookup leaves
						// ObjectValue unset.
						outBox = DataManager.OutBoxManager.FindOutBox(cmd, dataConnector);
						if(outBox != null)
						{
							result.ObjectValue = outBox;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not an OutBox.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the OutBoxManager to insert the OutBox passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted OutBox.</returns>
		internal PolymorphicObject InsertOutBox(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();
			
			OutBox outBox = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				InsertOutBoxStoredProcedure cmd = null;
				
				// The exception in the matching "else" fires for a wrong-typed parameter; a null
				// or disconnected connector throws from the outer "else".
				if(parameters[0].ObjectValue as OutBox != null)
				{
					outBox = (OutBox)parameters[0].ObjectValue;
					
					if(outBox != null)
					{
						cmd = OutBoxWriterBase.CreateInsertOutBoxStoredProcedure(outBox);
					}
					
					if(cmd != null)
					{
						// IntegerValue receives whatever the manager returns for the insert;
						// nothing here checks it.
						result.IntegerValue = DataManager.OutBoxManager.InsertOutBox(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not an OutBox.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the OutBoxManager to update the OutBox passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateOutBox method.</returns>
		internal PolymorphicObject UpdateOutBox(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			OutBox outBox = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateOutBoxStoredProcedure cmd = null;
				
				// A wrong-typed parameter returns an empty result silently; the exceptions below
				// fire when the writer returns no command or the connector is missing.
				if(parameters[0].ObjectValue as OutBox != null)
				{
					outBox = (OutBox)parameters[0].ObjectValue;
					
					if(outBox != null)
					{
						cmd = OutBoxWriterBase.CreateUpdateOutBoxStoredProcedure(outBox);
					}
					
					if(cmd != null)
					{
						bool info = DataManager.OutBoxManager.UpdateOutBox(cmd, dataConnector);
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
					else
					{
						throw new Exception("The update procedure could not be built.");
					}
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
		public  DataManager DataManager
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
