using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class SubscriberListDetail
    /// <summary>
    /// This class represents a SubscriberListDetail: one row of the SubscriberListDetail table.
    /// </summary>
    [Serializable]
    public class SubscriberListDetail
    {

        #region Private Variables
        private int subscriberListDetailID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the SubscriberListDetailID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.subscriberListDetailID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int CompanyID { get; set; }
            public DateTime CreatedDate { get; set; }
            public int SiteID { get; set; }

            #region SubscriberListDetailID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int SubscriberListDetailID
            {
                get { return this.subscriberListDetailID; }
            }
            #endregion

            public int SubscriberListID { get; set; }
            public string ToEmail { get; set; }
            public string ToName { get; set; }

            #region IsNew
            /// <summary>
            /// True while the SubscriberListDetailID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.subscriberListDetailID < 1); }
            }
            #endregion

            /// <summary>
            /// The caller's licence key, checked by the service against the company's own key (OutBoxWidgetService); not stored in the table.
            /// </summary>
            public string LicenseKey { get; set; }

            /// <summary>
            /// Set to delete every detail of SubscriberListID (SubscriberListDetailWriter).
            /// </summary>
            public bool DeleteAllForSubscriberList { get; set; }

            /// <summary>
            /// Set to load the details of SubscriberListID only (SubscriberListDetailWriter).
            /// </summary>
            public bool FetchAllForSubscriberList { get; set; }

        #endregion

    }
    #endregion

}
