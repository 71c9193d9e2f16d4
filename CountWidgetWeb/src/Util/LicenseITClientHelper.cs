#region using statements

using System;
using CountWidgetWeb.LicenseITOnline;
using LorriFen.Core.UltimateHelper;
using ObjectLibrary.BusinessObjects;

#endregion

namespace CountWidgetWeb.Util
{
    #region class LicenseITClientHelper
    /// <summary>
    /// Static helper that reads licensing settings from web.config, decrypting each value with the
    /// key stored under 'EncryptionKey', and calls the remote licensing service. Each public method
    /// returns null or an empty string on failure and reports why through failedReason.
    /// </summary>
    public class LicenseITClientHelper
    {
        #region Methods

            #region CheckIfValid(int companyID, string companyLicenseKey, int productID, int sets, int charactersPerSet, ref string failedReason)
            /// <summary>
            /// This method returns the value of 'IsValid'
            /// </summary>
            private static bool CheckIfValid(int companyID, string companyLicenseKey, int productID, int sets, 
                int charactersPerSet, ref string failedReason)
            {
            // initial value
            bool isValid = false;

            // if the values needed to create a License exist
            if ((companyID > 0) && (TextHelper.Exists(companyLicenseKey)) && (productID > 0) && (sets > 0) && (charactersPerSet > 0))
            {
                // They are now valid
                isValid = true;
            }
            else
            {
                // Reason
                if (companyID < 1)
                {
                    // Checks run in the same order as the test above, so failedReason names only
                    // the first missing value even when several are missing. A parsed value of 0
                    // or -1 counts as not set.
                    failedReason = "The value for 'CompanyID' is not set in the web.config.";
                }
                else if (!TextHelper.Exists(companyLicenseKey))
                {
                    // Only reached when companyID is valid, because each branch is an else-if of
                    // the one before.
                    failedReason = "The value for 'LicenseKey' is not set in the web.config.";
                }
                else if (productID < 1)
                {
                    // A ProductID of 0 fails here the same way a missing one does, since the check
                    // is less than one.
                    failedReason = "The value for 'ProductID' is not set in the web.config.";
                }
                else if (sets < 1)
                {
                    // Sets must be at least 1; a value of 0 in web.config is reported as not set.
                    failedReason = "The value for 'Sets' is not set in the web.config.";
                }
                else if (charactersPerSet < 1)
                {
                    // Last check. TrialDays, IsTrial and ProductCategory are not validated, so a
                    // missing TrialDays reaches the service as its parse default.
                    failedReason = "The value for 'CharactersPerSet' is not set in the web.config.";
                }
            }
        
            // return value
            return isValid;
        }
            #endregion
            
