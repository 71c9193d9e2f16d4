using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls;
using DataGateway;
using ObjectLibrary.BusinessObjects;
using CountWidgetWeb.Util;
using ListHelper = DataGateway.ListHelper;

namespace CountWidgetWeb.Members
{
    #region class ReportsPage : System.Web.UI.Page
    /// <summary>
    /// This class is the code behind class for the ReportsPage Web Page.
    /// </summary>
    public class ReportsPage : System.Web.UI.Page
    {
        
        #region Protected Variables

        protected LorriFen.Web.Controls.MenuControl MenuControl;
        protected CountWidgetWeb.Controls.LoginControl Login;
        protected System.Web.UI.WebControls.Panel MainContentPanel;
        protected LorriFen.Web.Controls.LabelComboBoxControl SelectedSiteControl;
        protected LorriFen.Web.Controls.CollapsiblePanelControl PageGridPanel;
        protected CountWidgetWeb.Controls.PageGridControl PagesGrid;
        protected System.Web.UI.WebControls.Label NoPagesLabel;
        protected LorriFen.Web.Controls.CollapsiblePanelControl WidgetGridPanel;
        protected LorriFen.Web.Controls.LabelComboBoxControl SelectedPageControl;
        protected CountWidgetWeb.Controls.WidgetGridControl WidgetsGrid;
        protected System.Web.UI.WebControls.Label NoWidgetsLabel;

        #endregion
        
        #region Events

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event fires when the Page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // If the current login object does not exist
                if (!HasCurrentLogin)
                {
                    // first see if they have a HomePage or not
                    string HomePage = ConfigurationHelper.ReadAppSetting("HomePage", false, "");
                    if (TextHelper.Exists(HomePage))
                    {
                        Response.Redirect(HomePage);
                    }
                    else
                    {
                        Response.Redirect("http://www.pagetally.example/Default.aspx");
                    }
                }

                // If this is not a postback
                if (!IsPostBack)
                {
                    // Setup the Menu
                    SetupMenu();

                    // Load whatever the current company has
                    LoadSites();
                }

                // wire up the MenuControl
                MenuControl.ClickHandler = new ButtonClickHandler(MenuControlClickHandler.MainMenuClickHandler);

                // wire up the SelectedSiteControl
                SelectedSiteControl.OnSelectedIndexChangedEvent = new SelectedIndexChanged(OnSiteSelected);
            }
            #endregion

        #endregion

        #region Methods

            #region DisplaySites(List<Site> sites)
            /// <summary>
            /// This method displays the Sites in the SelectedSiteControl
            /// </summary>
            private void DisplaySites(List<Site> sites)
            {
                // Initial value
                SelectedSiteControl.Items.Clear();

                // see if the sites collection has one or more Site objects
                if ((sites != null) && (sites.Count > 0))
                {
                    // Now load the combo box at the top
                    foreach (Site site in sites)
                    {
                        // create the list item
                        ListItem item = new ListItem(site.SiteName, site.SiteID.ToString());

                        // add this item
                        SelectedSiteControl.Items.Add(item);
                    }
                }

            }
            #endregion

            #region LoadPages()
            /// <summary>
            /// This method loads the Pages for the SelectedSite
            /// </summary>
            internal void LoadPages()
            {
                // If this objec thas Site
                if ((HasSelectedSite) && (!SelectedSite.IsNew))
                {
                    // Get the CompanyID
                    int companyID = this.Company.CompanyID;

                    // Create the Gateway object
                    Gateway data = new Gateway();

                    // Create a new Page object
                    ObjectLibrary.BusinessObjects.Page filter = new ObjectLibrary.BusinessObjects.Page();

                    // Set the properties
                    filter.FindBySiteID = true;
                    filter.SiteID = SelectedSiteID;

                    // Load the Pages from the database
                    SelectedSite.Pages = data.LoadPages(filter);

                    // now load the grid
                    if (ListHelper.HasOneOrMoreItems(SelectedSite.Pages))
                    {
                        // load the grid
                        PagesGrid.DisplayPages(SelectedSite.Pages);

                        // Hide the nopages label
                        NoPagesLabel.Visible = false;

                        // Display the grid
                        PagesGrid.Visible = true;
                    }
                    else
                    {
                        // Hide the grid
                        PagesGrid.Visible = false;

                        // Show the nopages label
                        NoPagesLabel.Visible = true;
                    }
                }
            }
            #endregion

