using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Web.Controls;
using CountWidgetWeb.Util;

namespace CountWidgetWeb
{
    #region class SubscriptionsPage : System.Web.UI.Page
    /// <summary>
    /// This class is the code behind class for the SubscriptionsPage Web Page.
    /// </summary>
    public class SubscriptionsPage : Page
    {
        
        #region Protected Variables

        /// <summary>
        /// Bound to the markup control with this ID. The page is rebuilt on every request, so
        /// Page_Load sets ClickHandler on postbacks too, while SetupMenu runs only on the first
        /// load. Renaming this field without its control ID leaves it null, and Page_Load then
        /// throws. Inside this class the name MenuControl means this field, not the type.
        /// </summary>
        protected LorriFen.Web.Controls.MenuControl MenuControl;

        #endregion
        
        #region Events

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event fires when the Page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // if this is not a postback
                if (!IsPostBack)
                {
                    // Setup the Menu
                    SetupMenu();
                }

                // wire up the MenuControl
                MenuControl.ClickHandler = new ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);
            }
            #endregion
    
        #endregion

        #region Methods

            #region SetupMenu()
            /// <summary>
            /// This method sets up the menu buttons.
            /// </summary>
            public void SetupMenu()
            {
                // Home button
                MenuControl.SetupButton(1, "Home", "menubuttonselected", 0);            

                // Video button
                MenuControl.SetupButton(2, "Video", "menubutton", 0);            

                // Demo button
                MenuControl.SetupButton(3, "Demo", "menubutton", 0);            

                // Downloads button
                MenuControl.SetupButton(4, "Download", "menubutton", 0);            

                // Subscriptions button
                MenuControl.SetupButton(5, "Subscriptions", "menubutton", 0);            

                // Purchase button
                MenuControl.SetupButton(6, "Purchase", "menubutton", 0);            

            }
            #endregion

        #endregion

    }
    #endregion
 
}
