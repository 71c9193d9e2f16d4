namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class WidgetReader
    {
        /// <summary>
        /// Nine positional columns. The key is at 7, unlike Page where it is at 4, so the queries
        /// for the two are not interchangeable.
        /// </summary>
        public static Widget Load(DataRow dataRow)
        {
            Widget widget = new Widget();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            int num9 = 8;
            // On failure the fields read so far are kept, and the object is returned rather than
            // null.
            try
            {
                widget.Active = DataHelper.ParseBoolean(dataRow.ItemArray[num], false);
                widget.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num2], 0);
                widget.MonthCount = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                widget.Name = DataHelper.ParseString(dataRow.ItemArray[num4]);
                widget.PageID = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                widget.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num6], 0);
                widget.TotalCount = DataHelper.ParseInteger(dataRow.ItemArray[num7], 0);
                widget.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num8], 0));
                widget.YearCount = DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                return widget;
            }
            catch
            {
                return widget;
            }
        }

        /// <summary>
        /// Only failures outside Load reach this catch, which returns the widgets added so far.
        /// </summary>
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
                return widgets;
            }
        }
    }
}
