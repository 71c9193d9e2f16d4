/*
 * Maps integer field rows into IntegerField objects, one at a time through Load or for a whole
 * table through LoadCollection into an IntegerFieldCollection. All seven columns are read by
 * position and, apart from the field name, parsed as integers with 0 passed as the second
 * argument.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class IntegerFieldReader
	{
		public static IntegerField Load(DataRow dataRow)
		{
			IntegerField rc = new IntegerField();

			// DateType at position 0 comes before DefaultValue and the identity, matching the
			// other field readers, so each field query must keep this column order.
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
			rc.DefaultValue = DataHelper.ParseInteger(dataRow.ItemArray[COL_DEFAULTVALUE], 0);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
			rc.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
			rc.FieldValue = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDVALUE], 0);
			rc.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static IntegerFieldCollection LoadCollection(DataTable dataTable)
		{
			IntegerFieldCollection rc = new IntegerFieldCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					IntegerField newObject = Load(dataRow);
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
