namespace LorriFen.Widgets.Shared.Util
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
            /// This method returns true if the text passed in is not null or empty
            /// </summary>
            public static bool Exists(string text)
            {
                // initial value
                bool exists = !string.IsNullOrEmpty(text);

                // return value
                return exists;
            }
            #endregion

        #endregion
    }
    #endregion
}
