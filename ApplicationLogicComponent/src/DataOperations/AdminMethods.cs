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
	/// Handles all Delete, FetchAll, FindAdmin, InsertAdmin and UpdateAdmin methods for the Admin class.
	/// </summary>
	public class AdminMethods
	{
		private DataManager dataManager;

		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public AdminMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region ============== S P   R O U T I N G ==============

		/// <summary>
		/// Calls the AdminManager to delete the Admin passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteAdmin method.</returns>
		internal PolymorphicObject DeleteAdmin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteAdminStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Admin != null)
				{
					Admin admin = (Admin)parameters[0].ObjectValue;
					cmd = AdminWriterBase.CreateDeleteAdminStoredProcedure(admin);
				}

				if(cmd != null)
				{
					bool info = DataManager.AdminManager.DeleteAdmin(cmd, dataConnector);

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
		/// Calls the AdminManager to fetch all Admins.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An AdminCollection object containing all Admins fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			AdminCollection admins = null;

			FetchAllAdminsStoredProcedure cmd = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				Admin admin = null;

				if(parameters[0].ObjectValue as Admin != null)
				{
					admin = (Admin)parameters[0].ObjectValue;
				}

				cmd = AdminWriterBase.CreateFetchAllAdminsStoredProcedure(admin);
			}

			if(cmd != null)
			{
				admins = DataManager.AdminManager.FetchAllAdmins(cmd, dataConnector);

				if(admins != null)
				{
					result.ObjectValue = admins;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AdminManager to find the Admin using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns an Admin object.</returns>
		internal PolymorphicObject FindAdmin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Admin admin = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				FindAdminStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Admin != null)
				{
					admin = (Admin)parameters[0].ObjectValue;
					cmd = AdminWriterBase.CreateFindAdminStoredProcedure(admin);
					if(cmd != null)
					{
						admin = DataManager.AdminManager.FindAdmin(cmd, dataConnector);
						if(admin != null)
						{
							result.ObjectValue = admin;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not an Admin.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AdminManager to insert the Admin passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted Admin.</returns>
		internal PolymorphicObject InsertAdmin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Admin admin = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				InsertAdminStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Admin != null)
				{
					admin = (Admin)parameters[0].ObjectValue;
					cmd = AdminWriterBase.CreateInsertAdminStoredProcedure(admin);

					if(cmd != null)
					{
						result.IntegerValue = DataManager.AdminManager.InsertAdmin(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not an Admin.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AdminManager to update the Admin passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateAdmin method.</returns>
		internal PolymorphicObject UpdateAdmin(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Admin admin = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateAdminStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Admin != null)
				{
					admin = (Admin)parameters[0].ObjectValue;
					cmd = AdminWriterBase.CreateUpdateAdminStoredProcedure(admin);

					if(cmd != null)
					{
						bool info = DataManager.AdminManager.UpdateAdmin(cmd, dataConnector);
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
					throw new Exception("The parameter is not an Admin.");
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
