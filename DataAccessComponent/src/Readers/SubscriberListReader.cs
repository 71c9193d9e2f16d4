/*
 * Loads subscriber-list rows into SubscriberList objects. LoadCollection passes each DataRow of a
 * DataTable to Load in order and adds each result to a SubscriberListCollection. Load reads six
 * positional columns through DataHelper. Both methods return partial results instead of throwing.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SubscriberListReader
    {
        /// <summary>
        /// The column order is 0 CompanyID, 1 DateModified, 2 EmailAccountID, 3 SiteID, 4 ID, 5
        /// SubscriberListName.
        /// </summary>
        public static SubscriberList Load(DataRow dataRow)
        {
            SubscriberList list = new SubscriberList();
            const int COL_COMPANYID = 0;
            const int COL_DATEMODIFIED = 1;
            const int COL_EMAILACCOUNTID = 2;
            const int COL_SITEID = 3;
            const int COL_ID = 4;
            const int COL_SUBSCRIBERLISTNAME = 5;
            try
            {
                list.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                list.DateModified = DataHelper.ParseDate(dataRow.ItemArray[COL_DATEMODIFIED]);
                list.EmailAccountID = DataHelper.ParseInteger(dataRow.ItemArray[COL_EMAILACCOUNTID], 0);
                list.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                // Identity is set from column 4 through UpdateIdentity, just before the name.
                list.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                list.SubscriberListName = DataHelper.ParseString(dataRow.ItemArray[COL_SUBSCRIBERLISTNAME]);
                return list;
            }
            catch
            {
                // Fields after the column that threw keep their constructor values.
                return list;
            }
        }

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
                // A null table or failing Add ends the loop, and the lists added so far are
                // returned.
                return lists;
            }
        }
    }
}
