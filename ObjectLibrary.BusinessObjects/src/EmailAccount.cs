using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class EmailAccount
    /// <summary>
    /// This class represents an EmailAccount: one row of the EmailAccount table.
    /// </summary>
    [Serializable]
    public class EmailAccount
    {

        #region Private Variables
        private int emailAccountID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the EmailAccountID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.emailAccountID = id;
            }
            #endregion

        #endregion

        #region Properties

            public string AccountName { get; set; }
            public bool Active { get; set; }
            public int CompanyID { get; set; }

            #region EmailAccountID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int EmailAccountID
            {
                get { return this.emailAccountID; }
            }
            #endregion

            public string ImageFolder { get; set; }
            public string MailPassword { get; set; }
            public string MailServer { get; set; }
            public string MailUserName { get; set; }
            public int SiteID { get; set; }

            #region IsNew
            /// <summary>
            /// True while the EmailAccountID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.emailAccountID < 1); }
            }
            #endregion

            #region IsValid
            /// <summary>
            /// True when the account holds what the sender needs to reach its mail server: MailServer, MailUserName and MailPassword.
            /// </summary>
            public bool IsValid
            {
                get { return ((!String.IsNullOrEmpty(this.MailServer)) && (!String.IsNullOrEmpty(this.MailUserName)) && (!String.IsNullOrEmpty(this.MailPassword))); }
            }
            #endregion

        #endregion

    }
    #endregion

}
