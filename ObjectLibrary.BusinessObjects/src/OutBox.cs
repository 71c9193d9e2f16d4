using System;
using ObjectLibrary.Enumerations;

namespace ObjectLibrary.BusinessObjects
{

    #region class OutBox
    /// <summary>
    /// This class represents an OutBox: one row of the OutBox table.
    /// </summary>
    [Serializable]
    public class OutBox
    {

        #region Private Variables
        private int outboxID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the OutboxID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.outboxID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int Attempts { get; set; }
            public bool Cancelled { get; set; }
            public string CancelledReason { get; set; }
            public int CompanyID { get; set; }
            public int EmailAccountID { get; set; }
            public string FromEmail { get; set; }
            public string FromName { get; set; }
            public string ImagePath { get; set; }
            public ImagePlacementEnum ImagePlacement { get; set; }
            public string MessageBody { get; set; }

            #region OutboxID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int OutboxID
            {
                get { return this.outboxID; }
            }
            #endregion

            public DateTime SendTime { get; set; }
            public bool Sent { get; set; }
            public DateTime SentTime { get; set; }
            public int SiteID { get; set; }
            public string Subject { get; set; }
            public int SubscriberListID { get; set; }
            public string ToEmail { get; set; }
            public string ToName { get; set; }
            public string ToPhoneNumber { get; set; }

            #region IsNew
            /// <summary>
            /// True while the OutboxID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.outboxID < 1); }
            }
            #endregion

            /// <summary>
            /// The caller's licence key, checked by the service against the company's own key (OutBoxWidgetService, MessageCaster); not stored in the table.
            /// </summary>
            public string LicenseKey { get; set; }

            /// <summary>
            /// Set to load only the messages not yet sent (OutBoxWriter).
            /// </summary>
            public bool LoadUnsentMessages { get; set; }

            #region IsValid
            /// <summary>
            /// True when the message has what the sender needs: a from address, a to address and a message body.
            /// </summary>
            public bool IsValid
            {
                get { return ((!String.IsNullOrEmpty(this.FromEmail)) && (!String.IsNullOrEmpty(this.ToEmail)) && (!String.IsNullOrEmpty(this.MessageBody))); }
            }
            #endregion

        #endregion

    }
    #endregion

}
