/*
 * Builds stored-procedure objects for users and fills their Parameters with SqlParameter arrays
 * read from a User. The delete, find, insert and update factories each create a procedure and
 * attach parameters from an internal helper. The key helper sends @UserID. The insert helper sends
 * thirteen profile values. The update helper sends those same thirteen in the same order plus
 * @UserID as the fourteenth. CreatedDate goes out as SmallDateTime and is clamped up to
 * 1900-01-01. Null input gives null from find, insert and update, while delete still returns a
 * procedure.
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
    public class UserWriterBase
    {
        #region Private Methods

        #region Create Primary Key Parameter(s)

        /// <summary>
        /// Returns a one-slot array in every case. For a null user that slot is null.
        /// </summary>
        internal static SqlParameter[] CreatePrimaryKeyParameter( User user )
        {
            SqlParameter[] parameters = new SqlParameter[1];
            if( user != null )
            {
                SqlParameter parameter = new SqlParameter( "@UserID", user.UserID );
                parameters[0] = parameter;
            }
            return parameters;
        }

        #endregion

        #region Create Delete Parameter(s)
         
        /// <summary>
        /// Does no null check, so a null user produces a procedure with a single null parameter
        /// slot instead of a null result.
        /// </summary>
        public static DeleteUserStoredProcedure CreateDeleteUserStoredProcedure( User user )
        {
            DeleteUserStoredProcedure deleteUserProc = new DeleteUserStoredProcedure();
            deleteUserProc.Parameters = CreatePrimaryKeyParameter( user );
            return deleteUserProc;
        }

        #endregion

        #region Create Fetch Parameter(s)

        public static FindUserStoredProcedure CreateFindUserStoredProcedure( User user )
        {
            FindUserStoredProcedure findUserProc = null;
            if( user != null )
            {
                findUserProc = new FindUserStoredProcedure();
                findUserProc.Parameters = CreatePrimaryKeyParameter( user );
            }
            return findUserProc;
        }

        #endregion

        #region Create Insert Parameter(s)
        
        /// <summary>
        /// Sends thirteen values, from Activated at index 0 through UserName at index 12, with
        /// CreatedDate at index 4. A null user returns thirteen null slots.
        /// </summary>
        internal static SqlParameter[] CreateInsertParameters( User user )
        {
            SqlParameter[] parameters = new SqlParameter[13];
            SqlParameter parameter;
            if( user != null )
            {
                 parameter = new SqlParameter( "@Activated", user.Activated );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@AddressID", user.AddressID );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@CompanyID", user.CompanyID );
                parameters[2] = parameter;
                parameter = new SqlParameter("@CompanyName", user.CompanyName);
                parameters[3] = parameter;
                // Typed as SmallDateTime so the clamp below applies. A CreatedDate left at its
                // default (year 1) is sent as 1900-01-01, while later dates pass through
                // unchanged.
                parameter = new SqlParameter( "@CreatedDate", SqlDbType.SmallDateTime );
                if (user.CreatedDate.Year >= 1900)
                {
                    parameter.Value = user.CreatedDate;
                }
                else
                {
                    parameter.Value = new DateTime(1900, 1, 1);
                }
                parameters[4] = parameter;
                parameter = new SqlParameter( "@EmailAddress", user.EmailAddress );
                parameters[5] = parameter;
                parameter = new SqlParameter( "@IsAdmin", user.IsAdmin );
                parameters[6] = parameter;
                parameter = new SqlParameter( "@IsCompany", user.IsCompany );
                parameters[7] = parameter;
                parameter = new SqlParameter( "@LoginID", user.LoginID );
                parameters[8] = parameter;
                parameter = new SqlParameter( "@Name", user.Name );
                parameters[9] = parameter;
                parameter = new SqlParameter( "@Phone", user.Phone );
                parameters[10] = parameter;
                parameter = new SqlParameter( "@UniqueID", user.UniqueID );
                parameters[11] = parameter;
                parameter = new SqlParameter( "@UserName", user.UserName );
                parameters[12] = parameter;
            }
            return parameters;
        }


        /// <summary>
        /// Returns null for a null user. Otherwise it returns an insert procedure with the thirteen
        /// insert parameters.
        /// </summary>
        public static InsertUserStoredProcedure CreateInsertUserStoredProcedure( User user )
        {
            InsertUserStoredProcedure insertUserProc = null;

            if( user != null )
            {
                insertUserProc = new InsertUserStoredProcedure();
                insertUserProc.Parameters = CreateInsertParameters( user );
            }

            return insertUserProc;
        }

        #endregion

        #region Create Update Parameter(s)

        internal static SqlParameter[] CreateUpdateParameters( User user )
        {
            SqlParameter[] parameters = new SqlParameter[14];
            SqlParameter parameter;
            if( user != null )
            {
                 parameter = new SqlParameter( "@Activated", user.Activated );
                parameters[0] = parameter;
                parameter = new SqlParameter( "@AddressID", user.AddressID );
                parameters[1] = parameter;
                parameter = new SqlParameter( "@CompanyID", user.CompanyID );
                parameters[2] = parameter;
                parameter = new SqlParameter("@CompanyName", user.CompanyName);
                parameters[3] = parameter;
                parameter = new SqlParameter( "@CreatedDate", SqlDbType.SmallDateTime );
                if (user.CreatedDate.Year >= 1900)
                {
                    parameter.Value = user.CreatedDate;
                }
                else
                {
                    parameter.Value = new DateTime(1900, 1, 1);
                }
                parameters[4] = parameter;
                parameter = new SqlParameter( "@EmailAddress", user.EmailAddress );
                parameters[5] = parameter;
                parameter = new SqlParameter( "@IsAdmin", user.IsAdmin );
                parameters[6] = parameter;
                parameter = new SqlParameter( "@IsCompany", user.IsCompany );
                parameters[7] = parameter;
                parameter = new SqlParameter( "@LoginID", user.LoginID );
                parameters[8] = parameter;
                parameter = new SqlParameter( "@Name", user.Name );
                parameters[9] = parameter;
                parameter = new SqlParameter( "@Phone", user.Phone );
                parameters[10] = parameter;
                parameter = new SqlParameter( "@UniqueID", user.UniqueID );
                parameters[11] = parameter;
                parameter = new SqlParameter( "@UserName", user.UserName );
                parameters[12] = parameter;
                // The key is sent last, after all the values being written.
                parameter = new SqlParameter( "@UserID", user.UserID );
                parameters[13] = parameter;
            }
            return parameters;
        }

		/// <summary>
		/// Returns null for a null user. Otherwise it returns an update procedure with the fourteen
		/// update parameters.
		/// </summary>
		public static UpdateUserStoredProcedure CreateUpdateUserStoredProcedure( User user )
        {
            UpdateUserStoredProcedure updateUserProc = null;
            if( user != null )
            {
                updateUserProc = new UpdateUserStoredProcedure();
                updateUserProc.Parameters = CreateUpdateParameters( user );
            }
            return updateUserProc;
        }

        #endregion

        #region CreateFetchAllStoredProcedure

        /// <summary>
        /// Never reads user. Always returns a new procedure whose parameters are not set here.
        /// </summary>
        public static FetchAllUsersStoredProcedure CreateFetchAllUsersStoredProcedure(User user)
        {
            FetchAllUsersStoredProcedure fetchAllUsersProc = new FetchAllUsersStoredProcedure();

            return fetchAllUsersProc;
        }

        #endregion


    


        #endregion
    }
}
