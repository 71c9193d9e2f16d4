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
	/// Handles all Delete, FetchAll, FindSite, InsertSite and UpdateSite methods for the Site class.
	/// </summary>
	public class SiteMethods
	{
		private DataManager dataManager;

		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public SiteMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg;
		}

		#region ============== S P   R O U T I N G ==============

		/// <summary>
		/// Calls the SiteManager to delete the Site passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeleteSite method.</returns>
		internal PolymorphicObject DeleteSite(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			if(dataConnector != null && dataConnector.Connected)
			{
				DeleteSiteStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Site != null)
				{
					Site site = (Site)parameters[0].ObjectValue;
					cmd = SiteWriterBase.CreateDeleteSiteStoredProcedure(site);
				}

				if(cmd != null)
				{
					bool info = DataManager.SiteManager.DeleteSite(cmd, dataConnector);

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
		/// Calls the SiteManager to fetch all Sites (only those of one company when the Site asks for it).
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>A SiteCollection object containing all Sites fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			SiteCollection sites = null;

			FetchAllSitesStoredProcedure cmd = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				Site site = null;

				if(parameters[0].ObjectValue as Site != null)
				{
					site = (Site)parameters[0].ObjectValue;
				}

				cmd = SiteWriter.CreateFetchAllSitesStoredProcedure(site);
			}

			if(cmd != null)
			{
				sites = DataManager.SiteManager.FetchAllSites(cmd, dataConnector);

				if(sites != null)
				{
					result.ObjectValue = sites;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the SiteManager to find the Site using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns a Site object.</returns>
		internal PolymorphicObject FindSite(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Site site = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				FindSiteStoredProcedure cmd = null;
				if(parameters[0].ObjectValue as Site != null)
				{
					site = (Site)parameters[0].ObjectValue;
					cmd = SiteWriterBase.CreateFindSiteStoredProcedure(site);
					if(cmd != null)
					{
						site = DataManager.SiteManager.FindSite(cmd, dataConnector);
						if(site != null)
						{
							result.ObjectValue = site;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a Site.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the SiteManager to insert the Site passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted Site.</returns>
		internal PolymorphicObject InsertSite(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Site site = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				InsertSiteStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Site != null)
				{
					site = (Site)parameters[0].ObjectValue;
					cmd = SiteWriterBase.CreateInsertSiteStoredProcedure(site);

					if(cmd != null)
					{
						result.IntegerValue = DataManager.SiteManager.InsertSite(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a Site.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the SiteManager to update the Site passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdateSite method.</returns>
		internal PolymorphicObject UpdateSite(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();

			Site site = null;

			if(dataConnector != null && dataConnector.Connected)
			{
				UpdateSiteStoredProcedure cmd = null;

				if(parameters[0].ObjectValue as Site != null)
				{
					site = (Site)parameters[0].ObjectValue;
					cmd = SiteWriterBase.CreateUpdateSiteStoredProcedure(site);

					if(cmd != null)
					{
						bool info = DataManager.SiteManager.UpdateSite(cmd, dataConnector);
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
					throw new Exception("The parameter is not a Site.");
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
