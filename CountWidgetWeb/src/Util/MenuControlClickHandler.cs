#region using statements

using LorriFen.Web.Controls;
using System.Web;
using System.Web.UI.WebControls;

#endregion

namespace CountWidgetWeb.Util
{
    #region class MenuControlClickHandler
    /// <summary>
    /// Shared click handler for the site menu. Pages pass MainMenuClickHandler to the MenuControl.
    /// </summary>
    public class MenuControlClickHandler
    {
        #region Methods

            #region MainMenuClickHandler(int buttonNumber, string buttonText, WebControl button)
            /// <summary>
            /// This method returns the value of 'MainMenuClickHandler'
            /// </summary>
            public static bool MainMenuClickHandler(int buttonNumber, string buttonText, WebControl button)
            {
                // evaluate which button was clicked
                switch(buttonText)
                {
                    // Matching is on the button's text, not its number, so renaming a button's
                    // text in SetupMenu silently stops its navigation. Text with no case here,
                    // such as "Documentation", does nothing.
                    case "Home":
                        // Response.Redirect(string) ends the response by default, so the break and
                        // the return value after it are not reached on a match.
                        HttpContext.Current.Response.Redirect("~\\Default.aspx");
                        break;

                    case "Videos":
                    case "Video":
                        HttpContext.Current.Response.Redirect("~\\VideoPage.aspx");
                        break;

                    case "Demo":
                        HttpContext.Current.Response.Redirect("~\\DemoPage.aspx");
                        break;

                    case "Downloads":
                    case "Download":
                        HttpContext.Current.Response.Redirect("~\\DownloadsPage.aspx");
                        break;

                    case "Plans":
                    case "Subscriptions":
                        HttpContext.Current.Response.Redirect("~\\Subscriptions.aspx");
                        break;

                    case "Purchase":
                        // the vendor's purchase page, an outside site
                        HttpContext.Current.Response.Redirect("http://www.vendor.example?purchase.aspx?product=countwidget");
                        break;

                    case "Editors":
                        // Pages under Members are separate from the public pages; any access rule
                        // would come from site configuration, not from this handler.
                        HttpContext.Current.Response.Redirect("~\\Members\\EditorsPage.aspx");
                        break;

                    case "Reports":
                        HttpContext.Current.Response.Redirect("~\\Members\\ReportsPage.aspx");
                        break;
                }

                // return value
                return false;
            }  
            #endregion
        #endregion

    }
    #endregion

}
