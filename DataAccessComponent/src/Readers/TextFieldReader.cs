/*
 * Maps text-field rows to TextField objects. LoadCollection passes each DataRow of a DataTable
 * through Load in row order and collects the results into a TextFieldCollection. Load reads seven
 * columns by position through DataHelper. Any exception is caught, and the object or collection
 * built so far is returned.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class TextFieldReader
    {
        /// <summary>
        /// The columns are expected as 0 DateType, 1 DefaultValue, 2 ID, 3 FieldName, 4 FieldOrder,
        /// 5 FieldValue, 6 RecordSetID.
        /// </summary>
        public static TextField Load(DataRow dataRow)
        {
            TextField field = new TextField();
            const int COL_DATETYPE = 0;
            const int COL_DEFAULTVALUE = 1;
            const int COL_ID = 2;
            const int COL_FIELDNAME = 3;
            const int COL_FIELDORDER = 4;
            const int COL_FIELDVALUE = 5;
            const int COL_RECORDSETID = 6;
            try
            {
                // DateType is read as an integer, with 0 passed as the second argument, not as a
                // date.
                field.DateType = DataHelper.ParseInteger(dataRow.ItemArray[COL_DATETYPE], 0);
                field.DefaultValue = DataHelper.ParseString(dataRow.ItemArray[COL_DEFAULTVALUE]);
                field.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                field.FieldName = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDNAME]);
                field.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_FIELDORDER], 0);
                field.FieldValue = DataHelper.ParseString(dataRow.ItemArray[COL_FIELDVALUE]);
                field.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);
                return field;
            }
            catch
            {
                // Returns the field with whatever was assigned before the failing column.
                return field;
            }
        }

        public static TextFieldCollection LoadCollection(DataTable dataTable)
        {
            TextFieldCollection fields = new TextFieldCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    TextField item = Load(row);
                    fields.Add(item);
                }
                return fields;
            }
            catch
            {
                // Reached if dataTable is null, giving an empty collection, or if a later step
                // throws.
                return fields;
            }
        }
    }
}
