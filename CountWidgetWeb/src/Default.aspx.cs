using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Web.Controls;
using LorriFen.Core.UltimateHelper;
using ObjectLibrary.Enumerations;
using CountWidgetWeb.Util;
using CountWidgetControl;

namespace CountWidgetWeb
{
    #region class Default
    /// <summary>
    /// This class represents the main page for this web site.
    ///</summary>
    public class Default : System.Web.UI.Page
    {
        #region Controls
        /// <summary>
        /// Its click handler is assigned on every request, postbacks included, so menu clicks are
        /// still handled after each round trip.
        /// </summary>
        protected LorriFen.Web.Controls.MenuControl MenuControl;
        protected CountWidgetWeb.Controls.LoginControl Login;
        protected System.Web.UI.WebControls.Panel MainContentPanel;
        protected System.Web.UI.WebControls.Panel ContentPanel;
        protected System.Web.UI.WebControls.Image Contest;
        protected System.Web.UI.WebControls.Panel RightColumn;
        protected System.Web.UI.WebControls.Image InlineCountWidgetLogo;
        protected System.Web.UI.WebControls.Image GreenJellyBean;
        protected System.Web.UI.WebControls.Image OrangeJellyBean;
        protected System.Web.UI.WebControls.Image RedJellyBean;
        protected System.Web.UI.WebControls.Image BlueJellyBean;
        /// <summary>
        /// On Chrome and Firefox, ApplyBrowserHacks gives this widget another CssClass on every
        /// request, before the first-request ApplyStyle call.
        /// </summary>
        protected CountWidgetControl.CountWidget CountWidget;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the page is loading.
            ///</summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // apply the browser hacks
                ApplyBrowserHacks();

                // verify this is not a postback
                if (!this.IsPostBack)
                {
                    // Setup the menu
                    SetupMenu();

                    // do this one time
                    string countWidgetStyle = "countwidgetcontrol";
                    // Styles are applied only on the first request, not on postbacks.
                    string numberContainerStyle = "numbercontainerblackgold";
                    this.CountWidget.ApplyStyle(countWidgetStyle, numberContainerStyle);

                } // ends if IsPostBack
                
                // wire up the events on this page
                this.MenuControl.ClickHandler = new ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);

            } // ends method Page_Load
            #endregion
            
            #region ApplyBrowserHacks()
            /// <summary>
            /// This method Apply Browser Hacks
            /// </summary>
            private void ApplyBrowserHacks()
            {
                // Load the Browser object
                System.Web.HttpBrowserCapabilities browser = Request.Browser;
                
                // get the Browser (String)
                string browserName = browser.Browser;
                
                // verify the browserName exists
                if (TextHelper.Exists(browserName))
                {
                    // if Chrome
                    if (browserName.ToLower().Contains("chrome"))
                    {
                        // Apply Chrome hacks
                        ApplyChromeHacks();
                    }
                    // else if FireFox
                    else if (browserName.ToLower().Contains("firefox"))
                    {
                        // Apply FireFox hacks
                        ApplyFireFoxHacks();
                    }
                } // ends if the arg is valid
            }
            #endregion
            
            #region ApplyChromeHacks()
            /// <summary>
            /// This method Apply Chrome Hacks
            /// </summary>
            private void ApplyChromeHacks()
            {
                // Width of most controls needs to be 100 percent for chrome
                this.MainContentPanel.CssClass = "mainpanelchrome";
                // Chrome is tested before Firefox, so a browser name that contains both words gets
                // only these Chrome classes.
                this.CountWidget.CssClass = "countwidgetcontrolnonie";
            }
            #endregion
            
            #region ApplyFireFoxHacks()
            /// <summary>
            /// This method Apply FireFox Hacks
            /// </summary>
            private void ApplyFireFoxHacks()
            {
                // Width of most controls needs to be 100 percent for FireFox
                this.MainContentPanel.CssClass = "mainpanelfirefox";
                // Same widget class as Chrome; only the panel class differs.
                this.CountWidget.CssClass = "countwidgetcontrolnonie";
            }
            #endregion

        #endregion

        #region Public Methods

            #region SetupMenu()
            /// <summary>
            /// This method Setup Menu
            /// </summary>
            public void SetupMenu()
            {
                // Set up all of the buttons on the menu
                this.MenuControl.SetupButton(1, "Home", "menubuttonselected");
                // Numbers 1 to 6 are what MainMenuClickHandler receives, so each number must mean
                // the same button on every page. Here only Home uses the selected style.
                this.MenuControl.SetupButton(2, "Videos", "menubutton");
                this.MenuControl.SetupButton(3, "Demo", "menubutton");
                this.MenuControl.SetupButton(4, "Downloads", "menubutton");
                this.MenuControl.SetupButton(5, "Subscriptions", "menubutton");
                this.MenuControl.SetupButton(6, "Purchase", "menubutton");
            }
            #endregion
            
        #endregion

    }
    #endregion

}