            #region LoadSites()
            /// <summary>
            /// This method loads the Sites for the Company
            /// </summary>
            internal void LoadSites()
            {
                // If this object has a Company
                if ((HasCompany) && (!Company.IsNew))
                {
                    // Get the CompanyID
                    int companyID = this.Company.CompanyID;

                    // Create the Gateway object
                    Gateway data = new Gateway();

                    // Load the Sites for this Company from the database
                    Company.Sites = data.LoadSitesForCompany(companyID);

                    // Display the sites
                    DisplaySites(this.Company.Sites);

                    // show the reports of the site shown first (a list of one site never changes)
                    OnSiteSelected(null);
                }

            }
            #endregion

            #region LoadWidgets()
            /// <summary>
            /// This method loads the Widgets for the SelectedSite
            /// </summary>
            private void LoadWidgets()
            {
                // If this objec thas Site
                if ((HasSelectedSite) && (!SelectedSite.IsNew))
                {
                    // Get the CompanyID
                    int companyID = this.Company.CompanyID;

                    // Create the Gateway object
                    Gateway data = new Gateway();

                    // Create a new Widget object
                    Widget filter = new Widget();

                    // Set the properties
                    filter.FindBySiteID = true;
                    filter.SiteID = SelectedSiteID;

                    // Load the Widgets from the database
                    SelectedSite.Widgets = data.LoadWidgets(filter);

                    // now load the grid
                    if (ListHelper.HasOneOrMoreItems(SelectedSite.Widgets))
                    {
                        // load the grid
                        WidgetsGrid.DisplayWidgets(SelectedSite.Widgets);

                        // Hide the noWidgets label
                        NoWidgetsLabel.Visible = false;

                        // Display the grid
                        WidgetsGrid.Visible = true;
                    }
                    else
                    {
                        // Hide the grid
                        WidgetsGrid.Visible = false;

                        // Show the noWidgets label
                        NoWidgetsLabel.Visible = true;
                    }
                }
            }
            #endregion

            #region OnSiteSelected(object selectedItem)
            /// <summary>
            /// This method fires when an item is selected in the control
            /// </summary>
            protected void OnSiteSelected(object selectedItem)
            {
                // Get the SelectedValue
                string selectedValue = "";
                int siteID = 0;

                // Cast the SelectedValue as a ListItem
                ListItem item = SelectedSiteControl.SelectedItem as ListItem;
                              
                // Access the Value property
                if ((item != null) && (!String.IsNullOrEmpty(item.Value)))
                {
                    // Valid selection found
                    selectedValue = item.Value;
                }

                // If the selectedValue exists
                if (TextHelper.Exists(selectedValue))
                {
                    // Parse the selectedValue
                    siteID = NumericHelper.ParseInteger(selectedValue, 0, -1);

                    // If the siteID is valid
                    if (siteID > 0)
                    {
                        // Create the Gateway object
                        Gateway data = new Gateway();

                        // Find the Site
                        Site site = data.FindSite(siteID, null);

                        // add this site to the ViewState so we can use it later to load the page
                        this.SelectedSite = site;
                    }

                    // If the Site was found
                    if (this.HasSelectedSite)
                    {
                        // Load the pages for the selected site
                        LoadPages();

                        // Load the widgets for the selected site
                        LoadWidgets();
                    }
                }                
            }
            #endregion
        
            #region SetupMenu()
            /// <summary>
            /// This method sets up the menu buttons.
            /// </summary>
            public void SetupMenu()
            {
                // Home button
                MenuControl.SetupButton(1, "Home", "menubutton", 0);            

                // Videos
                MenuControl.SetupButton(2, "Videos", "menubutton", 0);            

                // Documentation
                MenuControl.SetupButton(3, "Documentation", "menubutton", 0);            

                // Downloads
                MenuControl.SetupButton(4, "Downloads", "menubutton", 0);            

                // Reports
                MenuControl.SetupButton(5, "Reports", "menubuttonselected", 0);            

                // Purchase
                MenuControl.SetupButton(6, "Purchase", "menubutton", 0);            
            }
            #endregion

        #endregion

        #region Properties

            #region Company
            /// <summary>
            /// This property returns the Company object for this view.
            /// </summary>
            public Company Company
            {
                get
                {
                    // initial value
                    Company company = null;

                    // if the CurrentLogin exists
                    if (this.HasCurrentLogin)
                    {
                        // This becomes the Company
                        company = CurrentLogin.Company;
                    }

                    // return value
                    return company;
                } 
            }
            #endregion

