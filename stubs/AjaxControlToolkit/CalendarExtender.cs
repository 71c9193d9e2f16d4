// Stand-in for AjaxControlToolkit (not served by NuGet here): only the members that CountWidgetWeb and LorriFen.Web.Controls
// use, rendering plain HTML instead of the toolkit's client scripts.
using System;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{

    #region class CalendarExtender
    /// <summary>
    /// This class gives the target text box the browser's date picker
    /// </summary>
    public class CalendarExtender : ExtenderControlBase
    {

        #region Methods

            #region OnPreRender(EventArgs e)
            /// <summary>
            /// This method renders the target text box as a date input
            /// </summary>
            protected override void OnPreRender(EventArgs e)
            {
                // base call
                base.OnPreRender(e);

                // the text box extended
                TextBox textBox = this.TargetControl as TextBox;

                // if the text box exists
                if (textBox != null)
                {
                    // the browser shows its own calendar (Mono writes no type for Date, so it is added)
                    textBox.TextMode = TextBoxMode.Date;
                    textBox.Attributes["type"] = "date";
                }
            }
            #endregion

        #endregion

    }
    #endregion

}
