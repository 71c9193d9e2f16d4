// Stand-in for AjaxControlToolkit (not served by NuGet here): only the members that CountWidgetWeb and LorriFen.Web.Controls
// use, rendering plain HTML and a short script instead of the toolkit's client scripts.
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{

    #region class PasswordStrength
    /// <summary>
    /// This class shows beside the target text box how strong the typed password is
    /// </summary>
    public class PasswordStrength : ExtenderControlBase
    {

        #region Methods

            #region Render(HtmlTextWriter writer)
            /// <summary>
            /// This method renders the indicator and the script that updates it as the user types:
            /// a password under 6 characters is the first level, each of digits, mixed case,
            /// symbols and 12 or more characters raises it, spread over the levels given
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                // the text box extended
                Control textBox = this.TargetControl;

                // if enabled and the text box exists
                if ((this.Enabled) && (textBox != null))
                {
                    // the lists of levels, as JavaScript arrays
                    string styles = ToArray(this.StrengthStyles);
                    string texts = ToArray(this.TextStrengthDescriptions);

                    writer.Write("<span id=\"" + this.ClientID + "\"></span><script type=\"text/javascript\">(function(){"
                        + "var box=document.getElementById('" + textBox.ClientID + "'),out=document.getElementById('" + this.ClientID + "'),"
                        + "styles=" + styles + ",texts=" + texts + ";"
                        + "box.onkeyup=function(){var v=box.value,p=0;"
                        + "if(v.length>=6){p=1;if(/\\d/.test(v))p++;if(/[a-z]/.test(v)&&/[A-Z]/.test(v))p++;if(/[^A-Za-z0-9]/.test(v))p++;if(v.length>=12)p++;}"
                        + "var i=Math.min(texts.length-1,Math.floor(p*texts.length/5));"
                        + "out.innerHTML='';out.className='';if(v.length>0&&i>=0){out.appendChild(document.createTextNode(texts[i]));out.className=styles[i]||'';}};"
                        + "})();</script>");
                }
            }
            #endregion

            #region ToArray(string list)
            /// <summary>
            /// This method returns a ';' separated list as a JavaScript array of strings
            /// </summary>
            private static string ToArray(string list)
            {
                // the entries, without empty ones
                string[] entries = (list ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                // return value
                return "[" + string.Join(",", entries.Select(entry => HttpUtility.JavaScriptStringEncode(entry, true))) + "]";
            }
            #endregion

        #endregion

        #region Properties

            #region Enabled
            /// <summary>
            /// This property gets or sets whether the indicator is shown
            /// </summary>
            public bool Enabled
            {
                get { return (bool) (this.ViewState["Enabled"] ?? true); }
                set { this.ViewState["Enabled"] = value; }
            }
            #endregion

            #region StrengthStyles
            /// <summary>
            /// This property gets or sets the CSS classes of the levels, separated by ';'
            /// </summary>
            public string StrengthStyles
            {
                get { return (string) (this.ViewState["StrengthStyles"] ?? ""); }
                set { this.ViewState["StrengthStyles"] = value; }
            }
            #endregion

            #region TextStrengthDescriptions
            /// <summary>
            /// This property gets or sets the texts of the levels, separated by ';'
            /// </summary>
            public string TextStrengthDescriptions
            {
                get { return (string) (this.ViewState["TextStrengthDescriptions"] ?? ""); }
                set { this.ViewState["TextStrengthDescriptions"] = value; }
            }
            #endregion

        #endregion

    }
    #endregion

}
