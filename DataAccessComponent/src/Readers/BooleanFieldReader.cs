/*
 * Converts rows describing a boolean field into BooleanField objects and gathers a table of them
 * into a BooleanFieldCollection. Load reads seven columns by position, parsing the default and
 * current values as booleans and the rest as integers or a string.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class BooleanFieldReader
	{
		public static BooleanField Load(DataRow dataRow)
		{
			BooleanField rc = new BooleanField();

			// In this layout the identity is at position 2, after the type and default value
			// columns; the other field readers use the same seven-column order.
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
			rc.DefaultValue = DataHelper.ParseBoolean(dataRow.ItemArray[COL_DEFAULTVALUE], false);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
			rc.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
			rc.FieldValue = DataHelper.ParseBoolean(dataRow.ItemArray[COL_FIELDVALUE], false);
			rc.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static BooleanFieldCollection LoadCollection(DataTable dataTable)
		{
			BooleanFieldCollection rc = new BooleanFieldCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					BooleanField newObject = Load(dataRow);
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
