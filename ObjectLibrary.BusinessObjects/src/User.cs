using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class User
    /// <summary>
    /// This class represents an User: one row of the User table.
    /// </summary>
    [Serializable]
    public class User
    {

        #region Private Variables
        private int userID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the UserID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.userID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Activated { get; set; }
            public int AddressID { get; set; }
            public int CompanyID { get; set; }
            public string CompanyName { get; set; }
            public DateTime CreatedDate { get; set; }
            public string EmailAddress { get; set; }
            public bool IsAdmin { get; set; }
            public bool IsCompany { get; set; }
            public int LoginID { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public Guid UniqueID { get; set; }

            #region UserID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int UserID
            {
                get { return this.userID; }
            }
            #endregion

            public string UserName { get; set; }

            #region IsNew
            /// <summary>
            /// True while the UserID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.userID < 1); }
            }
            #endregion

            /// <summary>
            /// The user address, saved separately (its id goes into AddressID).
            /// </summary>
            public Address Address { get; set; }

            /// <summary>
            /// The company of this user, when loaded.
            /// </summary>
            public Company Company { get; set; }

            /// <summary>
            /// The login of this user, when loaded.
            /// </summary>
            public Login Login { get; set; }

            #region HasAddress
            /// <summary>
            /// True when the Address object is set.
            /// </summary>
            public bool HasAddress
            {
                get { return (this.Address != null); }
            }
            #endregion

            #region HasName
            /// <summary>
            /// True when the Name is set.
            /// </summary>
            public bool HasName
            {
                get { return (!String.IsNullOrEmpty(this.Name)); }
            }
            #endregion

            #region HasUserName
            /// <summary>
            /// True when the UserName is set.
            /// </summary>
            public bool HasUserName
            {
                get { return (!String.IsNullOrEmpty(this.UserName)); }
            }
            #endregion

        #endregion

    }
    #endregion

}
