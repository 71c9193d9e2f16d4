namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class RecordSetReader
    {
        /// <summary>
        /// Twelve positional columns. Here the key is at 4 and RecordSetListID at 5, the reverse of
        /// the neighbouring list reader, so the two queries are not interchangeable.
        /// </summary>
        public static RecordSet Load(DataRow dataRow)
        {
            RecordSet set = new RecordSet();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            int num9 = 8;
            int num10 = 9;
            int num11 = 10;
            int num12 = 11;
            // Any step that throws leaves the remaining fields at their defaults, and the object
            // is still returned.
            try
            {
                set.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                set.IsSchema = DataHelper.ParseBoolean(dataRow.ItemArray[num2], false);
                set.Name = DataHelper.ParseString(dataRow.ItemArray[num3]);
                set.ParentRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[num4], 0);
                set.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num5], 0));
                set.RecordSetListID = DataHelper.ParseInteger(dataRow.ItemArray[num6], 0);
                set.RecordSetTag = DataHelper.ParseGuid(dataRow.ItemArray[num7]);
                set.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num8], 0);
                set.TableName = DataHelper.ParseString(dataRow.ItemArray[num9]);
                // TimeStamp is read as a date by ParseDate, not as a row-version value.
                set.TimeStamp = DataHelper.ParseDate(dataRow.ItemArray[num10]);
                set.UserID = DataHelper.ParseInteger(dataRow.ItemArray[num11], 0);
                set.ViewName = DataHelper.ParseString(dataRow.ItemArray[num12]);
                return set;
            }
            catch
            {
                return set;
            }
        }

        /// <summary>
        /// Returns the items gathered before any failure outside Load; a null table gives an empty
        /// collection.
        /// </summary>
        public static RecordSetCollection LoadCollection(DataTable dataTable)
        {
            RecordSetCollection sets = new RecordSetCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    RecordSet item = Load(row);
                    sets.Add(item);
                }
                return sets;
            }
            catch
            {
                return sets;
            }
        }
    }
}
