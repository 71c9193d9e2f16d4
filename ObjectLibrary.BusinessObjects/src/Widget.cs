using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Widget
    /// <summary>
    /// This class represents a Widget: one row of the Widget table.
    /// </summary>
    [Serializable]
    public class Widget
    {

        #region Private Variables
        private int widgetID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the WidgetID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.widgetID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Active { get; set; }
            public int CompanyID { get; set; }
            public int MonthCount { get; set; }
            public string Name { get; set; }
            public int PageID { get; set; }
            public int SiteID { get; set; }
            public int TotalCount { get; set; }

            #region WidgetID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int WidgetID
            {
                get { return this.widgetID; }
            }
            #endregion

            public int YearCount { get; set; }

            #region IsNew
            /// <summary>
            /// True while the WidgetID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.widgetID < 1); }
            }
            #endregion

            /// <summary>
            /// Set to load the widgets of PageID only; wins over FindBySiteID (WidgetWriter).
            /// </summary>
            public bool FindByPageID { get; set; }

            /// <summary>
            /// Set to load the widgets of SiteID only (WidgetWriter).
            /// </summary>
            public bool FindBySiteID { get; set; }

            /// <summary>
            /// Set to add one to the counts instead of updating the row (WidgetWriter).
            /// </summary>
            public bool IncrementCount { get; set; }

        #endregion

    }
    #endregion

}
