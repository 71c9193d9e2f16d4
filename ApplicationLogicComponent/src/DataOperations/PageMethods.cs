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
	/// Handles all Write, Delete, InsertPage and UpdatePage methods for the Page class.
	/// </summary>
	public class PageMethods  
	{
		private DataManager dataManager;
		
		/// <summary>
		/// Parameterized class constructor that instantiates the local DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public PageMethods(DataManager dataManagerArg)
		{
			DataManager = dataManagerArg; 
		}

		#region ============== S P   R O U T I N G ==============
		
		/// <summary>
		/// Calls the PageManager to delete the Page passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the DeletePage method.</returns>
		internal PolymorphicObject DeletePage(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			if(dataConnector != null && dataConnector.Connected)
			{
				DeletePageStoredProcedure cmd = null;
				// A missing or disconnected connector throws here, but a parameter that is not a
				// Page falls through and returns a result whose Boolean is never set.
				if(parameters[0].ObjectValue as Page != null)
				{
					Page page = (Page)parameters[0].ObjectValue;
					if(page != null)
					{
						cmd = PageWriterBase.CreateDeletePageStoredProcedure(page);
					}
				}

				if(cmd != null)
				{
					// The manager's bool becomes a NullableBoolean so an unset Boolean means no
					// delete was attempted.
					bool info = DataManager.PageManager.DeletePage(cmd, dataConnector);
					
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
		/// Calls the PageManager to fetch all Pages by sorting order.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An PageCollection object containing all Pages fetched.</returns>
		internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();

			PageCollection pages = null;
			
			FetchAllPagesStoredProcedure cmd = null;
			
			// Only here is the connector checked; otherwise cmd stays null and the exception below
			// is thrown.
			if(dataConnector != null && dataConnector.Connected)
			{
				Page page = null;
				
				// A missing or wrong-typed first parameter passes a null Page to the writer rather
				// than failing.
				if(parameters[0].ObjectValue as Page != null)
				{
					page = (Page)parameters[0].ObjectValue;
				}
				
				cmd = PageWriter.CreateFetchAllPagesStoredProcedure(page);
			}
			
			if(cmd != null)
			{
				pages = DataManager.PageManager.FetchAllPages(cmd, dataConnector);
				
				// A null result from the manager leaves ObjectValue unset.
				if(pages != null)
				{
					result.ObjectValue = pages;
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}  

		/// <summary>
		/// Calls the PageManager to find the Page using the primary key.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>Returns an Page object.</returns>
		internal PolymorphicObject FindPage(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			Page page = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				FindPageStoredProcedure cmd = null;
				// The "else" below pairs with this type test, so a wrong-typed parameter says so;
				// a missing connector throws the connection message from the outer "else".
				if(parameters[0].ObjectValue as Page != null)
				{
					page = (Page)parameters[0].ObjectValue;
					if(page != null)
					{
						cmd = PageWriterBase.CreateFindPageStoredProcedure(page);
					}
					if(cmd != null)
					{
						// The looked-up Page replaces the one passed in; a null lookup leaves
						// ObjectValue unset.
						page = DataManager.PageManager.FindPage(cmd, dataConnector);
						if(page != null)
						{
							result.ObjectValue = page;
						}
					}
				}
				else
				{
					throw new Exception("The parameter is not a Page.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the PageManager to insert the Page passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>An int containing the primary key of the newly inserted Page.</returns>
		internal PolymorphicObject InsertPage(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{   
			PolymorphicObject result = new PolymorphicObject();
			
			Page page = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				InsertPageStoredProcedure cmd = null;
				
				// The "else" below fires for a wrong-typed parameter; a missing connector also
				// throws, from the outer "else".
				if(parameters[0].ObjectValue as Page != null)
				{
					page = (Page)parameters[0].ObjectValue;
					
					if(page != null)
					{
						cmd = PageWriterBase.CreateInsertPageStoredProcedure(page);
					}
					
					if(cmd != null)
					{
						result.IntegerValue = DataManager.PageManager.InsertPage(cmd, dataConnector);
					}
				}
				else
				{
					throw new Exception("The parameter is not a Page.");
				}
			}
			else
			{
				throw new Exception("The database connection is not available.");
			}
			return result;
		}

		/// <summary>
		/// Calls the PageManager to update the Page passed in the parameters collection.
		/// </summary>
		/// <param name="parameters">A collection of PolymorphicObject parameters.</param>
		/// <param name="dataConnector">The DataConnector object.</param>
		/// <returns>The boolean return value of the UpdatePage method.</returns>
		internal PolymorphicObject UpdatePage(PolymorphicObjectCollection parameters, DataConnector dataConnector)
		{
			PolymorphicObject result = new PolymorphicObject();
			
			Page page = null;
			
			if(dataConnector != null && dataConnector.Connected)
			{
				UpdatePageStoredProcedure cmd = null;
				
				// A wrong-typed parameter returns an empty result; the exceptions below fire
				// when the writer returns no command or the connector is missing.
				if(parameters[0].ObjectValue as Page != null)
				{
					page = (Page)parameters[0].ObjectValue;
					
					if(page != null)
					{
						// The update command is built through PageWriter, while the other
						// single-page methods use PageWriterBase.
						cmd = PageWriter.CreateUpdatePageStoredProcedure(page);
					}
					
					if(cmd != null)
					{
						bool info = DataManager.PageManager.UpdatePage(cmd, dataConnector);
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
