/*
 * Reads widget-view rows into WidgetView objects. LoadCollection passes each DataRow of a
 * DataTable to Load in row order and adds each result to a WidgetViewCollection. Load reads ten
 * positional columns through DataHelper. Both methods swallow exceptions and return the object or
 * collection as built so far.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class WidgetViewReader
    {
        /// <summary>
        /// The column order is 0 Active, 1 CompanyID, 2 MonthCount, 3 Name, 4 PageID, 5 PageName, 6
        /// SiteID, 7 TotalCount, 8 WidgetID, 9 YearCount.
        /// </summary>
        public static WidgetView Load(DataRow dataRow)
        {
            WidgetView view = new WidgetView();
            const int COL_ACTIVE = 0;
            const int COL_COMPANYID = 1;
            const int COL_MONTHCOUNT = 2;
            const int COL_NAME = 3;
            const int COL_PAGEID = 4;
            const int COL_PAGENAME = 5;
            const int COL_SITEID = 6;
            const int COL_TOTALCOUNT = 7;
            const int COL_WIDGETID = 8;
            const int COL_YEARCOUNT = 9;
            try
            {
                view.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
                view.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                view.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
                view.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
                view.PageID = DataHelper.ParseInteger(dataRow.ItemArray[COL_PAGEID], 0);
                // PageName is read as a string alongside PageID, and no Page is loaded here.
                view.PageName = DataHelper.ParseString(dataRow.ItemArray[COL_PAGENAME]);
                view.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                view.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
                // The WidgetID is assigned as an ordinary property. Load has no ID column and
                // never calls UpdateIdentity, so the view's own identity stays whatever the
                // constructor sets.
                view.WidgetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_WIDGETID], 0);
                view.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);
                return view;
            }
            catch
            {
                // Fields after a missing column or failed parse keep their constructor values.
                return view;
            }
        }

        public static WidgetViewCollection LoadCollection(DataTable dataTable)
        {
            WidgetViewCollection views = new WidgetViewCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    WidgetView item = Load(row);
                    views.Add(item);
                }
                return views;
            }
            catch
            {
                // Returns the views collected before a failure, or an empty collection for a null
                // table.
                return views;
            }
        }
    }
}
