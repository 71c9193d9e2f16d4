namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SubscriberListDetailReader
    {
        /// <summary>
        /// Seven positional columns, with the key at 3 between SiteID and SubscriberListID. Query
        /// order must match exactly.
        /// </summary>
        public static SubscriberListDetail Load(DataRow dataRow)
        {
            SubscriberListDetail detail = new SubscriberListDetail();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            // Whatever was assigned before a failure stays; later fields keep constructor
            // defaults.
            try
            {
                detail.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                detail.CreatedDate = DataHelper.ParseDate(dataRow.ItemArray[num2]);
                detail.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                detail.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num4], 0));
                detail.SubscriberListID = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                detail.ToEmail = DataHelper.ParseString(dataRow.ItemArray[num6]);
                detail.ToName = DataHelper.ParseString(dataRow.ItemArray[num7]);
                return detail;
            }
            catch
            {
                return detail;
            }
        }

        /// <summary>
        /// Every row produces an item. This catch only sees failures outside Load, such as a null
        /// table, and returns the items so far.
        /// </summary>
        public static SubscriberListDetailCollection LoadCollection(DataTable dataTable)
        {
            SubscriberListDetailCollection details = new SubscriberListDetailCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    SubscriberListDetail item = Load(row);
                    details.Add(item);
                }
                return details;
            }
            catch
            {
                return details;
            }
        }
    }
}
