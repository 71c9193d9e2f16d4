/*
 * Maps email account rows, which hold an account name, active flag, company, image folder, mail
 * server credentials and site, into EmailAccount objects. Load reads nine columns by position, and
 * LoadCollection runs Load on each table row and collects the results in an
 * EmailAccountCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class EmailAccountReader
	{
		public static EmailAccount Load(DataRow dataRow)
		{
			EmailAccount rc = new EmailAccount();

			// The identity is at position 3 here, after the account name, active flag and company,
			// so the select list must keep that order.
			const int COL_ACCOUNTNAME = 0;
			const int COL_ACTIVE = 1;
			const int COL_COMPANYID = 2;
			const int COL_ID = 3;
			const int COL_IMAGEFOLDER = 4;
			const int COL_MAILPASSWORD = 5;
			const int COL_MAILSERVER = 6;
			const int COL_MAILUSERNAME = 7;
			const int COL_SITEID = 8;

			// A failure reading any column ends the assignments early, and the object is still
			// returned.
			try
			{

			rc.AccountName = DataHelper.ParseString(dataRow.ItemArray[COL_ACCOUNTNAME]);
			rc.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
			rc.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.ImageFolder = DataHelper.ParseString(dataRow.ItemArray[COL_IMAGEFOLDER]);
			rc.MailPassword = DataHelper.ParseString(dataRow.ItemArray[COL_MAILPASSWORD]);
			rc.MailServer = DataHelper.ParseString(dataRow.ItemArray[COL_MAILSERVER]);
			rc.MailUserName = DataHelper.ParseString(dataRow.ItemArray[COL_MAILUSERNAME]);
			rc.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static EmailAccountCollection LoadCollection(DataTable dataTable)
		{
			EmailAccountCollection rc = new EmailAccountCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					EmailAccount newObject = Load(dataRow);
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
