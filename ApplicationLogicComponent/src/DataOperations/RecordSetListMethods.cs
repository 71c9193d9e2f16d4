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
	/// Handles all Write, Delete, InsertRecordSetList and UpdateRecordSetList methods for the RecordSetList class.
	/// </summary>
	public class RecordSetListMethods  
	{
		private DataManager dataManager;
		
		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public RecordSetListMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg; 
		}

		#region ============== S P   R O U T I N G ==============
		
		/// <summary>
		/// Calls the RecordSetListManager to delete the RecordSetList passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteRecordSetList method.</returns>
		internal PolymorphicObject DeleteRecordSetList(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteRecordSetListStoredProcedure cmd = null;
				// A missing or disconnected connector throws here, but a parameter that is not a
				// RecordSetList falls through and returns a result whose Boolean is never set.
				if(parameters[0].ObjectValue as RecordSetList != null)
				{
					RecordSetList recordSetList = (RecordSetList)parameters[0].ObjectValue;
					if(recordSetList != null)
					{
						cmd = RecordSetListWriterBase.CreateDeleteRecordSetListStoredProcedure(recordSetList);
					}
				}

				if(cmd != null)
				{
					// The manager's bool is wrapped in a NullableBoolean so an unset Boolean means
					// no delete was attempted.
					bool info = DataManager.RecordSetListManager.DeleteRecordSetList(cmd, dataConnector);
					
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
		/// Calls the RecordSetListManager to fetch all RecordSetLists by sorting order.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An RecordSetListCollection object containing all RecordSetLists fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();

			RecordSetListCollection recordSetLists = null;
			
			FetchAllRecordSetListsStoredProcedure cmd = null;
			
			// Only here is the connector checked; otherwise cmd stays null and the exception below
			// is thrown.
			if(dataConnector != null && dataConnector.Connected)
			{
				RecordSetList recordSetList = null;
				
				// A missing or wrong-typed first parameter passes a null RecordSetList to the
				// writer instead of failing.
				if(parameters[0].ObjectValue as RecordSetList != null)
				{
					recordSetList = (RecordSetList)parameters[0].ObjectValue;
				}
				
				cmd = RecordSetListWriterBase.CreateFetchAllRecordSetListsStoredProcedure(recordSetList);
			}
			
			if(cmd != null)
			{
				recordSetLists = DataManager.RecordSetListManager.FetchAllRecordSetLists(cmd, dataConnector);
				
				// A null result from the manager leaves ObjectValue unset.
				if(recordSetLists != null)
				{
					result.ObjectValue = recordSetLists;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}  

		/// <summary>
		/// Calls the RecordSetListManager to find the RecordSetList using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns an RecordSetList object.</returns>
		internal PolymorphicObject FindRecordSetList(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			RecordSetList recordSetList = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				FindRecordSetListStoredProcedure cmd = null;
				// The "else" below pairs with this type test, so a wrong-typed parameter says so;
				// a missing connector throws the connection message from the outer "else".
				if(parameters[0].ObjectValue as RecordSetList != null)
				{
					recordSetList = (RecordSetList)parameters[0].ObjectValue;
					if(recordSetList != null)
					{
						cmd = RecordSetListWriterBase.CreateFindRecordSetListStoredProcedure(recordSetList);
					}
					if(cmd != null)
					{
						// The looked-up RecordSetList replaces the one passed in; a null lookup
						// leaves ObjectValue unset.
						recordSetList = DataManager.RecordSetListManager.FindRecordSetList(cmd, dataConnector);
						if(recordSetList != null)
						{
							result.ObjectValue = recordSetList;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a RecordSetList.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the RecordSetListManager to insert the RecordSetList passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted RecordSetList.</returns>
		internal PolymorphicObject InsertRecordSetList(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();
			
			RecordSetList recordSetList = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				InsertRecordSetListStoredProcedure cmd = null;
				
				// The "else" below fires for a wrong-typed parameter; a missing connector throws
				// the connection message from the outer "else".
				if(parameters[0].ObjectValue as RecordSetList != null)
				{
					recordSetList = (RecordSetList)parameters[0].ObjectValue;
					
					if(recordSetList != null)
					{
						cmd = RecordSetListWriterBase.CreateInsertRecordSetListStoredProcedure(recordSetList);
					}
					
					if(cmd != null)
					{
						// IntegerValue receives whatever the manager returns for the insert,
						// unchecked.
						result.IntegerValue = DataManager.RecordSetListManager.InsertRecordSetList(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a RecordSetList.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the RecordSetListManager to update the RecordSetList passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateRecordSetList method.</returns>
		internal PolymorphicObject UpdateRecordSetList(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			RecordSetList recordSetList = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateRecordSetListStoredProcedure cmd = null;
				
				// A wrong-typed parameter returns an empty result; the exception below fires
				// when the writer returns no command or the connector is missing.
				if(parameters[0].ObjectValue as RecordSetList != null)
				{
					recordSetList = (RecordSetList)parameters[0].ObjectValue;
					
					if(recordSetList != null)
					{
						cmd = RecordSetListWriterBase.CreateUpdateRecordSetListStoredProcedure(recordSetList);
					}
					
					if(cmd != null)
					{
						bool info = DataManager.RecordSetListManager.UpdateRecordSetList(cmd, dataConnector);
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
