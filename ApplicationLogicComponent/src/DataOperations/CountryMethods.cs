/*
 * Provides create, read, update and delete operations for Country records. Each call takes the
 * Country from the first entry of a PolymorphicObjectCollection, has CountryWriterBase build a
 * stored-procedure object from it, and runs that procedure through DataManager.CountryManager on
 * the caller's DataConnector. Every method first requires a non-null, connected connector and
 * throws if it is missing or closed. The manager's answer comes back in a new PolymorphicObject: a
 * collection or single Country in ObjectValue, an integer in IntegerValue, or a NullableBoolean in
 * Boolean. DataManager must be set before any call, because each method reads CountryManager from
 * it.
 */
using System;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.DataOperations
{
	public class CountryMethods
	{
		/// <summary>
		/// Holds the manager shared by every operation here; nothing checks it for null before
		/// CountryManager is read from it.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			get{return dataManager;}
			set{dataManager = value;}
		}

		/// <summary>
		/// Only stores the manager and opens no connection, so each method needs a DataConnector
		/// that is already connected.
		/// </summary>
		public CountryMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region Fetch Methods

		/// <summary>
		/// The filter is optional. If parameters[0] holds anything other than a Country, for
		/// example a string, countryFilter stays null and CreateFetchAllCountrysStoredProcedure is
		/// called with null instead of throwing.
		/// </summary>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			CountryCollection country = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllCountrysStoredProcedure fetchAllCountryStoredProcedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				Country countryFilter = null;
				if (parameters[0].ObjectValue as Country != null)
				{
					countryFilter = (Country) parameters[0].ObjectValue;
				}
				fetchAllCountryStoredProcedure = DataAccessComponent.DataManager.Writers.CountryWriterBase.CreateFetchAllCountrysStoredProcedure(countryFilter);
			}
			// The procedure is still null when the connector is null or closed, so this branch
			// also acts as the connection check. A writer that returns null leads to the same
			// exception.
			if (fetchAllCountryStoredProcedure != null)
			{
				country = DataManager.CountryManager.FetchAllCountrys(fetchAllCountryStoredProcedure, dataConnector);
				// If the manager returns null, ObjectValue is left unset and the caller gets an
				// empty PolymorphicObject rather than an exception.
				if (country != null)
				{
					returnValue.ObjectValue = country;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return returnValue;
		}

		/// <summary>
		/// Unlike FetchAll, a Country is required here: any other value in parameters[0] throws
		/// "The parameter is not a Country."
		/// </summary>
		internal PolymorphicObject FindCountry(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			Country country = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FindCountryStoredProcedure findCountryStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				findCountryStoredProcedure = null;

				if (parameters[0].ObjectValue as Country != null)
				{
					Country countryFilter = (Country) parameters[0].ObjectValue;

					if (countryFilter != null)
					{
						findCountryStoredProcedure = DataAccessComponent.DataManager.Writers.CountryWriterBase.CreateFindCountryStoredProcedure(countryFilter);
					}

					if (findCountryStoredProcedure != null)
					{
						country = DataManager.CountryManager.FindCountry(findCountryStoredProcedure, dataConnector);

						// When no row matches and the manager returns null, the result stays empty
						// instead of throwing.
						if (country != null)
						{
							returnValue.ObjectValue = country;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a Country.");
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
		/// IntegerValue receives whatever integer InsertCountry returns. If the writer builds no
		/// procedure, IntegerValue is left unassigned and nothing is thrown.
		/// </summary>
		internal PolymorphicObject InsertCountry(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			Country country = null;
			DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertCountryStoredProcedure insertCountryStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				insertCountryStoredProcedure = null;

				if (parameters[0].ObjectValue as Country != null)
				{
					country = (Country) parameters[0].ObjectValue;

					if (country != null)
					{
						insertCountryStoredProcedure = DataAccessComponent.DataManager.Writers.CountryWriterBase.CreateInsertCountryStoredProcedure(country);
					}

					if (insertCountryStoredProcedure != null)
					{
						returnValue.IntegerValue = DataManager.CountryManager.InsertCountry(insertCountryStoredProcedure, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a Country.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}

		/// <summary>
		/// If parameters[0] is not a Country, the method skips every inner step and returns a
		/// PolymorphicObject whose Boolean was never assigned. Only a null procedure throws "The
		/// update procedure could not be built."
		/// </summary>
		internal PolymorphicObject UpdateCountry(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			Country country = null;
			DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateCountryStoredProcedure updateCountryStoredProcedure;
			bool success;

			if (dataConnector != null && dataConnector.Connected)
			{
				updateCountryStoredProcedure = null;

				if (parameters[0].ObjectValue as Country != null)
				{
					country = (Country) parameters[0].ObjectValue;
					
					if (country != null)
					{
						updateCountryStoredProcedure = DataAccessComponent.DataManager.Writers.CountryWriterBase.CreateUpdateCountryStoredProcedure(country);
					}

					if (updateCountryStoredProcedure != null)
					{
						success = DataManager.CountryManager.UpdateCountry(updateCountryStoredProcedure, dataConnector);
						// Maps the manager's bool onto the three-state NullableBoolean, using only
						// True or False, so callers read returnValue.Boolean.Value.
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
		/// If parameters[0] is not a Country, the procedure stays null and nothing is thrown. The
		/// caller gets a PolymorphicObject with Boolean never assigned.
		/// </summary>
		internal PolymorphicObject DeleteCountry(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteCountryStoredProcedure deleteCountryStoredProcedure;
			Country country;
			bool success;

			// As in the other methods, the else branch belongs to the connection check, so a null or
			// closed connector always throws here.
			if (dataConnector != null && dataConnector.Connected)
			{
				deleteCountryStoredProcedure = null;

				if (parameters[0].ObjectValue as Country != null)
				{
					country = (Country) parameters[0].ObjectValue;
					
					if (country != null)
					{
						deleteCountryStoredProcedure = DataAccessComponent.DataManager.Writers.CountryWriterBase.CreateDeleteCountryStoredProcedure(country);
					}
				}

				// This test sits outside the type check, so it covers both a wrong parameter type
				// and a writer that returned null.
				if (deleteCountryStoredProcedure != null)
				{
					success = DataManager.CountryManager.DeleteCountry(deleteCountryStoredProcedure, dataConnector);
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
