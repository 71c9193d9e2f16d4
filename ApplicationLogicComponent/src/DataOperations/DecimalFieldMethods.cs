/*
 * Provides create, read, update and delete operations for DecimalField records. A DecimalField is
 * read from the first entry of the parameter collection and given to DecimalFieldWriterBase, which
 * builds a typed stored-procedure object. That object is then executed by
 * DataManager.DecimalFieldManager over the caller's DataConnector. Every method first requires a
 * non-null, connected connector and throws otherwise. The outcome is wrapped in a new
 * PolymorphicObject: a collection or single DecimalField in ObjectValue, an integer in
 * IntegerValue, or True/False in a NullableBoolean. DataManager must be set before use, since
 * every database call goes through DecimalFieldManager on it.
 */
using System;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.DataOperations
{
	public class DecimalFieldMethods
	{
		/// <summary>
		/// Holds the manager used by all five operations; none of them checks it for null before
		/// dereferencing it.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			get{return dataManager;}
			set{dataManager = value;}
		}

		/// <summary>
		/// Only stores the manager; it does no database work and opens no connection.
		/// </summary>
		public DecimalFieldMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region Fetch Methods

		/// <summary>
		/// Filtering is optional. If parameters[0] is not a DecimalField, for example a number,
		/// decimalFieldFilter stays null and the writer gets null.
		/// </summary>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DecimalFieldCollection decimalField = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllDecimalFieldsStoredProcedure fetchAllDecimalFieldStoredProcedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				DecimalField decimalFieldFilter = null;
				if (parameters[0].ObjectValue as DecimalField != null)
				{
					decimalFieldFilter = (DecimalField) parameters[0].ObjectValue;
				}
				fetchAllDecimalFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DecimalFieldWriterBase.CreateFetchAllDecimalFieldsStoredProcedure(decimalFieldFilter);
			}
			// The procedure is only assigned inside the connection check, so reaching this else
			// means the connector was null or closed, or the writer returned null.
			if (fetchAllDecimalFieldStoredProcedure != null)
			{
				decimalField = DataManager.DecimalFieldManager.FetchAllDecimalFields(fetchAllDecimalFieldStoredProcedure, dataConnector);
				// A null result from the manager leaves ObjectValue unset, so callers receive an
				// empty PolymorphicObject.
				if (decimalField != null)
				{
					returnValue.ObjectValue = decimalField;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return returnValue;
		}

		/// <summary>
		/// Unlike FetchAll, a DecimalField is mandatory here, and any other value in parameters[0]
		/// throws "The parameter is not a DecimalField."
		/// </summary>
		internal PolymorphicObject FindDecimalField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DecimalField decimalField = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FindDecimalFieldStoredProcedure findDecimalFieldStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				findDecimalFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DecimalField != null)
				{
					DecimalField decimalFieldFilter = (DecimalField) parameters[0].ObjectValue;

					if (decimalFieldFilter != null)
					{
						findDecimalFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DecimalFieldWriterBase.CreateFindDecimalFieldStoredProcedure(decimalFieldFilter);
					}

					if (findDecimalFieldStoredProcedure != null)
					{
						decimalField = DataManager.DecimalFieldManager.FindDecimalField(findDecimalFieldStoredProcedure, dataConnector);

						// No match leaves the returned PolymorphicObject empty rather than raising
						// an error.
						if (decimalField != null)
						{
							returnValue.ObjectValue = decimalField;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a DecimalField.");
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
		/// IntegerValue is filled with the manager's integer result only when a procedure was
		/// built. Otherwise the empty PolymorphicObject comes back without an exception.
		/// </summary>
		internal PolymorphicObject InsertDecimalField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DecimalField decimalField = null;
			DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertDecimalFieldStoredProcedure insertDecimalFieldStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				insertDecimalFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DecimalField != null)
				{
					decimalField = (DecimalField) parameters[0].ObjectValue;

					if (decimalField != null)
					{
						insertDecimalFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DecimalFieldWriterBase.CreateInsertDecimalFieldStoredProcedure(decimalField);
					}

					if (insertDecimalFieldStoredProcedure != null)
					{
						returnValue.IntegerValue = DataManager.DecimalFieldManager.InsertDecimalField(insertDecimalFieldStoredProcedure, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a DecimalField.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}

		/// <summary>
		/// The type check has no else, so a value other than a DecimalField returns a
		/// PolymorphicObject whose Boolean was never set. A null procedure throws "The update
		/// procedure could not be built."
		/// </summary>
		internal PolymorphicObject UpdateDecimalField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DecimalField decimalField = null;
			DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateDecimalFieldStoredProcedure updateDecimalFieldStoredProcedure;
			bool success;

			if (dataConnector != null && dataConnector.Connected)
			{
				updateDecimalFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DecimalField != null)
				{
					decimalField = (DecimalField) parameters[0].ObjectValue;
					
					if (decimalField != null)
					{
						updateDecimalFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DecimalFieldWriterBase.CreateUpdateDecimalFieldStoredProcedure(decimalField);
					}

					if (updateDecimalFieldStoredProcedure != null)
					{
						success = DataManager.DecimalFieldManager.UpdateDecimalField(updateDecimalFieldStoredProcedure, dataConnector);
						// Converts the manager's bool to a NullableBoolean set to True or False,
						// so callers read returnValue.Boolean.Value rather than a plain bool.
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
		/// A parameter that is not a DecimalField leaves the procedure null. The method then
		/// returns without deleting and without assigning Boolean.
		/// </summary>
		internal PolymorphicObject DeleteDecimalField(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteDecimalFieldStoredProcedure deleteDecimalFieldStoredProcedure;
			DecimalField decimalField;
			bool success;

			// As in the other methods, the else branch belongs to the connection check, so a null or
			// closed connector always throws here.
			if (dataConnector != null && dataConnector.Connected)
			{
				deleteDecimalFieldStoredProcedure = null;

				if (parameters[0].ObjectValue as DecimalField != null)
				{
					decimalField = (DecimalField) parameters[0].ObjectValue;
					
					if (decimalField != null)
					{
						deleteDecimalFieldStoredProcedure = DataAccessComponent.DataManager.Writers.DecimalFieldWriterBase.CreateDeleteDecimalFieldStoredProcedure(decimalField);
					}
				}

				// Checked after the type test rather than inside it, so both a wrong type and a
				// null from the writer skip the delete.
				if (deleteDecimalFieldStoredProcedure != null)
				{
					success = DataManager.DecimalFieldManager.DeleteDecimalField(deleteDecimalFieldStoredProcedure, dataConnector);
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
