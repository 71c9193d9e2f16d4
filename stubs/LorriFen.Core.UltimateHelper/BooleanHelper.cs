// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers.
namespace LorriFen.Core.UltimateHelper
{

    #region class BooleanHelper
    /// <summary>
    /// This class is used to parse boolean values
    /// </summary>
    public class BooleanHelper
    {

        #region Methods

            #region ParseBoolean(string text, bool defaultValue, bool errorValue)
            /// <summary>
            /// This method returns the boolean in the text ("true" or "false"), the defaultValue
            /// when the text is empty or the errorValue when the text is not a boolean
            /// </summary>
            public static bool ParseBoolean(string text, bool defaultValue, bool errorValue)
            {
                // initial value
                bool value = defaultValue;

                // if the text exists
                if (TextHelper.Exists(text))
                {
                    // if the text does not parse
                    if (!bool.TryParse(text.Trim(), out value))
                    {
                        // set the return value
                        value = errorValue;
                    }
                }

                // return value
                return value;
            }
            #endregion

        #endregion

    }
    #endregion

}
