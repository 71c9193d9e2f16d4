/*
 * Maps subscriber-list detail rows to SubscriberListDetail objects. LoadCollection passes each
 * DataRow of a DataTable through Load in row order and gathers the results. Load reads seven
 * columns by position through DataHelper, with the created date going through ParseDate.
 * Exceptions in either method are swallowed and partial results are returned.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SubscriberListDetailReader
    {
        /// <summary>
        /// The columns are expected as 0 CompanyID, 1 CreatedDate, 2 SiteID, 3 ID, 4
        /// SubscriberListID, 5 ToEmail, 6 ToName.
        /// </summary>
        public static SubscriberListDetail Load(DataRow dataRow)
        {
            SubscriberListDetail detail = new SubscriberListDetail();
            const int COL_COMPANYID = 0;
            const int COL_CREATEDDATE = 1;
            const int COL_SITEID = 2;
            const int COL_ID = 3;
            const int COL_SUBSCRIBERLISTID = 4;
            const int COL_TOEMAIL = 5;
            const int COL_TONAME = 6;
            try
            {
                detail.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                detail.CreatedDate = DataHelper.ParseDate(dataRow.ItemArray[COL_CREATEDDATE]);
                detail.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                // Column 3 is the detail's own identity, and the SubscriberListID that follows is
                // a separate property.
                detail.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                detail.SubscriberListID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SUBSCRIBERLISTID], 0);
                detail.ToEmail = DataHelper.ParseString(dataRow.ItemArray[COL_TOEMAIL]);
                detail.ToName = DataHelper.ParseString(dataRow.ItemArray[COL_TONAME]);
                return detail;
            }
            catch
            {
                // Returns the detail as filled so far when a column is missing or a parse throws.
                return detail;
            }
        }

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
                // Reached on a null table, in which case the details collection stays empty.
                return details;
            }
        }
    }
}
