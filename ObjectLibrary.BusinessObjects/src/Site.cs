using System;
using System.Collections.Generic;

namespace ObjectLibrary.BusinessObjects
{

    #region class Site
    /// <summary>
    /// This class represents a Site: one row of the Site table.
    /// </summary>
    [Serializable]
    public class Site
    {

        #region Private Variables
        private int siteID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the SiteID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.siteID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Active { get; set; }
            public int CompanyID { get; set; }
            public int MonthCount { get; set; }

            #region SiteID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int SiteID
            {
                get { return this.siteID; }
            }
            #endregion

            public string SiteName { get; set; }
            public string SiteUrl { get; set; }
            public int TotalCount { get; set; }
            public int YearCount { get; set; }

            #region IsNew
            /// <summary>
            /// True while the SiteID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.siteID < 1); }
            }
            #endregion

            /// <summary>
            /// The pages of this site, when loaded.
            /// </summary>
            public List<Page> Pages { get; set; }

            /// <summary>
            /// The widgets of this site, when loaded.
            /// </summary>
            public List<Widget> Widgets { get; set; }

            /// <summary>
            /// Set to load the sites of CompanyID only (SiteWriter).
            /// </summary>
            public bool FetchAllForCompany { get; set; }

        #endregion

    }
    #endregion

}
