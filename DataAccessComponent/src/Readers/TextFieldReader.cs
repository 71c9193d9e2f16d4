namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class TextFieldReader
    {
        /// <summary>
        /// Seven positional columns in this order: DateType, DefaultValue, key, FieldName,
        /// FieldOrder, FieldValue, RecordSetID.
        /// </summary>
        public static TextField Load(DataRow dataRow)
        {
            TextField field = new TextField();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            // A throwing step leaves later fields at their defaults, and the object is still
            // returned.
            try
            {
                // Position 0 is read as an integer into DateType.
                field.DateType = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                field.DefaultValue = DataHelper.ParseString(dataRow.ItemArray[num2]);
                field.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num3], 0));
                field.FieldName = DataHelper.ParseString(dataRow.ItemArray[num4]);
                field.FieldOrder = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                field.FieldValue = DataHelper.ParseString(dataRow.ItemArray[num6]);
                field.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[num7], 0);
                return field;
            }
            catch
            {
                return field;
            }
        }

        /// <summary>
        /// Load swallows its own errors, so this catch returns the collection so far only for
        /// failures outside it, such as a null table.
        /// </summary>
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
                return fields;
            }
        }
    }
}
