// Stand-in for AjaxControlToolkit (not served by NuGet here): only the members that CountWidgetWeb and LorriFen.Web.Controls
// use, rendering plain HTML instead of the toolkit's client scripts.
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{

    #region class ConfirmButtonExtender
    /// <summary>
    /// This class asks the browser to confirm before the target image button posts back
    /// </summary>
    public class ConfirmButtonExtender : ExtenderControlBase
    {

        #region Methods

            #region OnPreRender(EventArgs e)
            /// <summary>
            /// This method adds the confirm prompt to the target's onclick
            /// </summary>
            protected override void OnPreRender(EventArgs e)
            {
                // base call
                base.OnPreRender(e);

                // a refused prompt cancels the click
                string script = "if (!confirm(" + HttpUtility.JavaScriptStringEncode(this.ConfirmText, true) + ")) return false;";

                // the button extended (the site extends an ImageButton)
                ImageButton button = this.TargetControl as ImageButton;

                // if the button exists
                if (button != null)
                {
                    // run the prompt first
                    button.OnClientClick = script;
                }
            }
            #endregion

        #endregion

        #region Properties

            #region ConfirmText
            /// <summary>
            /// This property gets or sets the text of the prompt
            /// </summary>
            public string ConfirmText
            {
                get { return (string) (this.ViewState["ConfirmText"] ?? ""); }
                set { this.ViewState["ConfirmText"] = value; }
            }
            #endregion

        #endregion

    }
    #endregion

}
