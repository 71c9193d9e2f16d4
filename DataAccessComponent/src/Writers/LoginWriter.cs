/*
 * Replaces the base find builder for Login with one that can look up a login by email address or
 * login name. It renames the procedure to a by-email or by-name lookup when the login asks for it
 * and has that value. Otherwise it falls back to the key lookup for logins that are not new.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;		// Data Access Application Block

using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;

using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers {
	public class LoginWriter : LoginWriterBase {

		// find stored procedure
		public static new FindLoginStoredProcedure CreateFindLoginStoredProcedure(Login login) {
			FindLoginStoredProcedure fsp = null;
			if (login != null) {
				fsp = new FindLoginStoredProcedure();
				// Email is checked first, so when both lookup flags are set and both values are
				// present, the email search wins.
				if (login.FindByEmailAddress && login.HasEmailAddress) {
					fsp.ProcedureName = "Login_FindByEmailAddress";
					fsp.Parameters = SqlParameterHelper.CreateSqlParameters("@EmailAddress", login.EmailAddress);
				} else if (login.FindByLoginName && login.HasLoginName) {
					fsp.ProcedureName = "Login_FindByLoginName";
					fsp.Parameters = SqlParameterHelper.CreateSqlParameters("@LoginName", login.LoginName);
				} else if (!login.IsNew) {
					fsp.Parameters = CreatePrimaryKeyParameter(login); 
				}
			}
			return fsp;
		}
	}
}
