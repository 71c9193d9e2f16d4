// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers.
using System.Collections;

namespace LorriFen.Core.UltimateHelper
{

    #region class ListHelper
    /// <summary>
    /// This class is used to test lists
    /// </summary>
    public class ListHelper
    {

        #region Methods

            #region HasOneOrMoreItems(IList list)
            /// <summary>
            /// This method returns true if the list exists and has one or more items
            /// </summary>
            public static bool HasOneOrMoreItems(IList list)
            {
                // initial value
                bool hasOneOrMoreItems = ((list != null) && (list.Count > 0));

                // return value
                return hasOneOrMoreItems;
            }
            #endregion

        #endregion

    }
    #endregion

}
