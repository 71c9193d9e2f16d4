using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Country
    /// <summary>
    /// This class represents a Country: one row of the Country table.
    /// </summary>
    [Serializable]
    public class Country
    {

        #region Private Variables
        private int countryID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the CountryID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.countryID = id;
            }
            #endregion

        #endregion

        #region Properties


            #region CountryID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int CountryID
            {
                get { return this.countryID; }
            }
            #endregion

            public string Name { get; set; }

            #region IsNew
            /// <summary>
            /// True while the CountryID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.countryID < 1); }
            }
            #endregion

        #endregion

    }
    #endregion

}
