// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers. Decryption is handed on to
// LorriFen.SecurityLibrary's CryptographyManager.
using LorriFen.SecurityLibrary.Util;

namespace LorriFen.Core.UltimateHelper
{

    #region class CryptographyHelper
    /// <summary>
    /// This class is used to decrypt values
    /// </summary>
    public class CryptographyHelper
    {

        #region Methods

            #region DecryptString(string stringToDecrypt)
            /// <summary>
            /// This method decrypts the string with the CryptographyManager's own password
            /// </summary>
            public static string DecryptString(string stringToDecrypt)
            {
                // Pass the call on to the CryptographyManager
                return CryptographyManager.DecryptString(stringToDecrypt);
            }
            #endregion

        #endregion

    }
    #endregion

}
