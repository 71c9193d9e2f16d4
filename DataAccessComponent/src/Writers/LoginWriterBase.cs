/*
 * Turns a Login into stored procedure objects for delete, find, insert, update and fetch-all by
 * filling each object's Parameters array. Internal helpers build the key-only array, the
 * twelve-column insert array and the update array, which repeats those columns in order and adds
 * LoginID last. Expires and TimeStamp are sent as smalldatetime, so both helpers raise any year
 * before 1900 to 1900-01-01, the lowest value that type holds. The public Create methods pick the
 * procedure type, call the helper and return the object; no state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;		// Data Access Application Block

using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers {
	/// <summary>
	/// Has only static members; LoginWriter hides CreateFindLoginStoredProcedure with its own
	/// version, and the other methods are reached unchanged.
	/// </summary>
	public class LoginWriterBase {

		// primary key parameter
		internal static SqlParameter[] CreatePrimaryKeyParameter(Login login) {
			// The length is fixed at one, so a null login gives a one-slot array holding null;
			// LoginWriter also reuses this for key lookups.
			const int PARAMETER_COUNT = 1;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			if (login != null) {
				SqlParameter parameter = null;
				parameter = new SqlParameter("@LoginID", login.LoginID);
				parameters[0] = parameter;

			}
			return parameters;
		}

		// delete stored procedure
		public static DeleteLoginStoredProcedure CreateDeleteLoginStoredProcedure(Login login) {
			// No null check: a null login still yields a delete procedure carrying a one-slot
			// array with a null element.
			DeleteLoginStoredProcedure dsp = new DeleteLoginStoredProcedure();
			dsp.Parameters = CreatePrimaryKeyParameter(login);
			return dsp;
		}

		// find stored procedure
		public static FindLoginStoredProcedure CreateFindLoginStoredProcedure(Login login) {
			// Searches by key only; LoginWriter's version adds the email and login name lookups.
			FindLoginStoredProcedure fsp = null;
			if (login != null) {
				fsp = new FindLoginStoredProcedure();
				fsp.Parameters = CreatePrimaryKeyParameter(login);
			}
			return fsp;
		}

		// insert parameters
		internal static SqlParameter[] CreateInsertParameters(Login login) {
			// Twelve slots for the insert columns; LoginID is not among them.
			const int PARAMETER_COUNT = 12;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (login != null) {
				parameter = new SqlParameter("@Active", login.Active);
				parameters[0] = parameter;
				parameter = new SqlParameter("@CompanyID", login.CompanyID);
				parameters[1] = parameter;
				parameter = new SqlParameter("@ConfirmPassword", login.ConfirmPassword);
				parameters[2] = parameter;
				parameter = new SqlParameter("@EmailAddress", login.EmailAddress);
				parameters[3] = parameter;
				// The type is set explicitly here, not inferred, so the date is sent as
				// smalldatetime.
				parameter = new SqlParameter("@Expires", SqlDbType.SmallDateTime);
				// An unset DateTime has year 1, which is below what smalldatetime holds; for
				// example Expires of 0001-01-01 is sent as 1900-01-01, while 2025-03-10 passes
				// through unchanged. Only the lower bound is checked.
				if (login.Expires.Year < 1900) {
					parameter.Value = new DateTime(1900, 1, 1);
				} else {
					parameter.Value = login.Expires;
				}
				parameters[4] = parameter;
				parameter = new SqlParameter("@LoginName", login.LoginName);
				parameters[5] = parameter;
				parameter = new SqlParameter("@LoginTag", login.LoginTag);
				parameters[6] = parameter;
				parameter = new SqlParameter("@Name", login.Name);
				parameters[7] = parameter;
				parameter = new SqlParameter("@Password", login.Password);
				parameters[8] = parameter;
				parameter = new SqlParameter("@SiteID", login.SiteID);
				parameters[9] = parameter;
				// Same handling as Expires: an explicit smalldatetime type, with any year below
				// 1900 raised to 1900-01-01.
				parameter = new SqlParameter("@TimeStamp", SqlDbType.SmallDateTime);
				if (login.TimeStamp.Year < 1900) {
					parameter.Value = new DateTime(1900, 1, 1);
				} else {
					parameter.Value = login.TimeStamp;
				}
				parameters[10] = parameter;
				parameter = new SqlParameter("@UserID", login.UserID);
				parameters[11] = parameter;
			}
			return parameters;
		}

		// insert stored procedure
		public static InsertLoginStoredProcedure CreateInsertLoginStoredProcedure(Login login) {
			InsertLoginStoredProcedure isp = null;
			if (login != null) {
				isp = new InsertLoginStoredProcedure();
				isp.Parameters = CreateInsertParameters(login);
			}
			return isp;
		}

		// update parameters
		internal static SqlParameter[] CreateUpdateParameters(Login login) {
			// Thirteen slots: the twelve insert columns in the same order, with the same date
			// handling, then the key.
			const int PARAMETER_COUNT = 13;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (login != null) {
				parameter = new SqlParameter("@Active", login.Active);
				parameters[0] = parameter;
				parameter = new SqlParameter("@CompanyID", login.CompanyID);
				parameters[1] = parameter;
				parameter = new SqlParameter("@ConfirmPassword", login.ConfirmPassword);
				parameters[2] = parameter;
				parameter = new SqlParameter("@EmailAddress", login.EmailAddress);
				parameters[3] = parameter;
				parameter = new SqlParameter("@Expires", SqlDbType.SmallDateTime);
				// This repeats the insert date rule, so a change to the floor must be made in both
				// helpers.
				if (login.Expires.Year < 1900) {
					parameter.Value = new DateTime(1900, 1, 1);
				} else {
					parameter.Value = login.Expires;
				}
				parameters[4] = parameter;
				parameter = new SqlParameter("@LoginName", login.LoginName);
				parameters[5] = parameter;
				parameter = new SqlParameter("@LoginTag", login.LoginTag);
				parameters[6] = parameter;
				parameter = new SqlParameter("@Name", login.Name);
				parameters[7] = parameter;
				parameter = new SqlParameter("@Password", login.Password);
				parameters[8] = parameter;
				parameter = new SqlParameter("@SiteID", login.SiteID);
				parameters[9] = parameter;
				parameter = new SqlParameter("@TimeStamp", SqlDbType.SmallDateTime);
				if (login.TimeStamp.Year < 1900) {
					parameter.Value = new DateTime(1900, 1, 1);
				} else {
					parameter.Value = login.TimeStamp;
				}
				parameters[10] = parameter;
				parameter = new SqlParameter("@UserID", login.UserID);
				parameters[11] = parameter;
				// LoginID is at index 12, after every column value; keep it last and raise
				// PARAMETER_COUNT if a column is added.
				parameter = new SqlParameter("@LoginID", login.LoginID);
				parameters[12] = parameter;

			}
			return parameters;
		}

		// update stored procedure
		public static UpdateLoginStoredProcedure CreateUpdateLoginStoredProcedure(Login login) {
			UpdateLoginStoredProcedure usp = null;
			if (login != null) {
				usp = new UpdateLoginStoredProcedure();
				usp.Parameters = CreateUpdateParameters(login);
			}
			return usp;
		}

		// fetch all stored procedure
		public static FetchAllLoginsStoredProcedure CreateFetchAllLoginsStoredProcedure(Login login) {
			// The argument is never read and no Parameters are assigned, so any input, null
			// included, gives the same new procedure object.
			FetchAllLoginsStoredProcedure fsp = new FetchAllLoginsStoredProcedure();
			return fsp;
		}
	}
}
