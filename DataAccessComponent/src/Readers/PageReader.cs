namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class PageReader
    {
        /// <summary>
        /// Expects nine columns in this order: Active, CompanyID, MonthCount, Name, key, PageUrl,
        /// SiteID, TotalCount, YearCount. A short or reordered row misassigns fields.
        /// </summary>
        public static Page Load(DataRow dataRow)
        {
            Page page = new Page();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            int num9 = 8;
            // On failure the object is returned half filled, never null.
            try
            {
                page.Active = DataHelper.ParseBoolean(dataRow.ItemArray[num], false);
                page.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num2], 0);
                page.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                page.Name = DataHelper.ParseString(dataRow.ItemArray[num4]);
                page.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num5], 0));
                page.PageUrl = DataHelper.ParseString(dataRow.ItemArray[num6]);
                page.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num7], 0);
                page.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[num8], 0);
                page.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                return page;
            }
            catch
            {
                return page;
            }
        }

        /// <summary>
        /// A null table ends here with an empty collection, since Load never throws.
        /// </summary>
        public static PageCollection LoadCollection(DataTable dataTable)
        {
            PageCollection pages = new PageCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Page item = Load(row);
                    pages.Add(item);
                }
                return pages;
            }
            catch
            {
                return pages;
            }
        }
    }
}
