// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers.
namespace LorriFen.Core.UltimateHelper
{

    #region class NumericHelper
    /// <summary>
    /// This class is used to parse numbers
    /// </summary>
    public class NumericHelper
    {

        #region Methods

            #region ParseInteger(string text, int defaultValue, int errorValue)
            /// <summary>
            /// This method returns the integer in the text, the defaultValue when the
            /// text is empty or the errorValue when the text is not an integer
            /// </summary>
            public static int ParseInteger(string text, int defaultValue, int errorValue)
            {
                // initial value
                int value = defaultValue;

                // if the text exists
                if (TextHelper.Exists(text))
                {
                    // if the text does not parse
                    if (!int.TryParse(text.Trim(), out value))
                    {
                        // set the return value
                        value = errorValue;
                    }
                }

                // return value
                return value;
            }
            #endregion

            #region ParseInteger(string text, int defaultValue)
            /// <summary>
            /// This method returns the integer in the text, else the defaultValue
            /// </summary>
            public static int ParseInteger(string text, int defaultValue)
            {
                // return value
                return ParseInteger(text, defaultValue, defaultValue);
            }
            #endregion

        #endregion

    }
    #endregion

}
