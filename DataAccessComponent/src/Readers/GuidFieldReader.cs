/*
 * Converts guid field rows into GuidField objects and fills a GuidFieldCollection from a table by
 * calling Load for every row. Load reads seven columns by position, parsing the default and
 * current values with ParseGuid and the type, identity, order and record set as integers.
 */
using System.Data;
using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Readers
{
	public class GuidFieldReader
	{
		public static GuidField Load(DataRow dataRow)
		{
			GuidField rc = new GuidField();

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
			// ParseGuid takes only the column value, without the fallback argument that the
			// integer parses have.
			rc.DefaultValue = DataHelper.ParseGuid(dataRow.ItemArray[COL_DEFAULTVALUE]);
			rc.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
			rc.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
			rc.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
			rc.FieldValue = DataHelper.ParseGuid(dataRow.ItemArray[COL_FIELDVALUE]);
			rc.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);

			}
			catch
			{
				// column not in result
			}

			return rc;
		}

		public static GuidFieldCollection LoadCollection(DataTable dataTable)
		{
			GuidFieldCollection rc = new GuidFieldCollection();
			try
			{								
				// A null table throws on Rows; the exception is caught and the empty collection is
				// returned.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					GuidField newObject = Load(dataRow);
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
