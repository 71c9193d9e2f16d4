/*
 * Turns decimal field rows into DecimalField objects, and fills a DecimalFieldCollection from a
 * table by calling Load for each row. The seven columns are read by position, and the default and
 * current values are parsed as doubles with 0.0 passed alongside.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class DecimalFieldReader
	{
		public static DecimalField Load(DataRow dataRow)
		{
			DecimalField rc = new DecimalField();

			const int COL_DATETYPE = 0;
			const int COL_DEFAULTVALUE = 1;
			const int COL_ID = 2;
			const int COL_FIELDNAME = 3;
			const int COL_FIELDORDER = 4;
			const int COL_FIELDVALUE = 5;
			const int COL_RECORDSETID = 6;

			// An exception at any position stops the assignments, so a row of three columns sets
			// DateType, DefaultValue and the identity and leaves the rest at their constructor
			// values.
			try
			{

			rc.DateType = DataHelper.ParseInteger(dataRow.ItemArray[COL_DATETYPE], 0);
			rc.DefaultValue = DataHelper.ParseDouble(dataRow.ItemArray[COL_DEFAULTVALUE], 0.0);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
			rc.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
			rc.FieldValue = DataHelper.ParseDouble(dataRow.ItemArray[COL_FIELDVALUE], 0.0);
			rc.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static DecimalFieldCollection LoadCollection(DataTable dataTable)
		{
			DecimalFieldCollection rc = new DecimalFieldCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					DecimalField newObject = Load(dataRow);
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
