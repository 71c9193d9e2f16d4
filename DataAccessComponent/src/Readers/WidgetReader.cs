/*
 * Maps widget rows to Widget objects. LoadCollection passes each DataRow of a DataTable through
 * Load in order and adds each result to a WidgetCollection. Load reads nine columns by position
 * through DataHelper. Neither method throws, so failures show up as missing items or unset fields.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class WidgetReader
    {
        /// <summary>
        /// The columns are expected as 0 Active, 1 CompanyID, 2 MonthCount, 3 Name, 4 PageID, 5
        /// SiteID, 6 TotalCount, 7 ID, 8 YearCount.
        /// </summary>
        public static Widget Load(DataRow dataRow)
        {
            Widget widget = new Widget();
            const int COL_ACTIVE = 0;
            const int COL_COMPANYID = 1;
            const int COL_MONTHCOUNT = 2;
            const int COL_NAME = 3;
            const int COL_PAGEID = 4;
            const int COL_SITEID = 5;
            const int COL_TOTALCOUNT = 6;
            const int COL_ID = 7;
            const int COL_YEARCOUNT = 8;
            try
            {
                widget.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
                widget.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                widget.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
                widget.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
                // PageID is stored as a plain integer, and no Page is loaded here.
                widget.PageID = DataHelper.ParseInteger(dataRow.ItemArray[COL_PAGEID], 0);
                widget.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                widget.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
                // The identity is near the end at column 7, so if the row is short or an earlier
                // parse throws, the widget comes back without an identity.
                widget.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                widget.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);
                return widget;
            }
            catch
            {
                // Returns the widget with the fields set before the exception.
                return widget;
            }
        }

        public static WidgetCollection LoadCollection(DataTable dataTable)
        {
            WidgetCollection widgets = new WidgetCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Widget item = Load(row);
                    widgets.Add(item);
                }
                return widgets;
            }
            catch
            {
                // Reached on a null table, with an empty collection, or by a failing Add.
                return widgets;
            }
        }
    }
}
