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
	/// Handles all Delete, FetchAll, FindUser, InsertUser and UpdateUser methods for the User class.
	/// </summary>
	public class UserMethods
	{
		private DataManager dataManager;

		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public UserMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region ============== S P   R O U T I N G ==============

		/// <summary>
		/// Calls the UserManager to delete the User passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteUser method.</returns>
		internal PolymorphicObject DeleteUser(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteUserStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as User != null)
				{
					User user = (User)parameters[0].ObjectValue;
					cmd = UserWriterBase.CreateDeleteUserStoredProcedure(user);
				}

				if(cmd != null)
				{
					bool info = DataManager.UserManager.DeleteUser(cmd, dataConnector);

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
		/// Calls the UserManager to fetch all Users.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>A UserCollection object containing all Users fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			UserCollection users = null;

			FetchAllUsersStoredProcedure cmd = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				User user = null;

				if(parameters[0].ObjectValue as User != null)
				{
					user = (User)parameters[0].ObjectValue;
				}

				cmd = UserWriterBase.CreateFetchAllUsersStoredProcedure(user);
			}

			if(cmd != null)
			{
				users = DataManager.UserManager.FetchAllUsers(cmd, dataConnector);

				if(users != null)
				{
					result.ObjectValue = users;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the UserManager to find the User using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns a User object.</returns>
		internal PolymorphicObject FindUser(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			User user = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				FindUserStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as User != null)
				{
					user = (User)parameters[0].ObjectValue;
					cmd = UserWriterBase.CreateFindUserStoredProcedure(user);
					if(cmd != null)
					{
						user = DataManager.UserManager.FindUser(cmd, dataConnector);
						if(user != null)
						{
							result.ObjectValue = user;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a User.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the UserManager to insert the User passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted User.</returns>
		internal PolymorphicObject InsertUser(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			User user = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				InsertUserStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as User != null)
				{
					user = (User)parameters[0].ObjectValue;
					cmd = UserWriterBase.CreateInsertUserStoredProcedure(user);

					if(cmd != null)
					{
						result.IntegerValue = DataManager.UserManager.InsertUser(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a User.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the UserManager to update the User passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateUser method.</returns>
		internal PolymorphicObject UpdateUser(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			User user = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateUserStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as User != null)
				{
					user = (User)parameters[0].ObjectValue;
					cmd = UserWriterBase.CreateUpdateUserStoredProcedure(user);

					if(cmd != null)
					{
						bool info = DataManager.UserManager.UpdateUser(cmd, dataConnector);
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
					throw new Exception("The parameter is not a User.");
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
