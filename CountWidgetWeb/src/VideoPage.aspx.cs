using CountWidgetWeb.Util;
using LorriFen.Web.Controls;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CountWidgetWeb
{
    public partial class VideoPage : System.Web.UI.Page
    {
        /// <summary>
        /// method: Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // if no postback
            if (!IsPostBack)
            {
                // setup the menu
                SetupMenu();
            }

            // Set the ClickHandler for the MenuControl
            MenuControl.ClickHandler = new ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);
        }

        /// <summary>
        /// method: SetupMenu
        /// </summary>
        public void SetupMenu()
        {
            // ButtonNumber 1
            MenuControl.SetupButton(1, "Home", "menubutton", 0);

            // ButtonNumber 2
            MenuControl.SetupButton(2, "Videos", "menubuttonselected", 0);

            // ButtonNumber 3
            MenuControl.SetupButton(3, "Demo", "menubutton", 0);

            // ButtonNumber 4
            MenuControl.SetupButton(4, "Downloads", "menubutton", 0);

            // ButtonNumber 5
            MenuControl.SetupButton(5, "Subscriptions", "menubutton", 0);

            // ButtonNumber 6
            MenuControl.SetupButton(6, "Purchase", "menubutton", 0);
        }
    }
}
