/*
 * Builds delete and fetch-all procedure objects for subscriber list details. Each switches to a
 * whole-list procedure keyed by @SubscriberListID when the detail's matching flag is set and its
 * SubscriberListID is positive. Both static methods hide their SubscriberListDetailWriterBase
 * counterparts, so only calls through this class get the list-wide behaviour. Find, insert and
 * update come from the base unchanged.
 */
#region :: Using Directives ::

using System;
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.BusinessObjects.Collections;
using ObjectLibrary.ExceptionHandling;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;

#endregion

namespace DataAccessComponent.DataManager.Writers
{
	/// <summary>
	/// Summary description for SubscriberListDetailWriter.
	/// </summary>
	public class SubscriberListDetailWriter : SubscriberListDetailWriterBase
	{

#region Dynamic String Queries
		/// <summary>
		/// This method constructs the SubscriberListDetail_Delete stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static DeleteSubscriberListDetailStoredProcedure CreateDeleteSubscriberListDetailStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			DeleteSubscriberListDetailStoredProcedure spDelete = new DeleteSubscriberListDetailStoredProcedure();
			// For a null detail, the procedure is returned with Parameters never assigned, whereas
			// the base delete builder always sets a one-element array.
			if (subscriberListDetail != null)
			{
				// If the flag is set but SubscriberListID is 0, control falls to the else branch,
				// and only the single row named by SubscriberListDetailID is targeted.
				if(subscriberListDetail.DeleteAllForSubscriberList && subscriberListDetail.SubscriberListID > 0)
				{
					spDelete.ProcedureName = "SubscriberListDetail_DeleteAllForSubscriberListID";
					spDelete.Parameters = SqlParameterHelper.CreateSqlParameters("@SubscriberListID", subscriberListDetail.SubscriberListID);
				}
				else
				{
					spDelete.Parameters = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriterBase.CreatePrimaryKeyParameter(subscriberListDetail);
				}
			}	

			return spDelete;
		}		
		/// <summary>
		/// This method constructs the SubscriberListDetail_FetchAll stored procedure for a SubscriberListDetail object
		/// </summary>
		/// <param name="subscriberListDetail"></param>
		public static FetchAllSubscriberListDetailsStoredProcedure CreateFetchAllSubscriberListDetailsStoredProcedure(SubscriberListDetail subscriberListDetail) 
		{
			FetchAllSubscriberListDetailsStoredProcedure spFetchAll = new FetchAllSubscriberListDetailsStoredProcedure();
			if (subscriberListDetail != null)
			{
				// Unlike delete, there is no fallback branch here: any failed test returns the
				// unfiltered fetch-all procedure.
				if(subscriberListDetail.FetchAllForSubscriberList && subscriberListDetail.SubscriberListID > 0)
				{
					spFetchAll.ProcedureName = "SubscriberListDetail_FetchAllForSubscriberListID";
					spFetchAll.Parameters = SqlParameterHelper.CreateSqlParameters("@SubscriberListID", subscriberListDetail.SubscriberListID);
				}
			}	

			return spFetchAll;
		}
#endregion
	}
}
