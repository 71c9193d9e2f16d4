using System;

using ObjectLibrary.BusinessObjects;
using CountWidgetWeb.Members;
using DataGateway;
using LorriFen.Core.UltimateHelper;
using LorriFen.Widgets.Shared.Interfaces;
using System.Collections.Generic;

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
    /// Lists the signed-in company's sites and hosts the SiteEditor for the chosen one. As an
    /// ISelectedObjectHost it exposes SelectedSite through SelectedObject. The selection and the
    /// Editing flag live in view state, and the login lives in session state.
    /// </summary>
    public class SiteListEditorControl : System.Web.UI.UserControl, ISelectedObjectHost
    {

        #region Controls

            // controls on this user control
            protected Panel SiteListEditorMainPanel;
            /// <summary>
            /// Each item's text is the site name and its value is the SiteID as a string.
            /// FindSiteIndex and OnSiteSelected parse that value back into the ID.
            /// </summary>
            protected ListBox SitesListBox;
            /// <summary>
            /// Raises ClickHandler with button number 1 for add, 2 for edit and 3 for delete.
            /// </summary>
            protected AddEditDeleteControl AddEditDeleteControl;
            protected Label StatusLabel;
            /// <summary>
            /// Shown only while a site is selected; see UIControl.
            /// </summary>
            protected SiteEditorControl SiteEditor;

        #endregion

        #region Methods
            
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// Without a positive CompanyID the user is sent away, and Response.Redirect ends the
            /// request, so nothing after it runs. Sites are loaded only on the first request; on
            /// postbacks the list box and the view-state selection carry over. The button handler
            /// is set on every request, postbacks included, because the click event is raised after
            /// Page_Load and the handler must already be there.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {

                // if there is a companyID
                if (HasCompanyID)
                {
                    // only needs to load if not a postback
                    if (!IsPostBack)
                    {
                        // Load sites
                        LoadSites(0);
                        
                        // enable adding a new site
                        this.AddEditDeleteControl.EnableForEditing(true);
                    }
                }
                else
                {
                    // not suppose the user is here if not logged in
                    Response.Redirect("http://www.homepage.example");
                }
                
                // set up for button clicks
                this.AddEditDeleteControl.ButtonClickHandler = ClickHandler;
                
            }
            #endregion
            
            #region AddNewSite()
            /// <summary>
            /// This method Add New Site
            /// </summary>
            internal void AddNewSite()
            {
                // make sure the editor is ready
                if (this.SiteEditor != null)
                {   
                    // set the state
                    this.Editing = true;

                    // disable the ability to add a new site
                    this.AddEditDeleteControl.EnableForEditing(false);

                    // Create a new Site site
                    this.SelectedSite = new Site();

                    // Now display the selected site
                    this.SiteEditor.DisplaySelectedSite();

                    // Enable editing
                    this.SiteEditor.EnableEditing = true;

                }

                // Now control the UI
                UIControl();

                // Set the focus
                SiteEditor.SetFocusToNameControl();

            }
            #endregion

            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method is called when the ClickHandler fires
            /// </summary>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // Button numbers come from AddEditDeleteControl: 1 adds, 2 edits and 3 deletes.
                // Any other number is ignored.
                switch(buttonNumber)
                {
                    // AddNewSite puts a new, unsaved Site into SelectedSite and switches to
                    // editing. That locks the add, edit and delete buttons until Editing is set
                    // back to false.
                    case 1:

                        // Add the new site
                        AddNewSite();

                        // required
                        break;

                    // Does nothing unless a site is selected.
                    case 2:

                        // edit the selected site
                        EditSelectedSite();

                        // required
                        break;

                    // Deletes by the selected SiteID. When the gateway reports failure, the list
                    // and selection stay as they were and no message is shown.
                    case 3:

                        // Delete the selected site
                        DeleteSelectedSite();

                        break;

                }

            }
            #endregion

            #region DeleteSelectedSite()
            /// <summary>
            /// This method Delete Selected Site
            /// </summary>
            private void DeleteSelectedSite()
            {
                // After a delete succeeds, the list is reloaded with nothing to select. Then
                // SelectedSite is cleared, and its setter hides the editor through UIControl.
                if(HasSelectedSite)
                {
                    int siteID = SelectedSite.SiteID;

                    // Load the gateway
                    Gateway gateway = new Gateway();

                    // Delete the Site
                    bool deleted = gateway.DeleteSite(siteID);

                    // If the site was deleted
                    if (deleted)
                    {
                        // now reload the sites
                        LoadSites(0);

                        // Set this back to null
                        SelectedSite = null;

                        // Controlt he UI
                        UIControl();
                    }
                }
            }
            #endregion

            #region DisplaySites(List<Site> sites)
            /// <summary>
            /// This method returns the Sites
            /// </summary>
            private void DisplaySites(List<Site> sites)
            {
                // clear the items
                SitesListBox.Items.Clear();

                // if the sites collection exists and has one or more items
                if ((sites != null) && (sites.Count > 0))
                {
                    // iterate the collection of Site objects
                    foreach (Site site in sites)
                    {
                        // Create a new list item
                        ListItem listItem = new ListItem(site.SiteName, site.SiteID.ToString());

                        // Add this to the list
                        SitesListBox.Items.Add(listItem);
                    }
                }
            }
            #endregion

            #region EditSelectedSite()
            /// <summary>
            /// This method Edit Selected Site
            /// </summary>
            private void EditSelectedSite()
            {
                // make sure the editor is ready
                if ((this.SiteEditor != null) && (HasSelectedSite))
                {   
                    // display the selected site
                    this.SiteEditor.DisplaySelectedSite();
                        
                    // Enable editing
                    this.SiteEditor.EnableEditing = true;

                    // Set the state to be editing
                    this.Editing = true;

                    // Controt he UI
                    UIControl();

                    // Set the focus
                    SiteEditor.SetFocusToNameControl();

                }
            }
            #endregion

            #region FindSiteIndex(int siteID)
            /// <summary>
            /// This method returns the Site Index
            /// </summary>
            private int FindSiteIndex(int siteID)
            {
                // initial value
                int siteIndex = -1;

                // Local Member
                int listSiteID = 0;
                // index is incremented for every item, including items with an empty value, so it
                // always equals the item's position in the list box. The method returns -1 when
                // siteID is 0 or less or when no item matches. LoadSites assigns that -1 to
                // SelectedIndex, which clears the list selection.
                int index      = -1;

                // make sure there is a SiteID
                if (siteID > 0)
                {
                    // Linear scan; the first item whose value parses to siteID wins.
                    foreach (ListItem item in this.SitesListBox.Items)
                    {
                        // increement index
                        index++;

                        // Find the SiteID
                        string value = item.Value;

                        // If there is an ID
                        if (!String.IsNullOrEmpty(value))
                        {
                            // Convert this to an int
                            listSiteID = NumericHelper.ParseInteger(value, 0, -1);

                            // if this matches
                            if (listSiteID == siteID)
                            {
                                // found it
                                siteIndex = index;

                                // stop looping
                                break;
                            }
                            
                        }
                    
                }
                    
                }

                // return value
                return siteIndex;
            }
            #endregion
        
            #region HideMessage()
            /// <summary>
            /// Hides the status label. ShowMessage makes it visible again, even for an empty
            /// message.
            /// </summary>
            public void HideMessage()
            {
                // Hide the label
                this.StatusLabel.Visible = false;
            }
            #endregion
        
            #region LoadSites(int selectedSiteID)
            /// <summary>
            /// This method returns the Sites
            /// </summary>
            internal void LoadSites(int selectedSiteID)
            {
                // local member
                int siteIndex = -1;

                // if there is a company
                if (HasCompany)
                {
                    // make sure there is a company
                    if (!Company.IsNew)
                    {
                        // Local values
                        int companyID = Company.CompanyID;

                        // Load the gateway
                        Gateway gateway = new Gateway();

                        // Load the sites
                        Company.Sites = gateway.LoadSitesForCompany(companyID);

                        // Now display the sites
                        DisplaySites(Company.Sites);

                        // If there is a selected site ID
                        if (selectedSiteID > 0)
                        {
                            // Find the index that matches this siteID
                            siteIndex = FindSiteIndex(selectedSiteID);
                        }
                    }
                }

                // if the index found is valid
                if (siteIndex < this.SitesListBox.Items.Count)
                {
                    // select the item
                    this.SitesListBox.SelectedIndex = siteIndex;

                    // now call this method so the item gets displayed
                    OnSiteSelected(null, null);
                }

                // Make sure the UI is correct
                UIControl();
            }
            #endregion
        
            #region SetFocusToListBox()
            /// <summary>
            /// This method Set Focus To List Box
            /// </summary>
            internal void SetFocusToListBox()
            {
                // set the focus
                SitesListBox.Focus();
            }
            #endregion
        
            #region ShowMessage(string message)
            /// <summary>
            /// This method Show Message
            /// </summary>
            internal void ShowMessage(string message)
            {
                // set the label, and make it visible if there is a status message
                this.StatusLabel.Text = message;

                // Make the label visible
                StatusLabel.Visible = true;
            }
            #endregion
        
            #region UIControl()
            /// <summary>
            /// This method UIs the Control
            /// </summary>
            public void UIControl()
            {
                // if the site is Displayed, that means there is one selected.
                this.SiteEditor.Visible = (HasSelectedSite);

                // set the enabled state
                if (this.SiteEditor.Visible)
                {
                    // Controt he UI
                    this.SiteEditor.UIControl();

                }

                // if we are editing
                this.AddEditDeleteControl.EnableForEditing(!Editing);

            }
            #endregion
        
            #region OnSiteSelected(object sender, EventArgs e)
            /// <summary>
            /// Handles the list box selection. Only a positive parsed ID causes a lookup, and the
            /// site is then read again through the gateway. Setting SelectedSite already redisplays
            /// the editor and runs UIControl, so both run a second time below. The delete prompt is
            /// built from the site name.
            /// </summary>
            protected void OnSiteSelected(object sender, EventArgs e)
            {
                // local member
                string id = "";
                int siteID = 0;

                // Get the selected item
                ListItem selectedItem = this.SitesListBox.SelectedItem;

                // if the selected item exists and has a value
                if ((selectedItem != null) && (!String.IsNullOrEmpty(selectedItem.Value)))
                {
                    // assign the id
                    id = selectedItem.Value;
                }

                // if there is an id
                if (!String.IsNullOrEmpty(id))
                {
                    // Convert the id to a siteID
                    siteID = NumericHelper.ParseInteger(id, 0, -1);

                    // if the siteID was converted properly from the string
                    if (siteID > 0)
                    {
                        // Create a new gateway
                        Gateway gateway = new Gateway();

                        // Find the selected Site
                        Site selectedSite = gateway.FindSite(siteID);

                        // Set the property (Fires the UIControl() method as well
                        this.SelectedSite = selectedSite;

                        // setting the focus is required or it doesn't work
                        this.SitesListBox.Focus();
                    }

                    // if there is a selected site
                    if (HasSelectedSite)
                    {
                        // Set the message for the AddEditDelete Control
                        this.AddEditDeleteControl.DeleteText = "Are you sure you wish to delete the site named '" + SelectedSite.SiteName + "'?";

                        // set the enabled state
                        this.AddEditDeleteControl.EnableEditing = !Editing;

                        // Control the UI
                        this.AddEditDeleteControl.UIControl();

                        // Now fire the method to Display the selected site
                        SiteEditor.DisplaySelectedSite();
                    }
                }

                // Runs whether or not an item was selected, so the editor's visibility and the
                // buttons match the current SelectedSite and Editing.
                UIControl();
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
                // Null when there is no login; a login whose Company is null also gives null.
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
                // Prefers the Company object's ID and falls back to the login's own CompanyID when
                // the login has no Company. It is 0 when nobody is logged in.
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
            /// This property returns the value for 'CurrentLogin'.
            /// </summary>
            public Login CurrentLogin
            {
                // The session key "Login" is also read by WidgetEditorControl and
                // WidgetGridControl, so all three controls see the same login.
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
            
            #region CssClass
            /// <summary>
            /// This property gets or sets the value for 'CssClass'.
            /// </summary>
            public string CssClass
            {
                // Empty when the panel is not there; setting it then has no effect.
                get
                {
                    // initial value
                    string cssClass = "";
                    
                    // if the 'SiteListEditorMainPanel' object exists
                    if (this.SiteListEditorMainPanel != null)
                    {
                        // get value
                        cssClass = SiteListEditorMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the 'SiteListEditorMainPanel' object exists
                    if (this.SiteListEditorMainPanel != null)
                    {
                        // set value
                        SiteListEditorMainPanel.CssClass = value;
                    }
                }
            }
            #endregion

            #region Editing
            /// <summary>
            /// This property gets or sets the value for 'Editing'.
            /// </summary>
            public bool Editing
            {
                // Kept in view state so the editing mode survives postbacks; false until first
                // set.
                get
                {
                    // initial value
                    bool editing = false;
            
                    // if the local member exists
                    if (ViewState["Editing"] != null)
                    {
                        editing = (bool) ViewState["Editing"];
                    }
                        
                    // return value
                    return editing;
                }
                // Only stores the value; callers run UIControl afterwards to update the buttons.
                set
                {
                    // Set the ViewState
                    this.ViewState["Editing"] = value;
                }
            }
            #endregion
            
            #region EnableEditing
            /// <summary>
            /// This property gets or sets the value for 'EnableEditing'.
            /// </summary>
            public bool EnableEditing
            {
                get
                {
                    // initial value
                    bool enableEditing = false;
            
                    // if the local member exists
                    if (ViewState["EnableEditing"] != null)
                    {
                        enableEditing = (bool) ViewState["EnableEditing"];
                    }
                        
                    // return value
                    return enableEditing;
                }
                set
                {
                    // Set the ViewState
                    this.ViewState["EnableEditing"] = value;
                }
            }
            #endregion
            
            #region HasCompany
            /// <summary>
            /// returns true if this instance has a Company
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
            
            #region HasCompanyID
            /// <summary>
            /// This property returns true if this object has a 'CompanyID'.
            /// </summary>
            public bool HasCompanyID
            {
                // Page_Load redirects when this is false, that is, when CompanyID is 0 or
                // negative.
                get
                {
                    // initial value
                    bool hasCompanyID = (this.CompanyID > 0);
                    
                    // return value
                    return hasCompanyID;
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
            
            #region HasSelectedSite
            /// <summary>
            /// This property returns true if this object has a 'SelectedSite'.
            /// </summary>
            public bool HasSelectedSite
            {
                // Also true for a new, unsaved site created by AddNewSite, so the editor shows for
                // it.
                get
                {
                    // initial value
                    bool hasSelectedSite = (this.SelectedSite != null);
                    
                    // return value
                    return hasSelectedSite;
                }
            }
            #endregion
            
            #region HasSelectedSiteID
            /// <summary>
            /// This property returns true if this object has a 'SelectedSiteID'.
            /// </summary>
            public bool HasSelectedSiteID
            {
                // Unlike HasSelectedSite, this needs a positive SiteID, so a selected site whose
                // ID is 0 or less counts as none.
                get
                {
                    // initial value
                    bool hasSelectedSiteID = (this.SelectedSiteID > 0);
                    
                    // return value
                    return hasSelectedSiteID;
                }
            }
            #endregion
            
            #region Height
            /// <summary>
            /// This property gets or sets the value for 'Height'.
            /// </summary>
            public Unit Height
            {
                // Returns a zero Unit when the panel is not there yet, and the setter then drops
                // the value.
                get
                {
                    // initial value
                    Unit height = 0;
            
                    // if the SiteListEditorMainPanel object exists
                    if (SiteListEditorMainPanel != null)
                    {
                        // get value
                        height = SiteListEditorMainPanel.Height;
                    }
                        
                    // return value
                    return height;
                }
                set
                {
                    // if the SiteListEditorMainPanel object exists
                    if (SiteListEditorMainPanel != null)
                    {
                        // Set value
                        SiteListEditorMainPanel.Height = value;
                    }
                }
            }
            #endregion
            
            #region LicenseKey
            /// <summary>
            /// This property gets or sets the value for 'LicenseKey'.
            /// </summary>
            public string LicenseKey
            {
                // Empty string when the session holds no key.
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
            
            #region SelectedObject
            /// <summary>
            /// This property returns the value for 'SelectedObject'.
            /// </summary>
            public object SelectedObject
            {
                // Lets hosted controls read the selection through ISelectedObjectHost without
                // knowing it is a Site.
                get 
                {
                     // return value
                     return SelectedSite; 
                }
            }
            #endregion

            #region SelectedSite
            /// <summary>
            /// This property gets or sets the value for 'SelectedSite'.
            /// </summary>
            public Site SelectedSite
            {
                // Kept in view state, so Site has to be a type view state can store. On a later
                // postback the object read back is rebuilt from view state rather than being the
                // instance that was assigned.
                get
                {
                    // initial value
                    Site selectedSite = null;
            
                    // if the local member exists
                    if (ViewState["SelectedSite"] != null)
                    {
                        selectedSite = (Site) ViewState["SelectedSite"];
                    }
                        
                    // return value
                    return selectedSite;
                }
                // The value is stored before UIControl runs, so UIControl, which reads
                // HasSelectedSite, sees the new selection when it shows or hides the editor.
                set
                {
                    // Set the ViewState
                    this.ViewState["SelectedSite"] = value;

                    // pass the selected site to the SiteEditor
                    this.SiteEditor.DisplaySelectedSite();

                    // Controt he UI
                    UIControl();

                }
            }
            #endregion

            #region SelectedSiteID
            /// <summary>
            /// This property gets or sets the value for 'SelectedSiteID'.
            /// </summary>
            public int SelectedSiteID
            {
                get
                {
                    // initial value
                    int selectedSiteID = 0;
            
                    // if has a SelectedSite object
                    if (this.HasSelectedSite)
                    {
                        // get value
                        selectedSiteID = this.SelectedSite.SiteID;
                    }
                        
                    // return value
                    return selectedSiteID;
                }
            }
            #endregion

            #region Width
            /// <summary>
            /// This property gets or sets the value for 'Width'.
            /// </summary>
            public Unit Width
            {
                get
                {
                    // initial value
                    Unit width = 0;
            
                    // if the SiteListEditorMainPanel object exists
                    if (SiteListEditorMainPanel != null)
                    {
                        // get value
                        width = SiteListEditorMainPanel.Width;
                    }
                        
                    // return value
                    return width;
                }
                set
                {
                    // if the SiteListEditorMainPanel object exists
                    if (SiteListEditorMainPanel != null)
                    {
                        // Set value
                        SiteListEditorMainPanel.Width = value;
                    }
                }
            }
            #endregion
            
        #endregion
}
}
