using System;
using System.Collections.Generic;

namespace ObjectLibrary.BusinessObjects
{

    #region class Company
    /// <summary>
    /// This class represents a Company: one row of the Company table.
    /// </summary>
    [Serializable]
    public class Company
    {

        #region Private Variables
        private int companyID;
        #endregion

        #region Methods

            #region IsValidLicense(string licenseKey)
            /// <summary>
            /// This method returns true when the licenseKey given is this company's own LicenseKey.
            /// A company with no LicenseKey has no valid licence.
            /// </summary>
            public bool IsValidLicense(string licenseKey)
            {
                // the key must exist and match exactly
                return ((this.HasLicenseKey) && (String.Equals(this.LicenseKey, licenseKey, StringComparison.Ordinal)));
            }
            #endregion

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the CompanyID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.companyID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int AccountLimit { get; set; }
            public bool Active { get; set; }
            public int AddressID { get; set; }

            #region CompanyID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int CompanyID
            {
                get { return this.companyID; }
            }
            #endregion

            public string ContactName { get; set; }
            public int CountMonthCount { get; set; }
            public int CountTotalCount { get; set; }
            public int CountYearCount { get; set; }
            public string EmailAddress { get; set; }
            public DateTime Expires { get; set; }
            public string LicenseKey { get; set; }
            public int LoginID { get; set; }
            public int MonthCount { get; set; }
            public string Name { get; set; }
            public int OutBoxMonthCount { get; set; }
            public int OutBoxTotalCount { get; set; }
            public int OutBoxYearCount { get; set; }
            public string Password { get; set; }
            public string Phone { get; set; }
            public int StorageMonthCount { get; set; }
            public int StorageTotalCount { get; set; }
            public int StorageYearCount { get; set; }
            public int TotalCount { get; set; }
            public int UserID { get; set; }
            public string WebAddress { get; set; }
            public int YearCount { get; set; }

            #region IsNew
            /// <summary>
            /// True while the CompanyID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.companyID < 1); }
            }
            #endregion

            /// <summary>
            /// The company address, saved separately (its id goes into AddressID).
            /// </summary>
            public Address Address { get; set; }

            /// <summary>
            /// The sites of this company, when loaded.
            /// </summary>
            public List<Site> Sites { get; set; }

            #region HasAddress
            /// <summary>
            /// True when the Address object is set.
            /// </summary>
            public bool HasAddress
            {
                get { return (this.Address != null); }
            }
            #endregion

            #region HasCompanyID
            /// <summary>
            /// True when the CompanyID is set.
            /// </summary>
            public bool HasCompanyID
            {
                get { return (this.CompanyID > 0); }
            }
            #endregion

            #region HasLicenseKey
            /// <summary>
            /// True when the LicenseKey is set.
            /// </summary>
            public bool HasLicenseKey
            {
                get { return (!String.IsNullOrEmpty(this.LicenseKey)); }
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

        #endregion

    }
    #endregion

}
