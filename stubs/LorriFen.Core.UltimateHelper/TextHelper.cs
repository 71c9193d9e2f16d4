// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers.
namespace LorriFen.Core.UltimateHelper
{

    #region class TextHelper
    /// <summary>
    /// This class is used to test text values
    /// </summary>
    public class TextHelper
    {

        #region Methods

            #region Exists(string text)
            /// <summary>
            /// This method returns true if the text is not null or empty
            /// </summary>
            public static bool Exists(string text)
            {
                // initial value
                bool exists = (!string.IsNullOrEmpty(text));

                // return value
                return exists;
            }
            #endregion

        #endregion

    }
    #endregion

}
