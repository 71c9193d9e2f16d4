using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class BlockList
    /// <summary>
    /// This class represents a BlockList: one row of the BlockList table.
    /// </summary>
    [Serializable]
    public class BlockList
    {

        #region Private Variables
        private int blockListID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the BlockListID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.blockListID = id;
            }
            #endregion

        #endregion

        #region Properties


            #region BlockListID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int BlockListID
            {
                get { return this.blockListID; }
            }
            #endregion

            public int CompanyID { get; set; }
            public DateTime DateBlocked { get; set; }
            public int EmailAccountID { get; set; }
            public string EmailAddress { get; set; }
            public int SiteID { get; set; }

            #region IsNew
            /// <summary>
            /// True while the BlockListID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.blockListID < 1); }
            }
            #endregion

            /// <summary>
            /// The caller's licence key, checked by the service against the company's own key (OutBoxWidgetService); not stored in the table.
            /// </summary>
            public string LicenseKey { get; set; }

        #endregion

    }
    #endregion

}
