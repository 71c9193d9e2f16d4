using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Admin
    /// <summary>
    /// This class represents an Admin: one row of the Admin table.
    /// </summary>
    [Serializable]
    public class Admin
    {

        #region Private Variables
        private int adminID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the AdminID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.adminID = id;
            }
            #endregion

        #endregion

        #region Properties

            public bool Active { get; set; }

            #region AdminID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int AdminID
            {
                get { return this.adminID; }
            }
            #endregion

            public string EnterpriseLimit { get; set; }
            public int FreeLimit { get; set; }
            public int Month { get; set; }
            public int MonthCount { get; set; }
            public int ProLimit { get; set; }
            public int StandardLimit { get; set; }
            public int TotalCount { get; set; }
            public int Year { get; set; }
            public int YearCount { get; set; }

            #region IsNew
            /// <summary>
            /// True while the AdminID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.adminID < 1); }
            }
            #endregion

        #endregion

    }
    #endregion

}