            #region CreateLicense(string emailAddress)
            /// <summary>
            /// This method returns a new License object with the results or null
            /// </summary>
            public static License CreateLicense(string emailAddress, ref string failedReason)
            {
                // initial value
                License license = null;

                // Any exception, whether from creating the client, decrypting, reading config or
                // the service call, is caught and turned into failedReason, so callers never see a
                // throw and get back null.
                try
                {
                    // create the client
                    LicenseITWebServiceClient client = new LicenseITWebServiceClient();

                    // Read the EncryptionKey
                    string legacyKey = ConfigurationHelper.ReadAppSetting("EncryptionKey", false, "");

                    // decrypt this key
                    string key = CryptographyHelper.DecryptString(legacyKey);
                    
                    // Read the values needed to create a License
                    int companyID = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("CompanyID", true, key), 0, -1);
                    // Unlike LoadCompany, this key is passed to the service untrimmed.
                    string companyLicenseKey = ConfigurationHelper.ReadAppSetting("LicenseKey", true, key);
                    int productID = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("ProductID", true, key), 0, -1);
                    int sets = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("Sets", true, key), 0, -1);
                    int charactersPerSet = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("CharactersPerSet", true, key), 0, -1);
                    // IsTrial defaults to true when the setting is missing or unparsable, so a
                    // misconfigured site issues trial licenses rather than full ones.
                    bool isTrial = BooleanHelper.ParseBoolean(ConfigurationHelper.ReadAppSetting("IsTrial", true, key), true, true);
                    int trialDays = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("TrialDays", true, key), 0, -1);
                    // The install date is the web server's local time when the request runs.
                    DateTime installDate = DateTime.Now;
                    // When ProductCategory is missing or unparsable it falls back to 0, which is
                    // ProductCategoryEnum.Trial. The cast does not range-check, so any integer is
                    // passed through.
                    ProductCategoryEnum productCategory = (ProductCategoryEnum) NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("ProductCategory", true, key), 0, 0);

                    // if everything is valid
                    if (CheckIfValid(companyID, companyLicenseKey, productID, sets, charactersPerSet, ref failedReason))
                    {
                        // Create a License
                        license = client.CreateLicense(companyID, companyLicenseKey, productID, emailAddress, productCategory,
                            sets, charactersPerSet, isTrial, trialDays, installDate);
                    }
                }
                catch (Exception error)
                {
                    // string
                    string errorString = error.ToString();

                    // set the failed reason
                    failedReason = "Error: " + errorString;
                }

                // return value
                return license;
            }
            #endregion

            #region CreateLicenseKey(string emailAddress)
            /// <summary>
            /// This method returns the Product KEy
            /// </summary>
            public static string CreateLicenseKey(string emailAddress, ref string failedReason)
            {
                // initial value
                string productKey = "";
                // Stays null when validation fails, so productKey stays empty.
                License license = null;

                // The same reads and checks as CreateLicense, but only the product key is
                // returned. An empty string means either a failure, with failedReason set, or a
                // null reply from the service.
                try
                {
                    // create the client
                    LicenseITWebServiceClient client = new LicenseITWebServiceClient();

                    // Read the encrypted key 
                    string legacyKey = ConfigurationHelper.ReadAppSetting("EncryptionKey", false, "");

                    // decrypt this key
                    string key = CryptographyHelper.DecryptString(legacyKey);
                    
                    // Read the values needed to create a License
                    int companyID = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("CompanyID", true, key), 0, -1);
                    string companyLicenseKey = ConfigurationHelper.ReadAppSetting("LicenseKey", true, key);
                    int productID = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("ProductID", true, key), 0, -1);
                    int sets = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("Sets", true, key), 0, -1);
                    int charactersPerSet = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("CharactersPerSet", true, key), 0, -1);
                    bool isTrial = BooleanHelper.ParseBoolean(ConfigurationHelper.ReadAppSetting("IsTrial", true, key), true, true);
                    int trialDays = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("TrialDays", true, key), 0, -1);
                    DateTime installDate = DateTime.Now;
                    ProductCategoryEnum productCategory = (ProductCategoryEnum) NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("ProductCategory", true, key), 0, 0);

                    // if everything is valid
                    if (CheckIfValid(companyID, companyLicenseKey, productID, sets, charactersPerSet, ref failedReason))
                    {
                        // Create a License
                        license = client.CreateLicense(companyID, companyLicenseKey, productID, emailAddress, productCategory,
                            sets, charactersPerSet, isTrial, trialDays, installDate);

                        // if not null
                        if (license != null)
                        {
                            // Return the value
                            productKey = license.productKey;
                        }
                    }
                }
                catch (Exception error)
                {
                    // string
                    string errorString = error.ToString();

                    // set the failed reason
                    failedReason = "Error: " + errorString;
                }

                // return value
                return productKey;
            }
            #endregion

            #region LoadCompany()
            /// <summary>
            /// This method returns a Company read from the web.config or null
            /// </summary>
            public static Company LoadCompany()
            {
                // initial value
                Company company = null;

                // Read the legacyKey from the web.config
                string legacyKey = ConfigurationHelper.ReadAppSetting("EncryptionKey", false, "");

                // decrypt this key
                string key = CryptographyHelper.DecryptString(legacyKey);

                // Read the CompanyID from the web.config
                int companyID = NumericHelper.ParseInteger(ConfigurationHelper.ReadAppSetting("CompanyID", true, key), 0, -1);

                // Read the LicenseKey equal to the company license Key
                string companyLicenseKey = ConfigurationHelper.ReadAppSetting("LicenseKey", true, key);

                // if everything is valid
                if ((companyID > 0) && (TextHelper.Exists(companyLicenseKey)))
                {
                    // Do not load the entire company, just the fact that
                    // this company has a CompanyID and a license key
                    // This is all we need to create a new License
                    company = new Company();
                    // Only the ID and the trimmed license key are set. Callers should not expect
                    // other Company fields to be filled.
                    company.UpdateIdentity(companyID);
                    // Trimmed here because TextHelper.Exists accepted it with any surrounding
                    // whitespace.
                    company.LicenseKey = companyLicenseKey.Trim();
                }

                // return value
                return company;
            }  
            #endregion
        #endregion

    }
    #endregion

}
