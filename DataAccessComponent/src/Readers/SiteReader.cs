/*
 * Maps site query rows to Site objects. LoadCollection passes each DataRow of a DataTable to Load
 * in order and adds each result to a SiteCollection. Load reads eight positional columns through
 * DataHelper. Neither method lets an exception escape, so the caller always gets an object or
 * collection back.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SiteReader
    {
        /// <summary>
        /// The columns are expected as 0 Active, 1 CompanyID, 2 MonthCount, 3 ID, 4 SiteName, 5
        /// SiteUrl, 6 TotalCount, 7 YearCount.
        /// </summary>
        public static Site Load(DataRow dataRow)
        {
            Site site = new Site();
            const int COL_ACTIVE = 0;
            const int COL_COMPANYID = 1;
            const int COL_MONTHCOUNT = 2;
            const int COL_ID = 3;
            const int COL_SITENAME = 4;
            const int COL_SITEURL = 5;
            const int COL_TOTALCOUNT = 6;
            const int COL_YEARCOUNT = 7;
            try
            {
                site.Active = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVE], false);
                site.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                site.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_MONTHCOUNT], 0);
                // Unlike in PageReader, the identity sits at column 3, directly after MonthCount.
                site.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                site.SiteName = DataHelper.ParseString(dataRow.ItemArray[COL_SITENAME]);
                site.SiteUrl = DataHelper.ParseString(dataRow.ItemArray[COL_SITEURL]);
                site.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_TOTALCOUNT], 0);
                site.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[COL_YEARCOUNT], 0);
                return site;
            }
            catch
            {
                // Partial data is returned here: properties after the failing column keep their
                // constructor values.
                return site;
            }
        }

        public static SiteCollection LoadCollection(DataTable dataTable)
        {
            SiteCollection sites = new SiteCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Site item = Load(row);
                    sites.Add(item);
                }
                return sites;
            }
            catch
            {
                // Returns the sites added before a failure, or none when dataTable is null.
                return sites;
            }
        }
    }
}