            #region CompanyID
            /// <summary>
            /// This property returns the CompanyID
            /// </summary>
            public int CompanyID
            {
                get
                {
                    // initial value
                    int companyID = 0;

                    // if the Company exists
                    if (this.HasCompany)
                    {
                        // This becomes the CompanyID
                        companyID = Company.CompanyID;
                    }
                    else if (this.HasCurrentLogin)
                    {
                        // This becomes the CompanyID
                        companyID = CurrentLogin.CompanyID;
                    }

                    // return value
                    return companyID;
                }
            }
            #endregion
            
            #region CurrentLogin
            /// <summary>
            /// This property gets or sets the value for CurrentLogin.
            /// </summary>
            public ObjectLibrary.BusinessObjects.Login CurrentLogin
            {
                get
                {
                    // initial value
                    ObjectLibrary.BusinessObjects.Login login = null;

                    // if the Session["Login"] object exists
                    if (Session["Login"] != null)
                    {
                        // This becomes the current login
                        login = (ObjectLibrary.BusinessObjects.Login) Session["Login"];
                    }

                    // return value
                    return login;
                }
                set
                {
                    // Place this new object into Session so it can be used later.
                    Session["Login"] = value;
                }
            }
            #endregion
            
            #region HasCompany
            /// <summary>
            /// This property returns true if this object has a 'Company'.
            /// </summary>
            public bool HasCompany
            {
                get
                {
                    // initial value
                    bool hasCompany = (this.Company != null);

                    // return value
                    return hasCompany;
                }
            }
            #endregion
            
            #region HasCurrentLogin
            /// <summary>
            /// This property returns true if this instance has a 'CurrentLogin'.
            /// </summary>
            public bool HasCurrentLogin
            {
                get
                {
                    // initial value
                    bool hasCurrentLogin = (this.CurrentLogin != null);

                    // return value
                    return hasCurrentLogin;
                    
                }
            }
            #endregion
            
            #region HasLicenseKey
            /// <summary>
            /// This property returns true if this object has a 'LicenseKey'.
            /// </summary>
            public bool HasLicenseKey
            {
                get
                {
                    // initial value
                    bool hasLicenseKey = !String.IsNullOrEmpty(LicenseKey);

                    // return value
                    return hasLicenseKey;
                }
            }
            #endregion
 
            #region HasSelectedSite
            /// <summary>
            /// This property returns true if this object has a 'SelectedSite'.
            /// </summary>
            public bool HasSelectedSite
            {
                get
                {
                    // initial value
                    bool hasSelectedSite = (this.SelectedSite != null);

                    // return value
                    return hasSelectedSite;
                }
            }
            #endregion
            
            #region LicenseKey
            /// <summary>
            /// This property gets or sets the value for LicenseKey.
            /// </summary>
            public string LicenseKey
            {
                get
                {
                    // initial value
                    string licenseKey = "";

                    // if the Session["LicenseKey"] object exists
                    if (Session["LicenseKey"] != null)
                    {
                        // Set the return value
                        licenseKey = (string) Session["LicenseKey"];
                    }

                    // return value
                    return licenseKey;
                }
                set
                {
                    // Place this new object into Session["LicenseKey"
                    Session["LicenseKey"] = value;
                }
            }
            #endregion
       
            #region SelectedSite
            /// <summary>
            /// This property gets or sets the value for SelectedSite.
            /// </summary>
            public ObjectLibrary.BusinessObjects.Site SelectedSite
            {
                get
                {
                    // initial value
                    ObjectLibrary.BusinessObjects.Site site = null;

                    // if the SelectedSite = exists
                    if (base.ViewState["SelectedSite"] != null)
                    {
                        // Set the return value
                        site = (ObjectLibrary.BusinessObjects.Site) base.ViewState["SelectedSite"];
                    }

                    // return value
                    return site;
                }
                set
                {
                    // Place this new object into ViewState so it can be used later.
                    base.ViewState["SelectedSite"] = value;
                }
            }
            #endregion
            
            #region SelectedSiteID
            /// <summary>
            /// This property returns the SelectedSiteID
            /// </summary>
            public int SelectedSiteID
            {
                get
                {
                    // initial value
                    int siteID = 0;

                    // if the HasSelectedSite exists
                    if (HasSelectedSite)
                    {
                        // Set the return value
                        siteID = this.SelectedSite.SiteID;
                    }

                    // return value
                    return siteID;
                }
            }
            #endregion
        
        #endregion

    }
    #endregion
 
}
