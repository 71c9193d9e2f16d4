using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Web.Controls;
using LorriFen.Core.UltimateHelper;
using CountWidgetWeb.Util;
using System.Web.UI.HtmlControls;
using ObjectLibrary.Enumerations;
using ObjectLibrary.BusinessObjects;
using CountWidgetControl;
using CountWidgetWeb.Controls;

namespace CountWidgetWeb
{
    #region class DownloadsPage
    /// <summary>
    /// This class represents the page that shows the various downloads available to the user.
    ///</summary>
    public class DownloadsPage : System.Web.UI.Page
    {
        #region Controls
        protected LorriFen.Web.Controls.MenuControl MenuControl;
        protected CountWidgetWeb.Controls.LoginControl Login;
        protected System.Web.UI.WebControls.Panel MainContentPanel;
        protected LorriFen.Web.Controls.TipControl DownoadsTip;
        protected System.Web.UI.WebControls.Panel DownloadsPanel;
        protected CountWidgetWeb.Controls.WebButtonControl DownloadBinaryButton;
        protected CountWidgetControl.CountWidget CountWidget1;
        protected CountWidgetWeb.Controls.WebButtonControl DownloadSourceButton;
        protected CountWidgetControl.CountWidget CountWidget2;
        protected CountWidgetWeb.Controls.WebButtonControl DownloadCompleteButton;
        protected CountWidgetControl.CountWidget CountWidget3;
        protected CountWidgetWeb.Controls.WebButtonControl DownloadDocumentationButton;
        protected CountWidgetControl.CountWidget CountWidget4;
        protected CountWidgetControl.CountWidget CountWidget;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the page is loading.
            ///</summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // wire up events on the downloadButtonControls
                this.DownloadBinaryButton.ClickHandler = new CountWidgetWeb.Controls.ButtonClickHandler(ClickHandler);
                // All four buttons share one handler, which tells them apart by button number. It
                // is wired on every request so that postback clicks reach it.
                this.DownloadSourceButton.ClickHandler = new CountWidgetWeb.Controls.ButtonClickHandler(ClickHandler);
                this.DownloadCompleteButton.ClickHandler = new CountWidgetWeb.Controls.ButtonClickHandler(ClickHandler);
                this.DownloadDocumentationButton.ClickHandler = new CountWidgetWeb.Controls.ButtonClickHandler(ClickHandler);

                // verify this is not a postback
                if (!this.IsPostBack)
                {
                    // Setup the menu
                    SetupMenu();

                    // do this one time
                    string countWidgetStyle1 = "countwidgetdownload1";
                    // Styles are set on the first request only.
                    string countWidgetStyle2 = "countwidgetdownload2";
                    string countWidgetStyle3 = "countwidgetdownload3";
                    string countWidgetStyle4 = "countwidgetdownload4";
                    string numberContainerStyle = "numbercontainerblackgold";

                    // Black and Gold
                    this.CountWidget1.ApplyStyle(countWidgetStyle1, numberContainerStyle);
                    this.CountWidget2.ApplyStyle(countWidgetStyle2, numberContainerStyle);
                    this.CountWidget3.ApplyStyle(countWidgetStyle3, numberContainerStyle);
                    this.CountWidget4.ApplyStyle(countWidgetStyle4, numberContainerStyle);

                } // ends if IsPostBack
                
                // wire up the events on the menu
                this.MenuControl.ClickHandler = new LorriFen.Web.Controls.ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);
            }
            #endregion
            
            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method is called when a button is clicked on the Download Control.
            /// </summary>
            /// <param name="buttonNumber">The button number of the button that was clicked.</param>
            /// <param name="buttonText">The text of the button that was clicked.</param>
            public void ClickHandler(int buttonNumber, string buttonText)
            {
                // locals
                string fileToDownload = "";

                // Locals
                Company company = LicenseITClientHelper.LoadCompany();
                // Each download has its own lookup ID, 12 to 15, so each keeps a separate count.
                // Nothing is counted or downloaded unless the loaded company has an ID and a
                // license key.
                int lookupID = 0;

                // if a valid company is loaded
                if ((company != null) && (company.HasCompanyID) && (company.HasLicenseKey))
                {
                    // Decide what to download based on the button that was clicked
                    switch (buttonNumber)
                    {
                        // DownloadBinary button
                        case 1:
                            
                            // Download the Binaries for the latest release
                            fileToDownload = "~/Downloads/CountWidgetControl.binaries.zip";
                            // The count is updated before the redirect, because Response.Redirect
                            // ends the response and no code after it runs.
                            lookupID = 12;

                            // update 
                            this.CountWidget1.UpdateCount(company.CompanyID, company.LicenseKey, LookupTypeEnum.CombinationID, lookupID, CountTypeEnum.From_Database);

                            // leave the switch block
                            break;

                        // DownloadSource button
                        case 2:

                            // Download the Source for the latest release
                            fileToDownload = "~/Downloads/CountWidgetControl.source.zip";
                            // The source download is counted on CountWidget2 under lookup 13.
                            lookupID = 13;

                            // update 
                            this.CountWidget2.UpdateCount(company.CompanyID, company.LicenseKey, LookupTypeEnum.CombinationID, lookupID, CountTypeEnum.From_Database);
                            break;
                    
                        // DownloadComplete button
                        case 3:

                            // Download the Complete for the latest release
                            fileToDownload = "~/Downloads/LorriFen.CountWidget.Complete.zip";
                            // The complete package is counted on CountWidget3 under lookup 14.
                            lookupID = 14;

                            // update 
                            this.CountWidget3.UpdateCount(company.CompanyID, company.LicenseKey, LookupTypeEnum.CombinationID, lookupID, CountTypeEnum.From_Database);
                            break;

                        // DownloadDocumentation button
                        case 4:

                            // Download the Users Guide for the latest release
                            fileToDownload = "~/Downloads/CountWidgetUsersGuide.zip";
                            // The documentation is counted on CountWidget4 under lookup 15.
                            lookupID = 15;

                            // update 
                            this.CountWidget4.UpdateCount(company.CompanyID, company.LicenseKey, LookupTypeEnum.CombinationID, lookupID, CountTypeEnum.From_Database);
                            break;

                    } // ends switch

                    // if the fileToDownload is populated
                    if (TextHelper.Exists(fileToDownload))
                    {
                        // Start the download by redirecting to the file
                        Response.Redirect(fileToDownload);
                    } // ends if the fileToDownload is valid
                } // ends if HasCompany
            }
            #endregion

            #region SetupMenu()
            /// <summary>
            /// This method Setup Menu
            /// </summary>
            public void SetupMenu()
            {
                // Set up all of the buttons on the menu
                this.MenuControl.SetupButton(1, "Home", "menubutton");
                // Downloads is the selected button here, and button 2 reads "Video" on this page.
                this.MenuControl.SetupButton(2, "Video", "menubutton");
                this.MenuControl.SetupButton(3, "Demo", "menubutton");
                this.MenuControl.SetupButton(4, "Downloads", "menubuttonselected");
                this.MenuControl.SetupButton(5, "Subscriptions", "menubutton");
                this.MenuControl.SetupButton(6, "Purchase", "menubutton");
            }
            #endregion
        #endregion

    }
    #endregion

}
