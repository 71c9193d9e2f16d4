using System;
using System.Collections.Generic;

using ObjectLibrary.BusinessObjects;
using CountWidgetWeb.Members;
using DataGateway;
using LorriFen.Core.UltimateHelper;

// Web Controls
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Login = ObjectLibrary.BusinessObjects.Login;

namespace CountWidgetWeb.Controls
{
    /// <summary>
    /// Shows the widgets of the selected page, or of the selected site when no page is selected.
    /// The site comes from the hosting ReportsPage, and the page is kept in view state.
    /// </summary>
    public class WidgetGridControl : System.Web.UI.UserControl
    {

        #region Controls

            // controls on this user control
            protected Panel WidgetsGridPanel;
            /// <summary>
            /// Bound on each DisplayWidgets call; a null or empty list binds a grid with no rows.
            /// </summary>
            protected GridView WidgetsGrid;

        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// Nothing loads here; the grid fills when LoadWidgets runs, as it does at the end of
            /// OnPageSelected.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
            }
            #endregion

            #region DisplayWidgets(List<Widget> widgets)
            /// <summary>
            /// This method displays the Widgets
            /// </summary>
            public void DisplayWidgets(List<Widget> widgets)
            {
                // Display the widgets
                this.WidgetsGrid.DataSource = widgets;

                // Fire the method to bind the widgets to the UI
                this.WidgetsGrid.DataBind();

                // make sure the grid is visible
                this.Visible = true;
            }
            #endregion

            #region LoadWidgets()
            /// <summary>
            /// This method returns the Widgets
            /// </summary>
            internal void LoadWidgets()
            {
                // local member
                int siteID = this.SelectedSiteID;
                // A selected page takes precedence. When both IDs are positive, only FindByPageID
                // is set, so the list is limited to that page: pageID 7 on siteID 3 lists only
                // page 7's widgets.
                int pageID = this.SelectedPageID;
                // Set when neither ID is positive. No gateway call is made then, and the control
                // hides itself; DisplayWidgets sets Visible back to true on the next load that
                // does not abort.
                bool abort = false;

                // local object
                List<Widget> widgets = null;

                // local
                Gateway gateway = new Gateway();
                // Used only as search criteria; just one FindBy flag and its matching ID are set
                // on it.
                Widget criteria = new Widget();

                // If there is a selected page
                if (pageID > 0)
                {
                    // setup the criteria for all the widgets on this page
                    criteria.FindByPageID = true;

                    // set the pageID
                    criteria.PageID = pageID;
                }
                else if (siteID > 0)
                {
                    // setup the criteria for all the widgets on this site
                    criteria.FindBySiteID = true;

                    // set the siteID
                    criteria.SiteID = siteID;
                }
                else
                {
                    // not sure how this happened, but if no page or site, then no more to do
                    abort = true;
                }

                // make sure all is ok
                if (!abort)
                {
                    // now make the call to load widgets for the site
                    widgets = gateway.LoadWidgets(criteria);

                    // now call the method to Display the widgets
                    this.DisplayWidgets(widgets);
                }
                else
                {
                    // make sure the grid is hidden
                    this.Visible = false;
                }
            }
            #endregion

            #region OnPageSelected(object selectedItem)
            /// <summary>
            /// This method On Page Change
            /// </summary>
            protected void OnPageSelected(object selectedItem)
            {
                // local member
                string id = "";
                // Handles a page selection. SelectedPage is cleared first, so an item that is not
                // a ListItem, has no value, or does not parse to a positive page ID leaves no page
                // selected. LoadWidgets then falls back to the whole site. If FindPage returns
                // null, the effect is the same.
                int pageID = 0;

                // Clear out the SelectedPage, in case something goes wrong.
                this.SelectedPage = null;

                // local
                Gateway gateway = new Gateway();

                // Create a new ListItem from the selectedItem (Should be of type ListItem)
                ListItem listItem = selectedItem as ListItem;

                // if the listItem is valid and has a value
                if ((listItem != null) && (!String.IsNullOrEmpty(listItem.Value)))
                {
                    // Assign the Id
                    id = listItem.Value;
                }

                // if there is an Id
                if (!String.IsNullOrEmpty(id))
                {
                    // Convert the id to a pageID
                    pageID = NumericHelper.ParseInteger(id, 0, -1);

                    // if the pageID was valid
                    if (pageID > 0)
                    {
                        // Retreive the page
                        ObjectLibrary.BusinessObjects.Page selectedPage = gateway.FindPage(pageID);

                        // Set the selected page
                        this.SelectedPage = selectedPage;
                    }
                }

                // Fire the method to load the widgets
                this.LoadWidgets();
            }
            #endregion

        #endregion

        #region Properties
        
            #region Company
            /// <summary>
            /// returns the Company associated with this control
            /// </summary>
            public Company Company
            {
                // Null when there is no login or the login has no Company.
                get
                {
                    // initial value
                    Company company = null;
                    
                    // if there is a current login
                    if (HasCurrentLogin)
                    {
                        // assign the Company
                        company = CurrentLogin.Company;

                    }
                    
                    // return value
                    return company;
                }
            }
            #endregion
            
