using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class State
    /// <summary>
    /// This class represents a State: one row of the State table.
    /// </summary>
    [Serializable]
    public class State
    {

        #region Private Variables
        private int stateID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the StateID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.stateID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int CountryID { get; set; }
            public string StateCode { get; set; }

            #region StateID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int StateID
            {
                get { return this.stateID; }
            }
            #endregion

            public string StateName { get; set; }

            #region IsNew
            /// <summary>
            /// True while the StateID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.stateID < 1); }
            }
            #endregion

            /// <summary>
            /// Set to load the states of CountryID only (StateWriter).
            /// </summary>
            public bool FetchAllForCountry { get; set; }

            #region IsUSOrCanada
            /// <summary>
            /// True when the CountryID is the United States (1) or Canada (2), the countries whose states are listed.
            /// </summary>
            public bool IsUSOrCanada
            {
                get { return ((this.CountryID == 1) || (this.CountryID == 2)); }
            }
            #endregion

        #endregion

    }
    #endregion

}
