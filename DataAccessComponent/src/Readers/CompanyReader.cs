/*
 * Maps company rows, with contact details, login and user links, license data and usage counters,
 * into Company objects. Load reads twenty-six columns by fixed position inside one try block.
 * LoadCollection runs Load for each row of a table and adds each result to a CompanyCollection, so
 * each returned company reflects how far its row could be read.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class CompanyReader
	{
		public static Company Load(DataRow dataRow)
		{
			Company rc = new Company();

			// Positions 0 to 25 must match the select list order one for one; the counters come in
			// month, year and total groups, plus Count, OutBox and Storage variants of each.
			const int COL_ACCOUNTLIMIT = 0;
			const int COL_ACTIVE = 1;
			const int COL_ADDRESSID = 2;
			const int COL_ID = 3;
			const int COL_CONTACTNAME = 4;
			const int COL_COUNTMONTHCOUNT = 5;
			const int COL_COUNTTOTALCOUNT = 6;
			const int COL_COUNTYEARCOUNT = 7;
			const int COL_EMAILADDRESS = 8;
			const int COL_EXPIRES = 9;
			const int COL_LICENSEKEY = 10;
			const int COL_LOGINID = 11;
			const int COL_MONTHCOUNT = 12;
			const int COL_NAME = 13;
			const int COL_OUTBOXMONTHCOUNT = 14;
			const int COL_OUTBOXTOTALCOUNT = 15;
			const int COL_OUTBOXYEARCOUNT = 16;
			const int COL_PASSWORD = 17;
			const int COL_PHONE = 18;
			const int COL_STORAGEMONTHCOUNT = 19;
			const int COL_STORAGETOTALCOUNT = 20;
			const int COL_STORAGEYEARCOUNT = 21;
			const int COL_TOTALCOUNT = 22;
			const int COL_USERID = 23;
			const int COL_WEBADDRESS = 24;
			const int COL_YEARCOUNT = 25;

			// Because every assignment sits in one try block, an exception at any position ends
			// the mapping there: a row of only ten columns fills AccountLimit through Expires and
			// leaves LicenseKey onward at their constructor values.
			try
			{

			rc.AccountLimit = DataHelper.ParseInteger(dataRow.ItemArray[COL_ACCOUNTLIMIT], 0);
			rc.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
			rc.AddressID = DataHelper.ParseInteger(dataRow.ItemArray[COL_ADDRESSID], 0);
			// The identity comes from position 3 and is set through UpdateIdentity rather than a
			// property assignment.
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.ContactName = DataHelper.ParseString(dataRow.ItemArray[COL_CONTACTNAME]);
			rc.CountMonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_COUNTMONTHCOUNT], 0);
			rc.CountTotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_COUNTTOTALCOUNT], 0);
			rc.CountYearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_COUNTYEARCOUNT], 0);
			rc.EmailAddress = DataHelper.ParseString(dataRow.ItemArray[COL_EMAILADDRESS]);
			// Expires is parsed as a date with no fallback argument, unlike the integer and
			// boolean columns.
			rc.Expires = DataHelper.ParseDate(dataRow.ItemArray[COL_EXPIRES]);
			rc.LicenseKey = DataHelper.ParseString(dataRow.ItemArray[COL_LICENSEKEY]);
			rc.LoginID = DataHelper.ParseInteger(dataRow.ItemArray[COL_LOGINID], 0);
			rc.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
			rc.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
			rc.OutBoxMonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_OUTBOXMONTHCOUNT], 0);
			rc.OutBoxTotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_OUTBOXTOTALCOUNT], 0);
			rc.OutBoxYearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_OUTBOXYEARCOUNT], 0);
			rc.Password = DataHelper.ParseString(dataRow.ItemArray[COL_PASSWORD]);
			rc.Phone = DataHelper.ParseString(dataRow.ItemArray[COL_PHONE]);
			rc.StorageMonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_STORAGEMONTHCOUNT], 0);
			rc.StorageTotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_STORAGETOTALCOUNT], 0);
			rc.StorageYearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_STORAGEYEARCOUNT], 0);
			rc.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
			rc.UserID = DataHelper.ParseInteger(dataRow.ItemArray[COL_USERID], 0);
			rc.WebAddress = DataHelper.ParseString(dataRow.ItemArray[COL_WEBADDRESS]);
			rc.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static CompanyCollection LoadCollection(DataTable dataTable)
		{
			CompanyCollection rc = new CompanyCollection();
			try
			{								
				// If dataTable is null, the resulting exception is caught and the empty collection
				// is returned.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					Company newObject = Load(dataRow);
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
