using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class WidgetView
    /// <summary>
    /// This class represents a WidgetView: one row of the WidgetView table (read only: it has no key and is only loaded).
    /// </summary>
    [Serializable]
    public class WidgetView
    {

        #region Properties

            public bool Active { get; set; }
            public int CompanyID { get; set; }
            public int MonthCount { get; set; }
            public string Name { get; set; }
            public int PageID { get; set; }
            public string PageName { get; set; }
            public int SiteID { get; set; }
            public int TotalCount { get; set; }
            public int WidgetID { get; set; }
            public int YearCount { get; set; }

        #endregion

    }
    #endregion

}
