/*
 * Builds Login objects from rows carrying an active flag, company, passwords, email, expiry, login
 * name and tag, display name, site, timestamp and user. Load reads thirteen columns by position
 * inside one try block, and LoadCollection applies Load to every table row and adds the results to
 * a LoginCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class LoginReader
	{
		public static Login Load(DataRow dataRow)
		{
			Login rc = new Login();

			const int COL_ACTIVE = 0;
			const int COL_COMPANYID = 1;
			const int COL_CONFIRMPASSWORD = 2;
			const int COL_EMAILADDRESS = 3;
			const int COL_EXPIRES = 4;
			// The identity sits at position 5, in the middle of the layout, so inserting a column
			// before it shifts the identity and every later value.
			const int COL_ID = 5;
			const int COL_LOGINNAME = 6;
			const int COL_LOGINTAG = 7;
			const int COL_NAME = 8;
			const int COL_PASSWORD = 9;
			const int COL_SITEID = 10;
			const int COL_TIMESTAMP = 11;
			const int COL_USERID = 12;

			try
			{

			rc.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
			rc.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
			rc.ConfirmPassword = DataHelper.ParseString(dataRow.ItemArray[COL_CONFIRMPASSWORD]);
			rc.EmailAddress = DataHelper.ParseString(dataRow.ItemArray[COL_EMAILADDRESS]);
			// Expires and TimeStamp are read as dates and LoginTag as a guid, each without a
			// fallback argument.
			rc.Expires = DataHelper.ParseDate(dataRow.ItemArray[COL_EXPIRES]);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.LoginName = DataHelper.ParseString(dataRow.ItemArray[COL_LOGINNAME]);
			rc.LoginTag = DataHelper.ParseGuid(dataRow.ItemArray[COL_LOGINTAG]);
			rc.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
			rc.Password = DataHelper.ParseString(dataRow.ItemArray[COL_PASSWORD]);
			rc.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
			rc.TimeStamp = DataHelper.ParseDate(dataRow.ItemArray[COL_TIMESTAMP]);
			rc.UserID = DataHelper.ParseInteger(dataRow.ItemArray[COL_USERID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static LoginCollection LoadCollection(DataTable dataTable)
		{
			LoginCollection rc = new LoginCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					Login newObject = Load(dataRow);
					rc.Add(newObject);
				}
			}
			catch
			{
				// column not in result
			}

			return rc;
		}
	}
}
