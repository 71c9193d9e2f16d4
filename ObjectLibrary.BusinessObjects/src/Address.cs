using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class Address
    /// <summary>
    /// This class represents an Address: one row of the Address table.
    /// </summary>
    [Serializable]
    public class Address
    {

        #region Private Variables
        private int addressID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the AddressID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.addressID = id;
            }
            #endregion

        #endregion

        #region Properties


            #region AddressID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int AddressID
            {
                get { return this.addressID; }
            }
            #endregion

            public string ApartmentNumber { get; set; }
            public string City { get; set; }
            public int CountryID { get; set; }
            public int StateID { get; set; }
            public string StreetAddress { get; set; }
            public string StreetAddress2 { get; set; }
            public string ZipCode { get; set; }

            #region IsNew
            /// <summary>
            /// True while the AddressID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.addressID < 1); }
            }
            #endregion

            #region HasAddressData
            /// <summary>
            /// True when any of the typed address text is set (street, apartment, city or zip code); the country and state ids come from lists and are not counted.
            /// </summary>
            public bool HasAddressData
            {
                get { return ((!String.IsNullOrEmpty(this.StreetAddress)) || (!String.IsNullOrEmpty(this.StreetAddress2)) || (!String.IsNullOrEmpty(this.ApartmentNumber)) || (!String.IsNullOrEmpty(this.City)) || (!String.IsNullOrEmpty(this.ZipCode))); }
            }
            #endregion

        #endregion

    }
    #endregion

}
