/*
 * Builds Country objects from rows holding an identity at position 0 and a name at position 1,
 * either one at a time through Load or for a whole table through LoadCollection into a
 * CountryCollection.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class CountryReader
	{
		public static Country Load(DataRow dataRow)
		{
			Country rc = new Country();

			const int COL_ID = 0;
			const int COL_NAME = 1;

			// A one-column row keeps the identity and leaves Name at its constructor value.
			try
			{

			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static CountryCollection LoadCollection(DataTable dataTable)
		{
			CountryCollection rc = new CountryCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					Country newObject = Load(dataRow);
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
