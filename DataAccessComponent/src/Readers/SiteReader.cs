namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class SiteReader
    {
        /// <summary>
        /// Eight positional columns: Active, CompanyID, MonthCount, key, SiteName, SiteUrl,
        /// TotalCount, YearCount. Unlike Page, the key comes before the name.
        /// </summary>
        public static Site Load(DataRow dataRow)
        {
            Site site = new Site();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            // A partial object is returned on failure, never null.
            try
            {
                site.Active = DataHelper.ParseBoolean(dataRow.ItemArray[num], false);
                site.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num2], 0);
                site.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                site.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num4], 0));
                site.SiteName = DataHelper.ParseString(dataRow.ItemArray[num5]);
                site.SiteUrl = DataHelper.ParseString(dataRow.ItemArray[num6]);
                site.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[num7], 0);
                site.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[num8], 0);
                return site;
            }
            catch
            {
                return site;
            }
        }

        /// <summary>
        /// Load swallows its own errors, so only table-level failures reach this catch, returning
        /// what was collected so far.
        /// </summary>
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
                return sites;
            }
        }
    }
}
