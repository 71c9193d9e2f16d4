using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Login
    /// <summary>
    /// This class represents a Login: one row of the Login table.
    /// </summary>
    [Serializable]
    public class Login
    {

        #region Private Variables
        private int loginID;
        #endregion

        #region Methods

            #region ComparePasswords()
            /// <summary>
            /// This method returns true when the Password and the ConfirmPassword are both set and
            /// the same (case-sensitive). At login the ConfirmPassword holds the password typed.
            /// </summary>
            public bool ComparePasswords()
            {
                // both must exist and match exactly
                return ((this.HasPassword) && (this.HasConfirmPassword) && (String.Equals(this.Password, this.ConfirmPassword, StringComparison.Ordinal)));
            }
            #endregion

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the LoginID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.loginID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Active { get; set; }
            public int CompanyID { get; set; }
            public string ConfirmPassword { get; set; }
            public string EmailAddress { get; set; }
            public DateTime Expires { get; set; }

            #region LoginID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int LoginID
            {
                get { return this.loginID; }
            }
            #endregion

            public string LoginName { get; set; }
            public Guid LoginTag { get; set; }
            public string Name { get; set; }
            public string Password { get; set; }
            public int SiteID { get; set; }
            public DateTime TimeStamp { get; set; }
            public int UserID { get; set; }

            #region IsNew
            /// <summary>
            /// True while the LoginID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.loginID < 1); }
            }
            #endregion

            /// <summary>
            /// The company of this login, when loaded.
            /// </summary>
            public Company Company { get; set; }

            /// <summary>
            /// The user of this login, when loaded.
            /// </summary>
            public User User { get; set; }

            /// <summary>
            /// Set to find the login by its EmailAddress (LoginWriter).
            /// </summary>
            public bool FindByEmailAddress { get; set; }

            /// <summary>
            /// Set to find the login by its LoginName (LoginWriter).
            /// </summary>
            public bool FindByLoginName { get; set; }

            #region HasCompany
            /// <summary>
            /// True when the Company object is set.
            /// </summary>
            public bool HasCompany
            {
                get { return (this.Company != null); }
            }
            #endregion

            #region HasConfirmPassword
            /// <summary>
            /// True when the ConfirmPassword is set.
            /// </summary>
            public bool HasConfirmPassword
            {
                get { return (!String.IsNullOrEmpty(this.ConfirmPassword)); }
            }
            #endregion

            #region HasEmailAddress
            /// <summary>
            /// True when the EmailAddress is set.
            /// </summary>
            public bool HasEmailAddress
            {
                get { return (!String.IsNullOrEmpty(this.EmailAddress)); }
            }
            #endregion

            #region HasLoginName
            /// <summary>
            /// True when the LoginName is set.
            /// </summary>
            public bool HasLoginName
            {
                get { return (!String.IsNullOrEmpty(this.LoginName)); }
            }
            #endregion

            #region HasPassword
            /// <summary>
            /// True when the Password is set.
            /// </summary>
            public bool HasPassword
            {
                get { return (!String.IsNullOrEmpty(this.Password)); }
            }
            #endregion

            #region HasUser
            /// <summary>
            /// True when the User object is set.
            /// </summary>
            public bool HasUser
            {
                get { return (this.User != null); }
            }
            #endregion

            #region PasswordsMatch
            /// <summary>
            /// True when the Password and the ConfirmPassword are both set and the same.
            /// </summary>
            public bool PasswordsMatch
            {
                get { return this.ComparePasswords(); }
            }
            #endregion

        #endregion

    }
    #endregion

}
