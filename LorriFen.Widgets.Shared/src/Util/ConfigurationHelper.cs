#region using statements

using System.Configuration;
using LorriFen.SecurityLibrary.Util;

#endregion

namespace LorriFen.Widgets.Shared.Util
{
    #region class ConfigurationHelper
    /// <summary>
    /// This class is used to read the appSettings of the program's config file
    /// </summary>
    public class ConfigurationHelper
    {
        #region Methods

            #region ReadAppSetting(string name, bool encrypted, string key)
            /// <summary>
            /// This method returns the appSetting for the name passed in; an encrypted
            /// setting is decrypted with the key passed in.
            /// </summary>
            public static string ReadAppSetting(string name, bool encrypted, string key)
            {
                // read the setting
                string appSetting = ConfigurationManager.AppSettings[name];

                // if the setting is encrypted
                if ((encrypted) && (TextHelper.Exists(appSetting)))
                {
                    // decrypt the setting with the key
                    appSetting = CryptographyManager.DecryptString(appSetting, key);
                }

                // return value
                return appSetting;
            }
            #endregion

        #endregion
    }
    #endregion
}
