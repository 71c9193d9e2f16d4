/*
 * Builds stored-procedure objects for subscriber lists and fills their Parameters with
 * SqlParameter arrays read from a SubscriberList. The public factories delegate to internal
 * helpers: one for the primary key, one for insert values and one for update values. The update
 * array is the insert array in the same order with SubscriberListID added as a sixth entry.
 * DateModified is typed SmallDateTime and clamped to 1900-01-01, the lowest date that type stores.
 * A null list gives null from the find, insert and update factories but not from the delete
 * factory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;
using Microsoft.ApplicationBlocks.Data;

namespace DataAccessComponent.DataManager.Writers
{
    public class SubscriberListWriterBase
    {
        #region Private Methods

        #region Create Primary Key Parameter(s)

        /// <summary>
        /// Always returns a one-slot array. When subscriberList is null the slot stays null rather
        /// than the array being empty.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter( SubscriberList subscriberList )
        {
            SqlParameter[] parameters = new SqlParameter[1];
            if( subscriberList != null )
            {
                SqlParameter parameter = new SqlParameter( "@SubscriberListID", subscriberList.SubscriberListID );
                parameters[0] = parameter;
            }
            return parameters;
        }

        #endregion

        #region Create Delete Parameter(s)
         
        /// <summary>
        /// Has no null check, unlike the other factories. With a null list it still returns a
        /// procedure whose Parameters is a one-slot array holding null.
        /// </summary>
        public static DeleteSubscriberListStoredProcedure CreateDeleteSubscriberListStoredProcedure( SubscriberList subscriberList )
        {
            DeleteSubscriberListStoredProcedure deleteSubscriberListProc = new DeleteSubscriberListStoredProcedure();
            deleteSubscriberListProc.Parameters = CreatePrimaryKeyParameter( subscriberList );
            return deleteSubscriberListProc;
        }

        #endregion

        #region Create Fetch Parameter(s)

        public static FindSubscriberListStoredProcedure CreateFindSubscriberListStoredProcedure( SubscriberList subscriberList )
        {
            FindSubscriberListStoredProcedure findSubscriberListProc = null;
            if( subscriberList != null )
            {
                findSubscriberListProc = new FindSubscriberListStoredProcedure();
                findSubscriberListProc.Parameters = CreatePrimaryKeyParameter( subscriberList );
            }
            return findSubscriberListProc;
        }

        #endregion

        #region Create Insert Parameter(s)
        
        /// <summary>
        /// The order is CompanyID, DateModified, EmailAccountID, SiteID, SubscriberListName. For a
        /// null list the five slots are all left null.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters( SubscriberList subscriberList )
        {
            SqlParameter[] parameters = new SqlParameter[5];
            SqlParameter parameter;
            if( subscriberList != null )
            {
                 parameter = new SqlParameter( "@CompanyID", subscriberList.CompanyID );
                parameters[0] = parameter;
                // The type is set to SmallDateTime explicitly. The date check below needs this
                // because SmallDateTime cannot hold dates before 1900.
                parameter = new SqlParameter( "@DateModified", SqlDbType.SmallDateTime );
                // An unset DateTime (year 1) fails this test and is sent as 1900-01-01. Any date
                // from 1900 onward is sent unchanged.
                if (subscriberList.DateModified.Year >= 1900)
                {
                    parameter.Value = subscriberList.DateModified;
                }
                else
                {
                    parameter.Value = new DateTime(1900, 1, 1);
                }
                parameters[1] = parameter;
                parameter = new SqlParameter( "@EmailAccountID", subscriberList.EmailAccountID );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@SiteID", subscriberList.SiteID );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@SubscriberListName", subscriberList.SubscriberListName );
                parameters[4] = parameter;
            }
            return parameters;
        }


        /// <summary>
        /// Returns null for a null list. Otherwise it returns an insert procedure carrying the five
        /// insert parameters.
        /// </summary>
        public static InsertSubscriberListStoredProcedure CreateInsertSubscriberListStoredProcedure( SubscriberList subscriberList )
        {
            InsertSubscriberListStoredProcedure insertSubscriberListProc = null;

            if( subscriberList != null )
            {
                insertSubscriberListProc = new InsertSubscriberListStoredProcedure();
                insertSubscriberListProc.Parameters = CreateInsertParameters( subscriberList );
            }

            return insertSubscriberListProc;
        }

        #endregion

        #region Create Update Parameter(s)

        /// <summary>
        /// Uses the same first five parameters, in the same order and with the same date clamp, as
        /// CreateInsertParameters. The key goes last at index 5. A null list leaves six null slots.
        /// </summary>
        internal static SqlParameter[] CreateUpdateParameters( SubscriberList subscriberList )
        {
            SqlParameter[] parameters = new SqlParameter[6];
            SqlParameter parameter;
            if( subscriberList != null )
            {
                 parameter = new SqlParameter( "@CompanyID", subscriberList.CompanyID );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@DateModified", SqlDbType.SmallDateTime );
                if (subscriberList.DateModified.Year >= 1900)
                {
                    parameter.Value = subscriberList.DateModified;
                }
                else
                {
                    parameter.Value = new DateTime(1900, 1, 1);
                }
                parameters[1] = parameter;
                parameter = new SqlParameter( "@EmailAccountID", subscriberList.EmailAccountID );
                parameters[2] = parameter;
                parameter = new SqlParameter( "@SiteID", subscriberList.SiteID );
                parameters[3] = parameter;
                parameter = new SqlParameter( "@SubscriberListName", subscriberList.SubscriberListName );
                parameters[4] = parameter;
                parameter = new SqlParameter( "@SubscriberListID", subscriberList.SubscriberListID );
                parameters[5] = parameter;
            }
            return parameters;
        }

		/// <summary>
		/// Returns null for a null list. Otherwise it returns an update procedure carrying the six
		/// update parameters.
		/// </summary>
		public static UpdateSubscriberListStoredProcedure CreateUpdateSubscriberListStoredProcedure( SubscriberList subscriberList )
        {
            UpdateSubscriberListStoredProcedure updateSubscriberListProc = null;
            if( subscriberList != null )
            {
                updateSubscriberListProc = new UpdateSubscriberListStoredProcedure();
                updateSubscriberListProc.Parameters = CreateUpdateParameters( subscriberList );
            }
            return updateSubscriberListProc;
        }

        #endregion

        #region CreateFetchAllStoredProcedure

        /// <summary>
        /// Never reads subscriberList, so null is accepted. Returns a new procedure without setting
        /// any parameters.
        /// </summary>
        public static FetchAllSubscriberListsStoredProcedure CreateFetchAllSubscriberListsStoredProcedure(SubscriberList subscriberList)
        {
            FetchAllSubscriberListsStoredProcedure fetchAllSubscriberListsProc = new FetchAllSubscriberListsStoredProcedure();

            return fetchAllSubscriberListsProc;
        }

        #endregion


    


        #endregion
    }
}
