/*
 * Maps one result row, or every row of a table, into Address objects by fixed column position.
 * Load reads the eight columns in order inside one try block, and LoadCollection calls Load for
 * each row and adds each result to an AddressCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class AddressReader
	{
		public static Address Load(DataRow dataRow)
		{
			Address rc = new Address();

			const int COL_ID = 0;
			const int COL_APARTMENTNUMBER = 1;
			const int COL_CITY = 2;
			const int COL_COUNTRYID = 3;
			const int COL_STATEID = 4;
			const int COL_STREETADDRESS = 5;
			const int COL_STREETADDRESS2 = 6;
			const int COL_ZIPCODE = 7;

			// Any exception stops the remaining assignments: a row with only five columns throws
			// at index 5, so StreetAddress, StreetAddress2 and ZipCode keep their constructor
			// values and the object is still returned.
			try
			{

			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.ApartmentNumber = DataHelper.ParseString(dataRow.ItemArray[COL_APARTMENTNUMBER]);
			rc.City = DataHelper.ParseString(dataRow.ItemArray[COL_CITY]);
			rc.CountryID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COUNTRYID], 0);
			rc.StateID = DataHelper.ParseInteger(dataRow.ItemArray[COL_STATEID], 0);
			rc.StreetAddress = DataHelper.ParseString(dataRow.ItemArray[COL_STREETADDRESS]);
			rc.StreetAddress2 = DataHelper.ParseString(dataRow.ItemArray[COL_STREETADDRESS2]);
			rc.ZipCode = DataHelper.ParseString(dataRow.ItemArray[COL_ZIPCODE]);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static AddressCollection LoadCollection(DataTable dataTable)
		{
			AddressCollection rc = new AddressCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					Address newObject = Load(dataRow);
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
