namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class WidgetViewReader
    {
        /// <summary>
        /// Ten positional columns. No key is read here, so the returned view keeps whatever
        /// identity the constructor gives it.
        /// </summary>
        public static WidgetView Load(DataRow dataRow)
        {
            WidgetView view = new WidgetView();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            int num9 = 8;
            int num10 = 9;
            // A throwing step leaves later fields, such as the counts, at their defaults.
            try
            {
                view.Active = DataHelper.ParseBoolean(dataRow.ItemArray[num], false);
                view.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num2], 0);
                view.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                view.Name = DataHelper.ParseString(dataRow.ItemArray[num4]);
                view.PageID = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                view.PageName = DataHelper.ParseString(dataRow.ItemArray[num6]);
                view.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num7], 0);
                view.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[num8], 0);
                view.WidgetID = DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                view.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[num10], 0);
                return view;
            }
            catch
            {
                return view;
            }
        }

        /// <summary>
        /// A null table yields an empty collection; otherwise every row adds a view.
        /// </summary>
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
                return views;
            }
        }
    }
}
