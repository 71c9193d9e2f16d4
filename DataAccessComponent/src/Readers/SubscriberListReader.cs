namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SubscriberListReader
    {
        /// <summary>
        /// Six positional columns: CompanyID, DateModified, EmailAccountID, SiteID, key,
        /// SubscriberListName.
        /// </summary>
        public static SubscriberList Load(DataRow dataRow)
        {
            SubscriberList list = new SubscriberList();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            // On failure the partly filled object is returned, not null.
            try
            {
                list.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                list.DateModified = DataHelper.ParseDate(dataRow.ItemArray[num2]);
                list.EmailAccountID = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                list.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num4], 0);
                list.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num5], 0));
                list.SubscriberListName = DataHelper.ParseString(dataRow.ItemArray[num6]);
                return list;
            }
            catch
            {
                return list;
            }
        }

        /// <summary>
        /// Returns what was added before a failure outside Load; a null table gives an empty
        /// collection.
        /// </summary>
        public static SubscriberListCollection LoadCollection(DataTable dataTable)
        {
            SubscriberListCollection lists = new SubscriberListCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    SubscriberList item = Load(row);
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