            #region CompanyID
            /// <summary>
            /// returns the CompanyID associated with this instance
            /// </summary>
            public int CompanyID
            {
                // Falls back to the login's CompanyID when the login has no Company; 0 with no
                // login.
                get
                {
                    // initial value
                    int companyID = 0;
                    
                    // if there is a Company
                    if (HasCompany)
                    {
                        // assign the CompanyID
                        companyID = this.Company.CompanyID;
                    }
                    else if (HasCurrentLogin)
                    {
                        // assign the CompanyID
                        companyID = CurrentLogin.CompanyID;
                    }
                    
                    // return value
                    return companyID;
                }
            }
            #endregion
            
            #region CurrentLogin
            /// <summary>
            /// This property gets or sets the value for 'CurrentLogin'.
            /// </summary>
            public Login CurrentLogin
            {
                // Same "Login" session key as the site and widget editors, so all of them see the
                // same login.
                get
                {
                    // initial value
                    Login currentLogin = null;

                    // if there is a state object for 'Login'
                    if (Session["Login"] != null)
                    {
                        // assign the value
                        currentLogin = (Login)this.Session["Login"];
                    }

                    // return value
                    return currentLogin;
                }
                set
                {
                    // set the object
                    Session["Login"] = value;
                }
            }
            #endregion
        
            #region HasCompany
            /// <summary>
            /// This property returns true if this instance has a Company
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
            /// This property returns true if this object has a 'CurrentLogin'.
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
                    bool hasLicenseKey = (!String.IsNullOrEmpty(this.LicenseKey));
                    
                    // return value
                    return hasLicenseKey;
                }
            }
            #endregion
            
            #region HasSelectedPage
            /// <summary>
            /// This property returns true if this object has a 'SelectedPage'.
            /// </summary>
            public bool HasSelectedPage
            {
                get
                {
                    // initial value
                    bool hasSelectedPage = (this.SelectedPage != null);
                    
                    // return value
                    return hasSelectedPage;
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
            /// This property gets or sets the value for 'LicenseKey'.
            /// </summary>
            public string LicenseKey
            {
                get
                {
                    // initial value
                    string licenseKey = "";
                    
                    // value
                    if (Session["LicenseKey"] != null)
                    {
                        licenseKey = (string) Session["LicenseKey"];
                    }
                    
                    // return value
                    return licenseKey;
                }
                set
                {
                    Session["LicenseKey"] = value;
                }
            }
            #endregion

            #region SelectedPage
            /// <summary>
            /// This property gets or sets the value for 'SelectedPage'.
            /// </summary>
            public ObjectLibrary.BusinessObjects.Page SelectedPage
            {
                // Kept in view state, so the selected page survives postbacks and its type has to
                // be one view state can store. The type is fully qualified because System.Web.UI
                // and ObjectLibrary.BusinessObjects, both imported here, each have a type named
                // Page.
                get
                {
                    // initial value
                    ObjectLibrary.BusinessObjects.Page selectedPage = null;
            
                    // if the local member exists
                    if (ViewState["SelectedPage"] != null)
                    {
                        selectedPage = (ObjectLibrary.BusinessObjects.Page) ViewState["SelectedPage"];
                    }
                        
                    // return value
                    return selectedPage;
                }
                set
                {
                    // Set the ViewState
                    this.ViewState["SelectedPage"] = value;
                }
            }
            #endregion

            #region SelectedPageID
            /// <summary>
            /// This property returns the value for 'SelectedPageID'.
            /// </summary>
            public int SelectedPageID
            {
                // 0 when no page is selected, which makes LoadWidgets use the site instead.
                get
                {
                    // initial value
                    int selectedPageID = 0;
                    
                    // if the SelectedPage object is valid
                    if (this.HasSelectedPage)
                    {
                        // set return value
                        selectedPageID = this.SelectedPage.PageID;
                    }
                    
                    // return value
                    return selectedPageID;
                }
            }
            #endregion

            #region SelectedSite
            /// <summary>
            /// This property returns the value for 'SelectedSite'.
            /// </summary>
            public Site SelectedSite
            {
                // Found only when the control is hosted on a ReportsPage. On any other page this
                // is null, so with no selected page LoadWidgets hides the grid.
                get
                {
                    // initial value
                    Site selectedSite = null;
                    
                    // we are on the ReportsPage, and the ReportsPage has a SelectedSite property
                    ReportsPage selectedSitePage = this.Page as ReportsPage;

                    // if this is valid
                    if (selectedSitePage != null)
                    {
                        // get the SelectedSite from the parent page
                        selectedSite = selectedSitePage.SelectedSite;
                    }

                    // return value
                    return selectedSite;
                }
            }
            #endregion

            #region SelectedSiteID
            /// <summary>
            /// This property returns the value for 'SelectedSiteID'.
            /// </summary>
            public int SelectedSiteID
            {
                get
                {
                    // initial value
                    int selectedSiteID = 0;
                    
                    // if the SelectedSite object is valid
                    if (this.HasSelectedSite)
                    {
                        // set return value
                        selectedSiteID = this.SelectedSite.SiteID;
                    }
                    
                    // return value
                    return selectedSiteID;
                }
            }
            #endregion
            
        #endregion

}
}
