namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class RecordSetListReader
    {
        /// <summary>
        /// Eleven positional columns. RecordSetID at 4 and the key at 5 sit side by side, so
        /// swapping them in the query would go unnoticed.
        /// </summary>
        public static RecordSetList Load(DataRow dataRow)
        {
            RecordSetList list = new RecordSetList();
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
            // A failure keeps the fields set so far; later ones stay at their defaults.
            try
            {
                list.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                list.IsSchema = DataHelper.ParseBoolean(dataRow.ItemArray[num2], false);
                list.ListOrder = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                list.ParentRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[num4], 0);
                list.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                list.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num6], 0));
                list.RecordSetListName = DataHelper.ParseString(dataRow.ItemArray[num7]);
                // The Guid is read from position 7. Whatever ParseGuid returns for an unreadable
                // value is stored as is.
                list.RecordSetListTag = DataHelper.ParseGuid(dataRow.ItemArray[num8]);
                list.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                list.TargetRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[num10], 0);
                list.UserID = DataHelper.ParseInteger(dataRow.ItemArray[num11], 0);
                return list;
            }
            catch
            {
                return list;
            }
        }

        /// <summary>
        /// Every row yields an item, partial or not. This catch fires only for failures outside
        /// Load, such as a null table.
        /// </summary>
        public static RecordSetListCollection LoadCollection(DataTable dataTable)
        {
            RecordSetListCollection lists = new RecordSetListCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    RecordSetList item = Load(row);
                    lists.Add(item);
                }
                return lists;
            }
            catch
            {
                return lists;
            }
        }
    }
}
