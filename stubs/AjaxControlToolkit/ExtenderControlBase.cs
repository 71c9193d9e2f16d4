// Stand-in for AjaxControlToolkit (not served by NuGet here): only the members that CountWidgetWeb and LorriFen.Web.Controls
// use, rendering plain HTML instead of the toolkit's client scripts.
using System.Web.UI;

namespace AjaxControlToolkit
{

    #region class ExtenderControlBase
    /// <summary>
    /// This class is the base of the extenders: it finds the control it extends
    /// </summary>
    public abstract class ExtenderControlBase : Control
    {

        #region Properties

            #region TargetControlID
            /// <summary>
            /// This property gets or sets the ID of the control extended
            /// </summary>
            public string TargetControlID
            {
                get { return (string) (this.ViewState["TargetControlID"] ?? ""); }
                set { this.ViewState["TargetControlID"] = value; }
            }
            #endregion

            #region TargetControl
            /// <summary>
            /// This property returns the control extended (found in this control's naming container), else null
            /// </summary>
            protected Control TargetControl
            {
                get { return (this.NamingContainer != null) ? this.NamingContainer.FindControl(this.TargetControlID) : null; }
            }
            #endregion

        #endregion

    }
    #endregion

}
