/*
 * Provides create, read, update and delete operations for DateField records through the
 * data-access layer. A DateField is taken from parameters[0], DateFieldWriterBase turns it into a
 * stored-procedure object, and DataManager.DateFieldManager executes that object on the supplied
 * DataConnector. Each method throws "The database connection is not available." when the connector
 * is null or not connected. Results are returned in a fresh PolymorphicObject: ObjectValue for
 * fetched data, IntegerValue for inserts, and a NullableBoolean for updates and deletes.
 * DataManager has to be assigned before any method runs, since every database call goes through
 * it.
 */
using System;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.DataOperations
{
	public class DateFieldMethods
	{
		/// <summary>
		/// Holds the manager shared by all operations in this class. It is replaceable through the
		/// property, and every call uses whichever instance is current at that moment.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			get{return dataManager;}
			set{dataManager = value;}
		}

		/// <summary>
		/// Only stores the manager, so connection handling stays with the DataConnector passed to
		/// each method.
		/// </summary>
		public DateFieldMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region Fetch Methods

		/// <summary>
		/// A filter is used only when parameters[0] holds a DateField. Null or any other type
		/// leaves dateFieldFilter null, and the writer builds an unfiltered fetch.
		/// </summary>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DateFieldCollection dateField = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllDateFieldsStoredProcedure fetchAllDateFieldStoredProcedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				DateField dateFieldFilter = null;
				if (parameters[0].ObjectValue as DateField != null)
				{
					dateFieldFilter = (DateField) parameters[0].ObjectValue;
				}
				fetchAllDateFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DateFieldWriterBase.CreateFetchAllDateFieldsStoredProcedure(dateFieldFilter);
			}
			// A null procedure means either the connector was unusable or the writer returned
			// null, and both cases throw the connection message.
			if (fetchAllDateFieldStoredProcedure != null)
			{
				dateField = DataManager.DateFieldManager.FetchAllDateFields(fetchAllDateFieldStoredProcedure, dataConnector);
				// If the manager returns null, the method returns an empty PolymorphicObject with
				// ObjectValue unset.
				if (dateField != null)
				{
					returnValue.ObjectValue = dateField;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return returnValue;
		}

		/// <summary>
		/// Requires a DateField in parameters[0]; any other value, including null, throws "The
		/// parameter is not a DateField."
		/// </summary>
		internal PolymorphicObject FindDateField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DateField dateField = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FindDateFieldStoredProcedure findDateFieldStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				findDateFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DateField != null)
				{
					DateField dateFieldFilter = (DateField) parameters[0].ObjectValue;

					if (dateFieldFilter != null)
					{
						findDateFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DateFieldWriterBase.CreateFindDateFieldStoredProcedure(dateFieldFilter);
					}

					if (findDateFieldStoredProcedure != null)
					{
						dateField = DataManager.DateFieldManager.FindDateField(findDateFieldStoredProcedure, dataConnector);

						// A failed lookup gives back the empty PolymorphicObject rather than an
						// exception, so callers must test ObjectValue.
						if (dateField != null)
						{
							returnValue.ObjectValue = dateField;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a DateField.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}

		#endregion

		#region Insert, Update, Delete

		/// <summary>
		/// Stores the manager's integer result in IntegerValue. If no procedure could be built, the
		/// result is returned with IntegerValue untouched.
		/// </summary>
		internal PolymorphicObject InsertDateField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DateField dateField = null;
			DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertDateFieldStoredProcedure insertDateFieldStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				insertDateFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DateField != null)
				{
					dateField = (DateField) parameters[0].ObjectValue;

					if (dateField != null)
					{
						insertDateFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DateFieldWriterBase.CreateInsertDateFieldStoredProcedure(dateField);
					}

					if (insertDateFieldStoredProcedure != null)
					{
						returnValue.IntegerValue = DataManager.DateFieldManager.InsertDateField(insertDateFieldStoredProcedure, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a DateField.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}

		/// <summary>
		/// Throws when the writer yields no procedure, but a parameter that is not a DateField
		/// simply falls through and returns a PolymorphicObject with Boolean unassigned.
		/// </summary>
		internal PolymorphicObject UpdateDateField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DateField dateField = null;
			DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateDateFieldStoredProcedure updateDateFieldStoredProcedure;
			bool success;

			if (dataConnector != null && dataConnector.Connected)
			{
				updateDateFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DateField != null)
				{
					dateField = (DateField) parameters[0].ObjectValue;
					
					if (dateField != null)
					{
						updateDateFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DateFieldWriterBase.CreateUpdateDateFieldStoredProcedure(dateField);
					}

					if (updateDateFieldStoredProcedure != null)
					{
						success = DataManager.DateFieldManager.UpdateDateField(updateDateFieldStoredProcedure, dataConnector);
						// A new NullableBoolean is created on every update that reaches the
						// manager. It is set to True or False from the manager's bool and never
						// left undetermined.
						returnValue.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
						if (success == true)
						{
							returnValue.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
						}
						else
						{
							returnValue.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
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
	

			return returnValue;
		}

		/// <summary>
		/// A parameter that is not a DateField is not reported here. The procedure stays null and
		/// the returned object has no Boolean.
		/// </summary>
		internal PolymorphicObject DeleteDateField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteDateFieldStoredProcedure deleteDateFieldStoredProcedure;
			DateField dateField;
			bool success;

			// As in the other methods, the else branch belongs to the connection check, so a null or
			// closed connector always throws here.
			if (dataConnector != null && dataConnector.Connected)
			{
				deleteDateFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DateField != null)
				{
					dateField = (DateField) parameters[0].ObjectValue;
					
					if (dateField != null)
					{
						deleteDateFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DateFieldWriterBase.CreateDeleteDateFieldStoredProcedure(dateField);
					}
				}

				// Placed outside the type check, so a wrong parameter type and a writer that
				// returned null both skip the delete the same way.
				if (deleteDateFieldStoredProcedure != null)
				{
					success = DataManager.DateFieldManager.DeleteDateField(deleteDateFieldStoredProcedure, dataConnector);
					returnValue.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
					if (success == true)
					{
						returnValue.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
					}
					else
					{
						returnValue.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
					}
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}
		#endregion
	}
}
