/*
 * Turns an EmailAccount into stored procedure objects for delete, find, insert, update and
 * fetch-all by filling each object's Parameters array. Internal helpers build the arrays: one
 * holds only the key, one holds the insert columns, and the update array repeats those columns in
 * the same order and adds the key last. Each public Create method picks the procedure type, calls
 * the matching helper and returns the object. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;		// Data Access Application Block

using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers {
	/// <summary>
	/// Has only static members, so callers reach them through the class name, including through the
	/// derived EmailAccountWriter.
	/// </summary>
	public class EmailAccountWriterBase {

		// primary key parameter
		internal static SqlParameter[] CreatePrimaryKeyParameter(EmailAccount emailAccount) {
			// The array length is fixed at the key count, so a null account still yields a
			// one-slot array whose only element stays null.
			const int PARAMETER_COUNT = 1;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			if (emailAccount != null) {
				SqlParameter parameter = null;
				parameter = new SqlParameter("@EmailAccountID", emailAccount.EmailAccountID);
				parameters[0] = parameter;

			}
			return parameters;
		}

		// delete stored procedure
		public static DeleteEmailAccountStoredProcedure CreateDeleteEmailAccountStoredProcedure(EmailAccount emailAccount) {
			// Unlike find, insert and update, this method has no null check: a null account still
			// gets a delete procedure, carrying the one-slot array with a null element.
			DeleteEmailAccountStoredProcedure dsp = new DeleteEmailAccountStoredProcedure();
			dsp.Parameters = CreatePrimaryKeyParameter(emailAccount);
			return dsp;
		}

		// find stored procedure
		public static FindEmailAccountStoredProcedure CreateFindEmailAccountStoredProcedure(EmailAccount emailAccount) {
			// Stays null when the account is null, so the caller gets null instead of a procedure
			// with no key value.
			FindEmailAccountStoredProcedure fsp = null;
			if (emailAccount != null) {
				fsp = new FindEmailAccountStoredProcedure();
				fsp.Parameters = CreatePrimaryKeyParameter(emailAccount);
			}
			return fsp;
		}

		// insert parameters
		internal static SqlParameter[] CreateInsertParameters(EmailAccount emailAccount) {
			// Eight slots, one for each column sent on insert; EmailAccountID is not among them,
			// so this array supplies no key.
			const int PARAMETER_COUNT = 8;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (emailAccount != null) {
				// Each SqlParameter infers its SQL type from the runtime type of the property
				// value, and the slot index fixes the order of the returned array.
				parameter = new SqlParameter("@AccountName", emailAccount.AccountName);
				parameters[0] = parameter;
				parameter = new SqlParameter("@Active", emailAccount.Active);
				parameters[1] = parameter;
				parameter = new SqlParameter("@CompanyID", emailAccount.CompanyID);
				parameters[2] = parameter;
				parameter = new SqlParameter("@ImageFolder", emailAccount.ImageFolder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@MailPassword", emailAccount.MailPassword);
				parameters[4] = parameter;
				parameter = new SqlParameter("@MailServer", emailAccount.MailServer);
				parameters[5] = parameter;
				parameter = new SqlParameter("@MailUserName", emailAccount.MailUserName);
				parameters[6] = parameter;
				parameter = new SqlParameter("@SiteID", emailAccount.SiteID);
				parameters[7] = parameter;
			}
			return parameters;
		}

		// insert stored procedure
		public static InsertEmailAccountStoredProcedure CreateInsertEmailAccountStoredProcedure(EmailAccount emailAccount) {
			InsertEmailAccountStoredProcedure isp = null;
			if (emailAccount != null) {
				isp = new InsertEmailAccountStoredProcedure();
				isp.Parameters = CreateInsertParameters(emailAccount);
			}
			return isp;
		}

		// update parameters
		internal static SqlParameter[] CreateUpdateParameters(EmailAccount emailAccount) {
			// Nine slots: the same eight columns in the same order as insert, followed by the key.
			const int PARAMETER_COUNT = 9;
			SqlParameter[] parameters = new SqlParameter[PARAMETER_COUNT];
			SqlParameter parameter = null;
			if (emailAccount != null) {
				parameter = new SqlParameter("@AccountName", emailAccount.AccountName);
				parameters[0] = parameter;
				parameter = new SqlParameter("@Active", emailAccount.Active);
				parameters[1] = parameter;
				parameter = new SqlParameter("@CompanyID", emailAccount.CompanyID);
				parameters[2] = parameter;
				parameter = new SqlParameter("@ImageFolder", emailAccount.ImageFolder);
				parameters[3] = parameter;
				parameter = new SqlParameter("@MailPassword", emailAccount.MailPassword);
				parameters[4] = parameter;
				parameter = new SqlParameter("@MailServer", emailAccount.MailServer);
				parameters[5] = parameter;
				parameter = new SqlParameter("@MailUserName", emailAccount.MailUserName);
				parameters[6] = parameter;
				parameter = new SqlParameter("@SiteID", emailAccount.SiteID);
				parameters[7] = parameter;
				// The key sits at index 8, after all column values; if a column is added, keep the
				// key last and raise PARAMETER_COUNT to match.
				parameter = new SqlParameter("@EmailAccountID", emailAccount.EmailAccountID);
				parameters[8] = parameter;

			}
			return parameters;
		}

		// update stored procedure
		public static UpdateEmailAccountStoredProcedure CreateUpdateEmailAccountStoredProcedure(EmailAccount emailAccount) {
			UpdateEmailAccountStoredProcedure usp = null;
			if (emailAccount != null) {
				usp = new UpdateEmailAccountStoredProcedure();
				usp.Parameters = CreateUpdateParameters(emailAccount);
			}
			return usp;
		}

		// fetch all stored procedure
		public static FetchAllEmailAccountsStoredProcedure CreateFetchAllEmailAccountsStoredProcedure(EmailAccount emailAccount) {
			// The argument is never read and no Parameters are assigned here, so any value, null
			// included, gives the same new procedure object.
			FetchAllEmailAccountsStoredProcedure fsp = new FetchAllEmailAccountsStoredProcedure();
			return fsp;
		}
	}
}
