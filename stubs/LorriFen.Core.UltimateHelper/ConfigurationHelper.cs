// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers. Encrypted settings are decrypted by
// LorriFen.SecurityLibrary's CryptographyManager.
using System.Configuration;
using LorriFen.SecurityLibrary.Util;

namespace LorriFen.Core.UltimateHelper
{

    #region class ConfigurationHelper
    /// <summary>
    /// This class is used to read the appSettings of the config file
    /// </summary>
    public class ConfigurationHelper
    {

        #region Methods

            #region ReadAppSetting(string name, bool decrypt, string key)
            /// <summary>
            /// This method returns the appSetting named, decrypted with the key when decrypt is
            /// true. A missing setting returns an empty string.
            /// </summary>
            public static string ReadAppSetting(string name, bool decrypt, string key)
            {
                // initial value
                string value = ConfigurationManager.AppSettings[name];

                // if the value is missing
                if (value == null)
                {
                    // return an empty string
                    value = "";
                }
                else if (decrypt)
                {
                    // decrypt the value (null when the key does not fit)
                    value = CryptographyManager.DecryptString(value, key);
                }

                // return value
                return value;
            }
            #endregion

        #endregion

    }
    #endregion

}
