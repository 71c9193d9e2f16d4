/*
 * Maps page query rows to Page objects. LoadCollection passes each DataRow of a DataTable to Load
 * in row order and adds each result to a PageCollection. Load reads nine values by position
 * through DataHelper and swallows any exception, returning the page with whatever fields had been
 * set.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class PageReader
    {
        /// <summary>
        /// Expects the columns in this order: 0 Active, 1 CompanyID, 2 MonthCount, 3 Name, 4 ID, 5
        /// PageUrl, 6 SiteID, 7 TotalCount, 8 YearCount. A shifted column lands in the wrong
        /// property without any error.
        /// </summary>
        public static Page Load(DataRow dataRow)
        {
            Page page = new Page();
            const int COL_ACTIVE = 0;
            const int COL_COMPANYID = 1;
            const int COL_MONTHCOUNT = 2;
            const int COL_NAME = 3;
            const int COL_ID = 4;
            const int COL_PAGEURL = 5;
            const int COL_SITEID = 6;
            const int COL_TOTALCOUNT = 7;
            const int COL_YEARCOUNT = 8;
            try
            {
                page.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
                page.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                page.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
                page.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
                page.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                page.PageUrl = DataHelper.ParseString(dataRow.ItemArray[COL_PAGEURL]);
                page.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                page.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
                page.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);
                return page;
            }
            catch
            {
                // A row with fewer than nine columns throws at the first missing index, and the
                // Page comes back partly filled.
                return page;
            }
        }

        public static PageCollection LoadCollection(DataTable dataTable)
        {
            PageCollection pages = new PageCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // Load catches its own errors, so every row adds exactly one Page, even a
                    // malformed one.
                    Page item = Load(row);
                    pages.Add(item);
                }
                return pages;
            }
            catch
            {
                // With a null table, the Rows access throws and an empty PageCollection is
                // returned.
                return pages;
            }
        }
    }
}
