// Stand-in for the maker's LorriFen.Core.UltimateHelper library (not served anywhere): only the
// members that CountWidgetWeb and MessageCaster call, written from their callers.
using System.Web.UI;

namespace LorriFen.Core.UltimateHelper
{

    #region class ParentControlHelper
    /// <summary>
    /// This class is used to find the user control that holds a control
    /// </summary>
    public class ParentControlHelper
    {

        #region Methods

            #region GetParentUserControl(Control control, string parentID)
            /// <summary>
            /// This method returns the nearest ancestor UserControl with the ID given, else null
            /// </summary>
            public static UserControl GetParentUserControl(Control control, string parentID)
            {
                // search every level
                return GetParentUserControl(control, parentID, 0);
            }
            #endregion

            #region GetParentUserControl(Control control, string parentID, int maxLevels)
            /// <summary>
            /// This method returns the nearest ancestor UserControl with the ID given, searching
            /// at most maxLevels parents (0 searches every level), else null
            /// </summary>
            public static UserControl GetParentUserControl(Control control, string parentID, int maxLevels)
            {
                // initial value
                UserControl parentUserControl = null;

                // levels searched
                int level = 0;

                // start with the parent
                Control parent = (control != null) ? control.Parent : null;

                // while there is a parent to test
                while ((parent != null) && ((maxLevels <= 0) || (level < maxLevels)))
                {
                    // increment the level
                    level++;

                    // if this is the user control named
                    if ((parent is UserControl) && (parent.ID == parentID))
                    {
                        // set the return value
                        parentUserControl = (UserControl) parent;

                        // found it
                        break;
                    }

                    // go up one level
                    parent = parent.Parent;
                }

                // return value
                return parentUserControl;
            }
            #endregion

        #endregion

    }
    #endregion

}
