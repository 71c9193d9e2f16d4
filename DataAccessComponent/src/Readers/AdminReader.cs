/*
 * Turns query rows into Admin objects holding an active flag, limits, and month, year and total
 * counts. Load assigns the eleven columns by position in a single try block, and LoadCollection
 * applies Load to each row of a table, collecting the results in an AdminCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class AdminReader
	{
		public static Admin Load(DataRow dataRow)
		{
			Admin rc = new Admin();

			// Here the identity sits at position 1, after the active flag, so this row layout
			// differs from readers that put the identity first.
			const int COL_ACTIVE = 0;
			const int COL_ID = 1;
			const int COL_ENTERPRISELIMIT = 2;
			const int COL_FREELIMIT = 3;
			const int COL_MONTH = 4;
			const int COL_MONTHCOUNT = 5;
			const int COL_PROLIMIT = 6;
			const int COL_STANDARDLIMIT = 7;
			const int COL_TOTALCOUNT = 8;
			const int COL_YEAR = 9;
			const int COL_YEARCOUNT = 10;

			try
			{

			rc.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			// EnterpriseLimit is read as a string, while the other limits are read as integers.
			rc.EnterpriseLimit = DataHelper.ParseString(dataRow.ItemArray[COL_ENTERPRISELIMIT]);
			rc.FreeLimit = DataHelper.ParseInteger(dataRow.ItemArray[COL_FREELIMIT], 0);
			rc.Month = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTH], 0);
			rc.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
			rc.ProLimit = DataHelper.ParseInteger(dataRow.ItemArray[COL_PROLIMIT], 0);
			rc.StandardLimit = DataHelper.ParseInteger(dataRow.ItemArray[COL_STANDARDLIMIT], 0);
			rc.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
			rc.Year = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEAR], 0);
			rc.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static AdminCollection LoadCollection(DataTable dataTable)
		{
			AdminCollection rc = new AdminCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					Admin newObject = Load(dataRow);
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
