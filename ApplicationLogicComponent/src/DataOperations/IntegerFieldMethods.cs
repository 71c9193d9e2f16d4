using System;
using ApplicationLogicComponent.DataBridge;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Readers;
using DataAccessComponent.DataManager.Writers;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

namespace ApplicationLogicComponent.DataOperations
{
	/// <summary>
	/// This class contains the methods used by the Business Logic Layer (BLL) for performing 
	/// various types of operations on business objects of type IntegerField.  The methods in this class
	/// use stored procedures only and do not use ad hoc SQL strings to perform their operations.
	/// </summary>
	public class IntegerFieldMethods
	{
		/********************************************************************/
		#region Constructors
		/********************************************************************/
		/// <summary>
		/// Class constructor which accepts a DataManager object as a parameter.
		/// </summary>
		/// <param name="dataManagerArg">A DataManager object for the desired data source.</param>
		public IntegerFieldMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{
			// The manager is stored as given with no null check, so a null argument only fails
			// later, when an operation reaches DataManager.IntegerFieldManager.
			DataManager = dataManagerArg;
		}
		#endregion
		/********************************************************************/
		#region Private Member Variables
		/********************************************************************/
		/// <summary>
		/// A DataManager object for data access.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;
		#endregion
		/********************************************************************/
		#region Internal Methods For Performing Operations
		/********************************************************************/
		/// <summary>
		/// Internal method for deleting an object.
		/// </summary>
		/// <param name="parameters">
		/// Polymorphic object containing parameters necessary for performing the operation.
		/// </param>
		/// <param name="dataConnector">
		/// DataConnector object that is open and ready for use.
		/// </param>
		/// <returns>
		/// Polymorphic object containing values returned from the operation.
		/// </returns>
		internal PolymorphicObject DeleteIntegerField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			// Every operation returns this object even when nothing ran, so callers must check
			// which member is set before reading it.
			PolymorphicObject returnValues = new PolymorphicObject();  // Stores returned parameters
			DeleteIntegerFieldStoredProcedure storedProcedure = null;
			// Make sure we have an open connector
			if( dataConnector != null && dataConnector.Connected )
			{
				// parameters must hold at least one entry, because index 0 is read without a count
				// check. The "as" test treats both a null value and a non-IntegerField value as no
				// input.
				if( parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.IntegerField != null )
				{
					ObjectLibrary.BusinessObjects.IntegerField businessObject = (ObjectLibrary.BusinessObjects.IntegerField)parameters[0].ObjectValue;
					if( businessObject != null )
					{
						storedProcedure = IntegerFieldWriterBase.CreateDeleteIntegerFieldStoredProcedure(businessObject);
					}
				}
				// If the first parameter was not an IntegerField, no procedure is built and the
				// method returns an empty result without touching the database.
				if( storedProcedure != null )
				{
					Boolean success = DataManager.IntegerFieldManager.DeleteIntegerField(storedProcedure, dataConnector);
					// Boolean is created only after the delete has run, so a null Boolean means no
					// delete was attempted, while False means the delete ran and reported failure.
					returnValues.Boolean = new NullableBoolean();
					if( success )
						returnValues.Boolean.Value = NullableBooleanEnum.True;
					else
						returnValues.Boolean.Value = NullableBooleanEnum.False;
				}
			}
			else
				throw new Exception("The database connection is not available.");

			// Return values
			return returnValues;
		}
		/// <summary>
		/// Internal method for fetching all objects of a certain type.
		/// </summary>
		/// <param name="parameters">
		/// Polymorphic object containing parameters necessary for performing the operation.
		/// </param>
		/// <param name="dataConnector">
		/// DataConnector object that is open and ready for use.
		/// </param>
		/// <returns>
		/// Polymorphic object containing values returned from the operation.
		/// </returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValues = new PolymorphicObject();  // Stores returned parameters
			ObjectLibrary.BusinessObjects.IntegerFieldCollection businessObjects = null;
			FetchAllIntegerFieldsStoredProcedure storedProcedure = null;
			if( dataConnector != null && dataConnector.Connected )
			{
				// FetchAll does not require an IntegerField argument; a missing or other-typed
				// first parameter leaves this null.
				ObjectLibrary.BusinessObjects.IntegerField businessObject = null;
				if( parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.IntegerField != null )
				{
					businessObject = (ObjectLibrary.BusinessObjects.IntegerField)parameters[0].ObjectValue;
				}
				// The writer is called even when businessObject is null, so it must accept null
				// and still build the fetch-all procedure.
				storedProcedure = IntegerFieldWriterBase.CreateFetchAllIntegerFieldsStoredProcedure(businessObject);
			}
			// storedProcedure is null here only when the connector check failed, so this branch is
			// what reports an unavailable connection.
			if( storedProcedure != null )
			{
				businessObjects = DataManager.IntegerFieldManager.FetchAllIntegerFields(storedProcedure, dataConnector);
				// A null collection leaves ObjectValue unset instead of holding an empty
				// collection.
				if( businessObjects != null )
				{						
					returnValues.ObjectValue = businessObjects;
				}
			}
			else
				throw new Exception("The database connection is not available.");

