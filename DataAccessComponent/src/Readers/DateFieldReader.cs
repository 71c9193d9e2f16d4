/*
 * Converts date field rows into DateField objects and a table of them into a DateFieldCollection.
 * Load reads the same seven positions as the other field readers, parsing the default and current
 * values as dates and the type, identity, order and record set as integers.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class DateFieldReader
	{
		public static DateField Load(DataRow dataRow)
		{
			DateField rc = new DateField();

			const int COL_DATETYPE = 0;
			const int COL_DEFAULTVALUE = 1;
			const int COL_ID = 2;
			const int COL_FIELDNAME = 3;
			const int COL_FIELDORDER = 4;
			const int COL_FIELDVALUE = 5;
			const int COL_RECORDSETID = 6;

			try
			{

			rc.DateType = DataHelper.ParseInteger(dataRow.ItemArray[COL_DATETYPE], 0);
			// The date parses take no fallback argument, unlike the integer parses around them.
			rc.DefaultValue = DataHelper.ParseDate(dataRow.ItemArray[COL_DEFAULTVALUE]);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
			rc.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
			rc.FieldValue = DataHelper.ParseDate(dataRow.ItemArray[COL_FIELDVALUE]);
			rc.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static DateFieldCollection LoadCollection(DataTable dataTable)
		{
			DateFieldCollection rc = new DateFieldCollection();
			try
			{								
				// Load catches its own exceptions, so one short row does not stop this loop.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					DateField newObject = Load(dataRow);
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
