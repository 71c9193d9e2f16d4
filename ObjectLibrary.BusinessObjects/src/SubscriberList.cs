using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class SubscriberList
    /// <summary>
    /// This class represents a SubscriberList: one row of the SubscriberList table.
    /// </summary>
    [Serializable]
    public class SubscriberList
    {

        #region Private Variables
        private int subscriberListID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the SubscriberListID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.subscriberListID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int CompanyID { get; set; }
            public DateTime DateModified { get; set; }
            public int EmailAccountID { get; set; }
            public int SiteID { get; set; }

            #region SubscriberListID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int SubscriberListID
            {
                get { return this.subscriberListID; }
            }
            #endregion

            public string SubscriberListName { get; set; }

            #region IsNew
            /// <summary>
            /// True while the SubscriberListID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.subscriberListID < 1); }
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
