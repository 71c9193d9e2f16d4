using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Web.Controls;
using LorriFen.Core.UltimateHelper;
using CountWidgetWeb.Util;
using CountWidgetControl;

namespace CountWidgetWeb
{
    #region class DemoPage
    /// <summary>
    /// This class represents the page that allows the user to test various properties of the software.
    ///</summary>
    public class DemoPage : System.Web.UI.Page
    {

        #region Controls
        protected LorriFen.Web.Controls.MenuControl MenuControl;
        protected CountWidgetWeb.Controls.LoginControl Login;
        protected System.Web.UI.WebControls.Panel MainContentPanel;
        protected System.Web.UI.WebControls.Panel ContentPanel;
        protected System.Web.UI.WebControls.ImageButton WidgetButton;
        protected CountWidgetControl.CountWidget CountWidget2;
        protected System.Web.UI.WebControls.ImageButton VoteBlackGoldButton;
        protected CountWidgetControl.CountWidget CountWidget3;
        protected System.Web.UI.WebControls.ImageButton VoteLightBlue;
        protected CountWidgetControl.CountWidget CountWidget4;
        /// <summary>
        /// Its IntValue is shown directly on CountWidget1 without calling UpdateCount, so no
        /// database count is involved.
        /// </summary>
        protected LorriFen.Web.Controls.LabelTextBoxControl ManualDisplay;
        protected System.Web.UI.WebControls.ImageButton UpdateCountButton2;
        protected CountWidgetControl.CountWidget CountWidget1;
        protected LorriFen.Web.Controls.TipControl ApplyStylesTipControl;
        protected CountWidgetControl.CountWidget CountWidget;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the page is loading.
            ///</summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // keep the scroll position between postbacks
                this.MaintainScrollPositionOnPostBack = true;

                // verify this is not a postback
                if (!this.IsPostBack)
                {
                    // Setup the menu
                    SetupMenu();

                    // do this one time
                    string countWidgetStyle = "countwidgetcontrol";
                    // Each widget gets its own container style, and all five share the same number
                    // container style.
                    string countWidgetStyle1 = "countwidgetcontrol1";
                    string countWidgetStyle2 = "countwidgetcontrol2";
                    string countWidgetStyle3 = "countwidgetcontrol3";
                    string countWidgetStyle4 = "countwidgetcontrol4";
                    string numberContainerStyle = "numbercontainerblackgold";
                    
                    // Black and Gold
                    this.CountWidget.ApplyStyle(countWidgetStyle, numberContainerStyle);
                    // CountWidget1 shows the manual value, and CountWidget2 to CountWidget4 show
                    // the database counts from the three buttons.
                    this.CountWidget1.ApplyStyle(countWidgetStyle1, numberContainerStyle);
                    this.CountWidget2.ApplyStyle(countWidgetStyle2, numberContainerStyle);
                    
                    // Blue and Gray
                    this.CountWidget3.ApplyStyle(countWidgetStyle3, numberContainerStyle);
                    this.CountWidget4.ApplyStyle(countWidgetStyle4, numberContainerStyle);

                } // ends if IsPostBack

                // wire up the events on the menu
                this.MenuControl.ClickHandler = new ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);
                
                // apply the browser hacks
                ApplyBrowserHacks();

            }
            #endregion

            #region VoteBlackGoldButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the VoteBlackGoldButton is clicked.
            /// </summary>
            public void VoteBlackGoldButton_Click(object sender, EventArgs e)
            {
                // get the test Site
                int companyID = 7;
                // All three demo buttons use the same company ID and license key. Only the lookup
                // ID and the target widget differ.
                string licenseKey = "LICENSE-KEY-PLACEHOLDER";
                // The lookup IDs are 1, 2 and 3 across the three demo buttons, which keeps the
                // three counts separate.
                int lookupID = 2;
                CountWidgetControl.LookupTypeEnum lookupType = CountWidgetControl.LookupTypeEnum.CombinationID;

                // Call the countWidget
                this.CountWidget3.UpdateCount(companyID, licenseKey, lookupType, lookupID, ObjectLibrary.Enumerations.CountTypeEnum.From_Database);
            }
            #endregion
            
            #region VoteLightBlueButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the VoteLightBlueButton is clicked.
            /// </summary>
            public void VoteLightBlueButton_Click(object sender, EventArgs e)
            {
                // Get the test Site
                int companyID = 7;
                // Same company and key as the other demo buttons, with a different lookup ID.
                string licenseKey = "LICENSE-KEY-PLACEHOLDER";
                int lookupID = 3;
                CountWidgetControl.LookupTypeEnum lookupType = CountWidgetControl.LookupTypeEnum.CombinationID;

                // Call the countWidget
                this.CountWidget4.UpdateCount(companyID, licenseKey, lookupType, lookupID, ObjectLibrary.Enumerations.CountTypeEnum.From_Database);
            }
            #endregion
            
            #region WidgetButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the ImageButton is clicked.
            /// </summary>
            public void WidgetButton_Click(object sender, EventArgs e)
            {
                // Get the test Site
                int companyID = 7;
                // Same company and key as the other demo buttons, with lookup ID 1.
                string licenseKey = "LICENSE-KEY-PLACEHOLDER";
                int lookupID = 1;
                CountWidgetControl.LookupTypeEnum lookupType = CountWidgetControl.LookupTypeEnum.CombinationID;

                // Call the countWidget2
                this.CountWidget2.UpdateCount(companyID, licenseKey, lookupType, lookupID, ObjectLibrary.Enumerations.CountTypeEnum.From_Database);
            }
            #endregion

            #region WidgetButton2_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the ImageButton is clicked.
            /// </summary>
            public void WidgetButton2_Click(object sender, EventArgs e)
            {
                // Get the New Count as an integer
                int newCount = this.ManualDisplay.IntValue;
                
                // Update the count
                this.CountWidget1.DisplayCount(newCount);
            }
            #endregion
        #endregion

        #region Private Methods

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
                // Only Chrome is detected on this page, so the Firefox classes below are never
                // applied here.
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
                this.MenuControl.SetupButton(1, "Home", "menubutton");
                // Demo is the selected button on this page; the numbering matches the other pages.
                this.MenuControl.SetupButton(2, "Videos", "menubutton");
                this.MenuControl.SetupButton(3, "Demo", "menubuttonselected");
                this.MenuControl.SetupButton(4, "Downloads", "menubutton");
                this.MenuControl.SetupButton(5, "Subscriptions", "menubutton");
                this.MenuControl.SetupButton(6, "Purchase", "menubutton");
            }
            #endregion
        #endregion

    }
    #endregion

}
