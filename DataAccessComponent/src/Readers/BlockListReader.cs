/*
 * Builds BlockList objects from result rows by column position. Load fills identity, company, date
 * blocked, email account, email address and site from six columns, and LoadCollection runs Load
 * over every row of a table into a BlockListCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class BlockListReader
	{
		public static BlockList Load(DataRow dataRow)
		{
			BlockList rc = new BlockList();

			const int COL_ID = 0;
			const int COL_COMPANYID = 1;
			const int COL_DATEBLOCKED = 2;
			const int COL_EMAILACCOUNTID = 3;
			const int COL_EMAILADDRESS = 4;
			const int COL_SITEID = 5;

			// A failure on any column, such as a row of fewer than six columns, ends the
			// assignments there and returns the partly filled object.
			try
			{

			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
			rc.DateBlocked = DataHelper.ParseDate(dataRow.ItemArray[COL_DATEBLOCKED]);
			rc.EmailAccountID = DataHelper.ParseInteger(dataRow.ItemArray[COL_EMAILACCOUNTID], 0);
			rc.EmailAddress = DataHelper.ParseString(dataRow.ItemArray[COL_EMAILADDRESS]);
			rc.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static BlockListCollection LoadCollection(DataTable dataTable)
		{
			BlockListCollection rc = new BlockListCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					BlockList newObject = Load(dataRow);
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