			// Return values
			return returnValues;
		}
		/// <summary>
		/// Internal method for finding an object.
		/// </summary>
		/// <param name="parameters">
		/// Polymorphic object containing parameters necessary for performing the operation.
		/// </param>
		/// <param name="dataConnector">
		/// DataConnector object that is open and ready for use.
		/// </param>
		/// <returns>
		/// Polymorphic object containing values returned from the operation.
		/// </returns>
		internal PolymorphicObject FindIntegerField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValues = new PolymorphicObject();  // Stores returned parameters
			ObjectLibrary.BusinessObjects.IntegerField businessObject = null;
			FindIntegerFieldStoredProcedure storedProcedure = null;
			if( dataConnector != null && dataConnector.Connected )
			{
				if( parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.IntegerField != null )
				{
					ObjectLibrary.BusinessObjects.IntegerField paramObject = (ObjectLibrary.BusinessObjects.IntegerField)parameters[0].ObjectValue;
					if( paramObject != null )
					{
						storedProcedure = IntegerFieldWriterBase.CreateFindIntegerFieldStoredProcedure(paramObject);
					}
					if( storedProcedure != null )
					{
						businessObject = DataManager.IntegerFieldManager.FindIntegerField(storedProcedure, dataConnector);
						// When no record matches, ObjectValue stays null, so callers must test it
						// before casting to IntegerField.
						if( businessObject != null )
						{						
							returnValues.ObjectValue = businessObject;
						}
					}
				}
				else
					throw new Exception("The parameter is not an IntegerField.");
			}
			else
				throw new Exception("The database connection is not available.");

			// Return values
			return returnValues;
		}		
		/// <summary>
		/// Internal method for inserting an object.
		/// </summary>
		/// <param name="parameters">
		/// Polymorphic object containing parameters necessary for performing the operation.
		/// </param>
		/// <param name="dataConnector">
		/// DataConnector object that is open and ready for use.
		/// </param>
		/// <returns>
		/// Polymorphic object containing values returned from the operation.
		/// </returns>
		internal PolymorphicObject InsertIntegerField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValues = new PolymorphicObject();  // Stores returned parameters			
			ObjectLibrary.BusinessObjects.IntegerField businessObject = null;
			InsertIntegerFieldStoredProcedure storedProcedure = null;
			// Make sure we have an open connector
			if( dataConnector != null && dataConnector.Connected )
			{
				if( parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.IntegerField != null )
				{
					businessObject = (ObjectLibrary.BusinessObjects.IntegerField)parameters[0].ObjectValue;
					if( businessObject != null )
					{
						storedProcedure = IntegerFieldWriterBase.CreateInsertIntegerFieldStoredProcedure(businessObject);
					}
					if( storedProcedure != null )
					{
						// IntegerValue takes whatever the manager's insert returns; no Boolean is
						// set for inserts.
						returnValues.IntegerValue = DataManager.IntegerFieldManager.InsertIntegerField(storedProcedure, dataConnector);
					}
				}
				else
					throw new Exception("The parameter is not an IntegerField.");
			}
			else
				throw new Exception("The database connection is not available.");

			// Return values
			return returnValues;
		}
		/// <summary>
		/// Internal method for updating an object.
		/// </summary>
		/// <param name="parameters">
		/// Polymorphic object containing parameters necessary for performing the operation.
		/// </param>
		/// <param name="dataConnector">
		/// DataConnector object that is open and ready for use.
		/// </param>
		/// <returns>
		/// Polymorphic object containing values returned from the operation.
		/// </returns>
		internal PolymorphicObject UpdateIntegerField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValues = new PolymorphicObject();  // Stores returned parameters
			ObjectLibrary.BusinessObjects.IntegerField businessObject = null;
			UpdateIntegerFieldStoredProcedure storedProcedure = null;
			// Make sure we have an open connector
			if( dataConnector != null && dataConnector.Connected )
			{
				if( parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.IntegerField != null )
				{
					businessObject = (ObjectLibrary.BusinessObjects.IntegerField)parameters[0].ObjectValue;
					if( businessObject != null )
					{
						storedProcedure = IntegerFieldWriterBase.CreateUpdateIntegerFieldStoredProcedure(businessObject);
					}
					if( storedProcedure != null )
					{
						Boolean success = DataManager.IntegerFieldManager.UpdateIntegerField(storedProcedure, dataConnector);
						// As with delete, a null Boolean means the update never ran, and False
						// means it ran and reported failure.
						returnValues.Boolean = new NullableBoolean();
						if( success )
							returnValues.Boolean.Value = NullableBooleanEnum.True;
						else
							returnValues.Boolean.Value = NullableBooleanEnum.False;
					}
					else
						throw new Exception("The update procedure could not be built.");
				}
			}
			else
				throw new Exception("The database connection is not available.");

			// Return values
			return returnValues;
		}
		#endregion
		/********************************************************************/
		#region Properties
		/********************************************************************/
		/// <summary>
		/// A DataManager object for data access.
		/// </summary>
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			get { return dataManager; }
			set { dataManager = value; }
		}
		#endregion
	}
}
