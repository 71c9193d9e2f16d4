using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Page
    /// <summary>
    /// This class represents a Page: one row of the Page table.
    /// </summary>
    [Serializable]
    public class Page
    {

        #region Private Variables
        private int pageID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the PageID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.pageID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Active { get; set; }
            public int CompanyID { get; set; }
            public int MonthCount { get; set; }
            public string Name { get; set; }

            #region PageID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int PageID
            {
                get { return this.pageID; }
            }
            #endregion

            public string PageUrl { get; set; }
            public int SiteID { get; set; }
            public int TotalCount { get; set; }
            public int YearCount { get; set; }

            #region IsNew
            /// <summary>
            /// True while the PageID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.pageID < 1); }
            }
            #endregion

            /// <summary>
            /// Set to load the pages of SiteID only (PageWriter).
            /// </summary>
            public bool FindBySiteID { get; set; }

            /// <summary>
            /// Set to add one to the counts instead of updating the row (PageWriter).
            /// </summary>
            public bool IncrementCount { get; set; }

        #endregion

    }
    #endregion

}
