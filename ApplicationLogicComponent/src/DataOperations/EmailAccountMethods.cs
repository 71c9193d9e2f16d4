/*
 * Provides create, read, update and delete operations for EmailAccount records over a
 * caller-supplied database connection. Each method pulls an EmailAccount from parameters[0] and
 * passes it to EmailAccountWriterBase, which builds a stored-procedure object.
 * DataManager.EmailAccountManager then executes that object against the DataConnector. A null or
 * disconnected connector makes each method throw "The database connection is not available."
 * Results come back in a new PolymorphicObject: fetched data in ObjectValue, the insert result in
 * IntegerValue, and update or delete outcomes as a True/False NullableBoolean. DataManager must be
 * assigned first, because all database work goes through EmailAccountManager on it.
 */
using System;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.DataOperations
{
	public class EmailAccountMethods
	{
		/// <summary>
		/// Holds the manager shared by every operation. Because the property setter can replace it,
		/// each call uses whichever instance is set at that moment.
		/// </summary>
		private DataAccessComponent.DataManager.DataManager dataManager;
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			get{return dataManager;}
			set{dataManager = value;}
		}

		/// <summary>
		/// Just keeps the manager; callers supply an open DataConnector per call.
		/// </summary>
		public EmailAccountMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region Fetch Methods

		/// <summary>
		/// An EmailAccount in parameters[0] acts as the filter. Any other value, null included, is
		/// ignored and the writer receives a null filter.
		/// </summary>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			EmailAccountCollection emailAccount = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllEmailAccountsStoredProcedure fetchAllEmailAccountStoredProcedure = null;
			if (dataConnector != null && dataConnector.Connected)
			{
				EmailAccount emailAccountFilter = null;
				if (parameters[0].ObjectValue as EmailAccount != null)
				{
					emailAccountFilter = (EmailAccount) parameters[0].ObjectValue;
				}
				fetchAllEmailAccountStoredProcedure = DataAccessComponent.DataManager.Writers.EmailAccountWriterBase.CreateFetchAllEmailAccountsStoredProcedure(emailAccountFilter);
			}
			// The procedure stays null when the connector is null or closed, or when the writer
			// returns null. Both cases throw the connection message.
			if (fetchAllEmailAccountStoredProcedure != null)
			{
				emailAccount = DataManager.EmailAccountManager.FetchAllEmailAccounts(fetchAllEmailAccountStoredProcedure, dataConnector);
				// When the manager returns null, ObjectValue is not assigned and an empty
				// PolymorphicObject is returned.
				if (emailAccount != null)
				{
					returnValue.ObjectValue = emailAccount;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return returnValue;
		}

		/// <summary>
		/// A value other than an EmailAccount in parameters[0] throws "The parameter is not an
		/// EmailAccount."; there is no unfiltered fallback here as there is in FetchAll.
		/// </summary>
		internal PolymorphicObject FindEmailAccount(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			EmailAccount emailAccount = null;
			DataAccessComponent.StoredProcedureManager.FetchProcedures.FindEmailAccountStoredProcedure findEmailAccountStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				findEmailAccountStoredProcedure = null;

				if (parameters[0].ObjectValue as EmailAccount != null)
				{
					EmailAccount emailAccountFilter = (EmailAccount) parameters[0].ObjectValue;

					if (emailAccountFilter != null)
					{
						findEmailAccountStoredProcedure = DataAccessComponent.DataManager.Writers.EmailAccountWriterBase.CreateFindEmailAccountStoredProcedure(emailAccountFilter);
					}

					if (findEmailAccountStoredProcedure != null)
					{
						emailAccount = DataManager.EmailAccountManager.FindEmailAccount(findEmailAccountStoredProcedure, dataConnector);

						// A missing account yields an empty PolymorphicObject, not an exception,
						// so callers must check ObjectValue.
						if (emailAccount != null)
						{
							returnValue.ObjectValue = emailAccount;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not an EmailAccount.");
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
		/// Only when a procedure was built is IntegerValue set from the manager's integer result.
		/// Otherwise the method returns the untouched PolymorphicObject.
		/// </summary>
		internal PolymorphicObject InsertEmailAccount(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			EmailAccount emailAccount = null;
			DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertEmailAccountStoredProcedure insertEmailAccountStoredProcedure;

			if (dataConnector != null && dataConnector.Connected)
			{
				insertEmailAccountStoredProcedure = null;

				if (parameters[0].ObjectValue as EmailAccount != null)
				{
					emailAccount = (EmailAccount) parameters[0].ObjectValue;

					if (emailAccount != null)
					{
						insertEmailAccountStoredProcedure = DataAccessComponent.DataManager.Writers.EmailAccountWriterBase.CreateInsertEmailAccountStoredProcedure(emailAccount);
					}

					if (insertEmailAccountStoredProcedure != null)
					{
						returnValue.IntegerValue = DataManager.EmailAccountManager.InsertEmailAccount(insertEmailAccountStoredProcedure, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not an EmailAccount.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}

			return returnValue;
		}

		/// <summary>
		/// A non-EmailAccount parameter skips the update silently and returns a PolymorphicObject
		/// with Boolean unassigned. A null procedure throws "The update procedure could not be
		/// built."
		/// </summary>
		internal PolymorphicObject UpdateEmailAccount(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			EmailAccount emailAccount = null;
			DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateEmailAccountStoredProcedure updateEmailAccountStoredProcedure;
			bool success;

			if (dataConnector != null && dataConnector.Connected)
			{
				updateEmailAccountStoredProcedure = null;

				if (parameters[0].ObjectValue as EmailAccount != null)
				{
					emailAccount = (EmailAccount) parameters[0].ObjectValue;
					
					if (emailAccount != null)
					{
						updateEmailAccountStoredProcedure = DataAccessComponent.DataManager.Writers.EmailAccountWriterBase.CreateUpdateEmailAccountStoredProcedure(emailAccount);
					}

					if (updateEmailAccountStoredProcedure != null)
					{
						success = DataManager.EmailAccountManager.UpdateEmailAccount(updateEmailAccountStoredProcedure, dataConnector);
						// Translates the manager's bool into a NullableBoolean that is always True
						// or False here, never left in its third state.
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
		/// If parameters[0] is not an EmailAccount, no procedure is built and nothing is thrown.
		/// The result has no Boolean, so callers must treat a missing Boolean as no delete having
		/// run.
		/// </summary>
		internal PolymorphicObject DeleteEmailAccount(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject returnValue = new PolymorphicObject();
			DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteEmailAccountStoredProcedure deleteEmailAccountStoredProcedure;
			EmailAccount emailAccount;
			bool success;

			// As in the other methods, the else branch belongs to the connection check, so a null or
			// closed connector always throws here.
			if (dataConnector != null && dataConnector.Connected)
			{
				deleteEmailAccountStoredProcedure = null;

				if (parameters[0].ObjectValue as EmailAccount != null)
				{
					emailAccount = (EmailAccount) parameters[0].ObjectValue;
					
					if (emailAccount != null)
					{
						deleteEmailAccountStoredProcedure = DataAccessComponent.DataManager.Writers.EmailAccountWriterBase.CreateDeleteEmailAccountStoredProcedure(emailAccount);
					}
				}

				// Sits outside the type check, so a wrong parameter type and a null from the
				// writer both bypass the delete the same way.
				if (deleteEmailAccountStoredProcedure != null)
				{
					success = DataManager.EmailAccountManager.DeleteEmailAccount(deleteEmailAccountStoredProcedure, dataConnector);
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
