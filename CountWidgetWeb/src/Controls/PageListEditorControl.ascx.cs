namespace CountWidgetWeb.Controls
{
    #region using statements

    using DataGateway;
    using LorriFen.Core.UltimateHelper;
    using LorriFen.Web.Controls;
    using LorriFen.Web.Controls.Objects;
    using LorriFen.Widgets.Shared.Interfaces;
    using ObjectLibrary.BusinessObjects;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Page = ObjectLibrary.BusinessObjects.Page;

    #endregion

    /// <summary>
    /// This class represents a custom user control that
    /// inherits from the asp UserControl
    /// </summary>
    public class PageListEditorControl : UserControl, ISelectedObjectHost
    {
        #region Controls
        protected Panel PageListEditorMainPanel;
        protected LabelComboBoxControl SelectedSiteControl;
        protected ListBox PagesListBox;
        protected AddEditDeleteControl AddEditDeleteControl;
        protected Label StatusLabel;
        protected PageEditorControl PageEditor;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            ///  This method is called when the page or control loads
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">Contains data passed from the sender to this event.</param>
            protected void Page_Load(object sender, EventArgs e)
            {
                // If the Company object exists
                if (HasCompanyID)
                {
                    // if this is the first time this page is loading
                    if (!IsPostBack)
                    {
                        // Load the sites for this company
                        LoadSites(0);

                        // Setup the AddEditDeleteControl
                        AddEditDeleteControl.EnableForEditing(true);
                    }
                }
                else
                {
                    // this should never happen, but if there is no company
                    // send the user back to the home page
                    Response.Redirect("http://www.homepage.example");
                }

                // default the ClickHandler
                AddEditDeleteControl.ButtonClickHandler = new ButtonClickHandler(ClickHandler);

                // setup the OnSelectedIndexChangedEvent
                SelectedSiteControl.OnSelectedIndexChangedEvent = new SelectedIndexChanged(OnSiteSelected);
            }
            #endregion

            #region AddNewPage()
            /// <summary>
            /// This method Add New Page
            /// </summary>
            internal void AddNewPage()
            {
                // verify the PageEditor exists
                if (PageEditor != null)
                {
                    // turn on the flag
                    this.Editing = true;

                    // disable the add, edit and delete buttons while editing
                    this.AddEditDeleteControl.EnableForEditing(false);

                    // create a new Page to tell the editor
                    // the user wants to add a new Page. 
                    SelectedPage = new Page();

                    // send the selected page to the PageEditor
                    PageEditor.DisplaySelectedPage();

                    // Turn editing on
                    PageEditor.EnableEditing = true;
                }

                // call the method that the controls the UI of this control
                UIControl();

                // set focus to the PageName form element
                PageEditor.SetFocusToNameControl();
            }
            #endregion

            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method handles the add, edit and delete buttons
            /// </summary>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // I should use a constants class here but for this small simple
                // application I am going to use the convention
                // 1 = Add, 2 = Edit and 3 = Delete
                switch (buttonNumber)
                {
                    case 1:
                        // This is the add button
                        AddNewPage();
                        break;

                    case 2:
                        // This is the edit functionality
                        EditSelectedPage();
                        break;

                    case 3:
                        // This is the delete button
                        DeleteSelectedPage();
                        break;
                }
            }
            #endregion

            #region DeleteSelectedPage()
            /// <summary>
            /// This method Delete Selected Page
            /// </summary>
            private void DeleteSelectedPage()
            {
                // verify your Page exists
                if (HasSelectedPage)
                {
                    // create local objects
                    int pageID = SelectedPage.PageID;
                    Gateway gateway = new Gateway();

                    // delete this page
                    bool deleted = gateway.DeletePage(pageID);

                    // if true
                    if (deleted)
                    {
                        // make sure the listbox is displaying your new list
                        LoadPages(0);

                        // the Page is no longer selected
                        SelectedPage = null;

                        // control the UI of this control
                        UIControl();
                    }
                }
            }
            #endregion

            #region DisplayPages(List<Page> pages)
            /// <summary>
            /// This method display Pages
            /// </summary>
            private void DisplayPages(List<Page> pages)
            {
                //  Clear the current items
                PagesListBox.Items.Clear();

                // if your Page exists and your Pages has a Count property with a positive number
                if ((pages != null) && (pages.Count > 0))
                {
                    // Create this object
                    ListItem item;

                    // Iterate the collection of Page objects
                    foreach (Page page in pages)
                    {
                        // Create a new instance of a ' ListItem' object
                        item = new ListItem(page.Name, page.PageID.ToString());
                        PagesListBox.Items.Add(item);
                    }
                }
            }
            #endregion

            #region EditSelectedPage()
            /// <summary>
            /// This method Edit Selected Page
            /// </summary>
            private void EditSelectedPage()
            {
                // Verify you have a selected Page
                if ((PageEditor != null) && (HasSelectedPage))
                {
                    PageEditor.DisplaySelectedPage();
                    PageEditor.EnableEditing = true;
                    this.Editing = true;

                    // call the method that controls the UI of this control
                    UIControl();

                    // Set the focus to the PageName form element
                    PageEditor.SetFocusToNameControl();
                }
            }
            #endregion

            #region FindPageIndex(int pageID)
            /// <summary>
            /// This method returns the Page Index
            /// </summary>
            private int FindPageIndex(int pageID)
            {
                // Initial value
                int index = -1;
                int val = 0;
                int listIndex = -1;

                // make sure the pageID is valid
                if (pageID > 0)
                {
                    // convert the Text to a numeric value (if not)
                    string text;

                    // iterate the Pages listbox to find the selected Page
                    foreach (ListItem item in PagesListBox.Items)
                    {
                        // increment the list index
                        listIndex++;

                        // get the text
                        text = item.Value;

                        // if the Text is valid
                        if (!String.IsNullOrEmpty(text))
                        {
                            // convert the text field to a numeric value
                            val = NumericHelper.ParseInteger(text, 0);

                            // if this Page is the match
                            if (val == pageID)
                            {
                                // the index is the listIndex
                                index = listIndex;
                                break;
                            }
                        }
                    }
                }

                // return value
                return index;
            }
            #endregion

            #region FindSiteIndex(int siteID)
            /// <summary>
            /// This method returns the Site Index
            /// </summary>
            private int FindSiteIndex(int siteID)
            {
                // Initial value
                int index = -1;
                int val = 0;

                // make sure the siteID is valid
                if (siteID > 0)
                {
                    int listIndex = -1;

                    // convert the Text to a numeric value (if not)
                    string text;

                    // iterate the Sites listbox to find the selected Site
                    foreach (ListItem item in SelectedSiteControl.Items)
                    {
                        // increment the list index
                        listIndex++;

                        // get the text
                        text = item.Value;

                        // if the Text is valid
                        if (!String.IsNullOrEmpty(text))
                        {
                            // convert the text field to a numeric value
                            val = NumericHelper.ParseInteger(text, 0);

                            // if this Site is the match
                            if (val == siteID)
                            {
                                // the index is the listIndex
                                index = listIndex;
                                break;
                            }
                        }
                    }
                }

                // return value
                return index;
            }
            #endregion

            #region HideMessage()
            /// <summary>
            /// This method hides the status message
            /// </summary>
            public void HideMessage()
            {
                StatusLabel.Visible = false;
            }
            #endregion

            #region LoadPages(int selectedPageID)
            /// <summary>
            /// This method returns the Pages
            /// </summary>
            internal void LoadPages(int selectedPageID)
            {
                // Local variables
                int index = -1;

                // If there is a selected Site
                if ((HasSelectedSite) && (!SelectedSite.IsNew))
                {
                    // Retrieve the CompanyID of the current Company
                    int companyID = Company.CompanyID;

                    // get our Gateway object, which gets our Pages from the database
                    Gateway gateway = new Gateway();

                    // The FindBySiteID property (if true) tells the LoadPages method 
                    // to filter the query by the SiteID.
                    Page filter = new Page();
                    filter.FindBySiteID = true;
                    filter.SiteID = SelectedSiteID;

                    // Now Go get the pages
                    SelectedSite.Pages = gateway.LoadPages(filter);

                    // Display the Pages
                    DisplayPages(SelectedSite.Pages);

                    // if the selected Page is a valid value
                    if (selectedPageID > 0)
                    {
                        // Find the index of this Page in the listbox
                        index = FindPageIndex(selectedPageID);
                    }
                }

                // if the index is valid for this list
                if (index < PagesListBox.Items.Count)
                {
                    // update the selected index
                    PagesListBox.SelectedIndex = index;

                    // select this item
                    OnPageSelected(null, null);
                }

                // call the method that controls the UI of this control
                UIControl();
            }
            #endregion

            #region LoadSites(int selectedSiteID, bool selectFirstSite = true)
            /// <summary>
            /// This method returns the Sites
            /// </summary>
            internal void LoadSites(int selectedSiteID, bool selectFirstSite = true)
            {
                // Local variables
                int index = 0;

                // If there is a selected Company
                if ((HasCompany) && (!Company.IsNew))
                {
                    // Retrieve the current Company object so we can pass the CompanyID to 
                    // the LoadSitesForCompany method
                    int companyID = Company.CompanyID;

                    // get our Gateway object, which gets our Sites from the database
                    Gateway gateway = new Gateway();

                    // Now retrieve the sites
                    Company.Sites = gateway.LoadSitesForCompany(companyID);

                    // if there sites are available
                    if (DataGateway.ListHelper.HasOneOrMoreItems(Company.Sites))
                    {
                        // This allows me to specify what field from the Site object I want to display
                        // in the listbox, and the primary key value as well.
                        List<PrimaryKeyObject> hashItems = new List<PrimaryKeyObject>();
                        PrimaryKeyObject item;
                                
                        // iterate the collection
                        foreach (Site site in Company.Sites)
                        {
                            // Create a new instance of a 'PrimaryKeyObject' object
                            item = new PrimaryKeyObject(site.SiteName, site.SiteID);
                            
                            // add this one
                            hashItems.Add(item);
                        }

                        // Load the SelectedSiteControl with these items. This call
                        // uses Generics to make the PrimaryKeyObject generic.
                        SelectedSiteControl.LoadItems<PrimaryKeyObject>(hashItems);
                    }
                    else
                    {
                        // there were no items to load so just
                        // clear the listbox
                        SelectedSiteControl.Items.Clear();
                    }

                    // if the selected Site is a valid value
                    if (selectedSiteID > 0)
                    {
                        // Find the index of this Site in the listbox
                        index = FindSiteIndex(selectedSiteID);
                    }
                }

                // if the index is valid for this list
                if ((index >= 0) && (index < SelectedSiteControl.Items.Count))
                {
                    // update the selected index
                    SelectedSiteControl.SelectedIndex = index;

                    // select this item
                    OnSiteSelected(SelectedSiteControl.SelectedItem);
                }

                // call the method that controls the UI of this control
                UIControl();
            }
            #endregion

            #region SetFocusToListBox()
            /// <summary>
            /// This method sets the focus to the Pages ListBox
            /// </summary>
            internal void SetFocusToListBox()
            {
                PagesListBox.Focus();
            }
            #endregion

            #region ShowMessage(string message)
            /// <summary>
            /// This method shows the message in the status label
            /// </summary>
            internal void ShowMessage(string message)
            {
                StatusLabel.Text = message;
                StatusLabel.Visible = true;
            }
            #endregion

            #region UIControl()
            /// <summary>
            /// This method controls the UI of this control
            /// </summary>
            public void UIControl()
            {
                // if Page exists, eg the OnPageSelected method has been called, and the editor is to be displayed. 
                PageEditor.Visible = HasSelectedPage;

                // if the Page Editor is visible
                if (PageEditor.Visible)
                {
                    // Call the PageEditors 'UIControl' Method
                    PageEditor.UIControl();
                }

                // disable the site selector while editing
                SelectedSiteControl.Enabled = (!Editing);
                
                // make sure the editing setting from this control flows to the AddEditDeleteControl,
                // the add, edit and delete buttons are disabled while editing
                AddEditDeleteControl.EnableForEditing(!Editing);
            }
            #endregion
            
        #endregion
        
        #region Event Handlers

            #region OnPageSelected(object sender, EventArgs e)
            /// <summary>
            /// This method is the event handler for when a Page is selected
            /// </summary>
            /// <param name="sender">The object that sent this message</param>
            /// <param name="e">Contains data passed from the sender to this event</param>
            protected void OnPageSelected(object sender, EventArgs e)
            {
                // Initial values
                string text = "";
                int val = 0;

                // get the selected item
                ListItem item = PagesListBox.SelectedItem;

                // if the item is valid and has valid text
                if ((item != null) && (!String.IsNullOrEmpty(item.Value)))
                {
                    // get the text
                    text = item.Value;
                }

                // if the text is valid
                if (!String.IsNullOrEmpty(text))
                {
                    // convert the text field to a numeric value
                    val = NumericHelper.ParseInteger(text, 0);

                    // validate the numeric value
                    if (val > 0)
                    {
                        // Get the Gateway to find the Page for this PageID
                        Gateway gateway = new Gateway();

                        // Get the Page from the database
                        Page page = gateway.FindPage(val);

                        // Indicate this is the selected Page
                        SelectedPage = page;

                        // Set focus to the PageListBox
                        PagesListBox.Focus();
                    }

                    // if there is a SelectedPage
                    if (HasSelectedPage)
                    {
                        // This property customizes the 'DeleteText'. I added this functionality
                        // because I wanted to be very careful the user really wants to delete this Page.
                        AddEditDeleteControl.DeleteText = "Are you sure you wish to delete the page named '" + SelectedPage.Name + "'?";
                        
                        // This property was added so they cannot click the 'Edit' when
                        // add or edit of a Page is already taking place
                        AddEditDeleteControl.EnableEditing = !Editing;

                        // Call the 'UIControl' method in the AddEditDeleteControl
                        AddEditDeleteControl.UIControl();

                        // Display the selected Page in the Page Editor
                        PageEditor.DisplaySelectedPage();
                    }
                }

                // call the method that controls the UI of this control
                UIControl();
            }
            #endregion
                
            #region OnSiteSelected(object selectedItem)
            /// <summary>
            /// This method is the event handler for the OnSelectedIndexChangedEvent
            /// </summary>
            /// <param name="selectedItem">The item that was selected</param>
            protected void OnSiteSelected(object selectedItem)
            {
                // Initial values
                string text = "";
                int val = 0;
                Gateway gateway = new Gateway();
                SelectedSite = null;
                PagesListBox.Items.Clear();
                SelectedPage = null;
                PageEditor.Visible = false;

                // Cast the object to a 'ListItem' object
                ListItem item = selectedItem as ListItem;

                // if the item is valid and has valid text
                if ((item != null) && (!String.IsNullOrEmpty(item.Value)))
                {
                    // get the text
                    text = item.Value;
                }

                // if the text is valid
                if (!String.IsNullOrEmpty(text))
                {
                    // convert the text field to a numeric value
                    val = NumericHelper.ParseInteger(text, 0);

                    // validate the numeric value
                    if (val > 0)
                    {
                        // Get the Site for this SiteID
                        Site site = gateway.FindSite(val);

                        // Indicate this is the selected Site
                        SelectedSite = site;
                    }

                    // if there is a selected Site
                    if (HasSelectedSite && (!SelectedSite.IsNew))
                    {
                        // Load the pages
                        LoadPages(0);
                    }
                }

                // call the method that controls the UI of this control
                UIControl();
            }
            #endregion
            
        #endregion
        
        #region Properties

            #region Company
            /// <summary>
            /// This property gets or sets the value for 'Company'.
            /// </summary>
            public ObjectLibrary.BusinessObjects.Company Company
            {
                get
                {
                    // initial value
                    // Company defaults to null
                    ObjectLibrary.BusinessObjects.Company company = null;

                    // if your CurrentLogin exists
                    if (HasCurrentLogin)
                    {
                        // get the Company object
                        company = CurrentLogin.Company;
                    }
                    
                    // return value
                    return company;
                }
            }
            #endregion

            #region CompanyID
            /// <summary>
            /// This property returns the CompanyID for the current user
            /// </summary>
            public int CompanyID
            {
                get
                {
                    // initial value
                    int companyID = 0;

                    // If the Company object exists
                    if (HasCompany)
                    {
                        // Set the return value
                        companyID = Company.CompanyID;
                    }
                    else if (HasCurrentLogin)
                    {
                        // set the return value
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
            public ObjectLibrary.BusinessObjects.Login CurrentLogin
            {
                get
                {
                    // initial value
                    ObjectLibrary.BusinessObjects.Login currentLogin = null;

                    // Location Session variabel
                    if (Session["Login"] != null)
                    {
                        currentLogin = (ObjectLibrary.BusinessObjects.Login)Session["Login"];
                    }

                    // return value
                    return currentLogin;
                }
                set
                {
                    // set SessionVariable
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
                get
                {
                    // initial value
                    string cssClass = "";
                    
                    // if the PageListEditorMainPanel exists (it likely will never not
                    // exist, but it's better to be safe than sorry, eh?
                    if (PageListEditorMainPanel != null)
                    {
                        // return the value for CssClass
                        cssClass = PageListEditorMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the PageListEditorMainPanel exists (it likely will never not
                    // exist, but it's better to be safe than sorry, eh?
                    if (PageListEditorMainPanel != null)
                    {
                        // set the value for CssClass
                        PageListEditorMainPanel.CssClass = value;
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
                get
                {
                    // initial value
                    bool editing = false;

                    // if the value for the view state is valid
                    if (ViewState["Editing"] != null)
                    {
                        editing = (bool)ViewState["Editing"];
                    }
                    
                    // return value
                    return editing;
                }
                set
                {
                    // save view state
                    ViewState["Editing"] = value;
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
                    
                    // if the value is valid
                    if (ViewState["EnableEditing"] != null)
                    {
                        enableEditing = (bool) ViewState["EnableEditing"];
                    }
                    
                    // return value
                    return enableEditing;
                }
                set
                {
                    // save view state
                    ViewState["EnableEditing"] = value;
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
            
            #region HasCompanyID
            /// <summary>
            /// This property returns true if the 'CompanyID' exists.
            /// </summary>
            public bool HasCompanyID
            {
                get
                {
                    // initial value
                    bool hasCompanyID = (CompanyID > 0);
                    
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
                    bool hasLicenseKey = (!String.IsNullOrEmpty(LicenseKey));
                    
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
            
            #region HasSelectedPageID
            /// <summary>
            /// This property returns true if the 'SelectedPageID' exists.
            /// </summary>
            public bool HasSelectedPageID
            {
                get
                {
                    // initial value
                    bool hasSelectedPageID = (SelectedPageID > 0);
                    
                    // return value
                    return hasSelectedPageID;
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
            
            #region Height
            /// <summary>
            /// This property gets or sets the value for 'Height'.
            /// </summary>
            public Unit Height
            {
                get
                {
                    // initial value
                    Unit height = 0;

                    // if the value exists
                    if (PageListEditorMainPanel != null)
                    {
                        // return the value
                        height = PageListEditorMainPanel.Height;
                    }
                    
                    // return value
                    return height;
                }
                set
                {
                    // Set the value of Height
                    if (PageListEditorMainPanel != null)
                    {
                        // save this value
                        PageListEditorMainPanel.Height = value;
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
                get
                {
                    // initial value
                    string licenseKey = "";

                    // Location Session variabel
                    if (Session["LicenseKey"] != null)
                    {
                        licenseKey = (string) Session["LicenseKey"];
                    }

                    // return value
                    return licenseKey;
                }
                set
                {
                    // set SessionVariable
                    Session["LicenseKey"] = value;
                }
            }
            #endregion
            
            #region SelectedObject
            /// <summary>
            /// This property gets or sets the value for 'SelectedObject'.
            /// </summary>
            public object SelectedObject
            {
                get
                {
                    // return value
                    return this.SelectedPage;
                }
            }
            #endregion

            #region SelectedPage
            /// <summary>
            /// This property gets or sets the value for 'SelectedPage'.
            /// </summary>
            public Page SelectedPage
            {
                get
                {
                    // initial value
                    Page selectedPage = null;

                    // if the value for the view state is valid
                    if (ViewState["SelectedPage"] != null)
                    {
                        selectedPage = (Page)ViewState["SelectedPage"];
                    }
                    
                    // return value
                    return selectedPage;
                }
                set
                {
                    ViewState["SelectedPage"] = value;
                    PageEditor.DisplaySelectedPage();
                    UIControl();
                }
            }
            #endregion
            
            #region SelectedPageID
            /// <summary>
            /// This property returns the SelectedPageID object for this instance.
            /// </summary>
            public int SelectedPageID
            {
                get
                {
                    // initial value
                    int selectedPageID = 0;

                    // if the SelectedPage exists
                    if (this.HasSelectedPage)
                    {
                        // Set the return value
                        selectedPageID = this.SelectedPage.PageID;
                    }
                    
                    // return value
                    return selectedPageID;
                }
            }
            #endregion
            
            #region SelectedSite
            /// <summary>
            /// This property gets or sets the value for 'SelectedSite'.
            /// </summary>
            public Site SelectedSite
            {
                get
                {
                    // initial value
                    Site selectedSite = null;

                    // if the value for the view state is valid
                    if (ViewState["SelectedSite"] != null)
                    {
                        selectedSite = (Site)ViewState["SelectedSite"];
                    }
                    
                    // return value
                    return selectedSite;
                }
                set
                {
                    // save the view state
                    ViewState["SelectedSite"] = value;
                    
                    // call the method that controls the UI of this control
                    UIControl();
                }
            }
            #endregion
            
            #region SelectedSiteID
            /// <summary>
            /// This property returns the SelectedSiteID object for this instance.
            /// </summary>
            public int SelectedSiteID
            {
                get
                {
                    // initial value
                    int selectedSiteID = 0;

                    // if the SelectedSite exists
                    if (this.HasSelectedSite)
                    {
                        // Set the return value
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

                    // if the value exists
                    if (PageListEditorMainPanel != null)
                    {
                        // return the value
                        width = PageListEditorMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                set
                {
                    // Set the value of Width
                    if (PageListEditorMainPanel != null)
                    {
                        // save this value
                        PageListEditorMainPanel.Width = value;
                    }
                }
            }
            #endregion

        #endregion
        
    }

}
