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
	/// Handles all Delete, FetchAll, FindAddress, InsertAddress and UpdateAddress methods for the Address class.
	/// </summary>
	public class AddressMethods
	{
		private DataManager dataManager;

		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public AddressMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region ============== S P   R O U T I N G ==============

		/// <summary>
		/// Calls the AddressManager to delete the Address passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteAddress method.</returns>
		internal PolymorphicObject DeleteAddress(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteAddressStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Address != null)
				{
					Address address = (Address)parameters[0].ObjectValue;
					cmd = AddressWriterBase.CreateDeleteAddressStoredProcedure(address);
				}

				if(cmd != null)
				{
					bool info = DataManager.AddressManager.DeleteAddress(cmd, dataConnector);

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
		/// Calls the AddressManager to fetch all Addresses.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An AddressCollection object containing all Addresses fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			AddressCollection addresses = null;

			FetchAllAddressesStoredProcedure cmd = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				Address address = null;

				if(parameters[0].ObjectValue as Address != null)
				{
					address = (Address)parameters[0].ObjectValue;
				}

				cmd = AddressWriterBase.CreateFetchAllAddressesStoredProcedure(address);
			}

			if(cmd != null)
			{
				addresses = DataManager.AddressManager.FetchAllAddresses(cmd, dataConnector);

				if(addresses != null)
				{
					result.ObjectValue = addresses;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AddressManager to find the Address using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns an Address object.</returns>
		internal PolymorphicObject FindAddress(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Address address = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				FindAddressStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Address != null)
				{
					address = (Address)parameters[0].ObjectValue;
					cmd = AddressWriterBase.CreateFindAddressStoredProcedure(address);
					if(cmd != null)
					{
						address = DataManager.AddressManager.FindAddress(cmd, dataConnector);
						if(address != null)
						{
							result.ObjectValue = address;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not an Address.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AddressManager to insert the Address passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted Address.</returns>
		internal PolymorphicObject InsertAddress(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Address address = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				InsertAddressStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Address != null)
				{
					address = (Address)parameters[0].ObjectValue;
					cmd = AddressWriterBase.CreateInsertAddressStoredProcedure(address);

					if(cmd != null)
					{
						result.IntegerValue = DataManager.AddressManager.InsertAddress(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not an Address.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the AddressManager to update the Address passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateAddress method.</returns>
		internal PolymorphicObject UpdateAddress(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Address address = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateAddressStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Address != null)
				{
					address = (Address)parameters[0].ObjectValue;
					cmd = AddressWriterBase.CreateUpdateAddressStoredProcedure(address);

					if(cmd != null)
					{
						bool info = DataManager.AddressManager.UpdateAddress(cmd, dataConnector);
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
					throw new Exception("The parameter is not an Address.");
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
