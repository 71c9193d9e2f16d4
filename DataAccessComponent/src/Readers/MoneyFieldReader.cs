/*
 * Turns money field rows into MoneyField objects and collects a table of them into a
 * MoneyFieldCollection through Load. The seven columns are read by position, with the default and
 * current values parsed as doubles and the rest as integers or a string.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class MoneyFieldReader
	{
		public static MoneyField Load(DataRow dataRow)
		{
			MoneyField rc = new MoneyField();

			const int COL_DATETYPE = 0;
			const int COL_DEFAULTVALUE = 1;
			const int COL_ID = 2;
			const int COL_FIELDNAME = 3;
			const int COL_FIELDORDER = 4;
			const int COL_FIELDVALUE = 5;
			const int COL_RECORDSETID = 6;

			// If a column is missing, the assignments stop at that position; a row of six columns
			// leaves RecordSetID at its constructor value.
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

		public static MoneyFieldCollection LoadCollection(DataTable dataTable)
		{
			MoneyFieldCollection rc = new MoneyFieldCollection();
			try
			{								
				foreach (DataRow dataRow in dataTable.Rows)
				{
					MoneyField newObject = Load(dataRow);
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
