using System;
using ObjectLibrary.BusinessObjects;
using System.Collections.Generic;
using DataGateway;
using LorriFen.Widgets.Shared.Interfaces;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls;
using LorriFen.Web.Controls.Objects;

namespace CountWidgetWeb.Controls
{

    #region class WidgetListEditorControl
    /// <summary>
    /// This class represents a control that allows a user to pick a site and a page, and to add, edit or delete widgets.
    ///</summary>
    public class WidgetListEditorControl : System.Web.UI.UserControl, ISelectedObjectHost
    {

        #region Controls
        /// <summary>
        /// Every CssClass, Height and Width call on this control reads or writes this panel. When
        /// the panel is null they return an empty string or zero pixels and ignore any value set.
        /// </summary>
        protected System.Web.UI.WebControls.Panel WidgetListEditorMainPanel;
        /// <summary>
        /// Each item's Value holds a SiteID as text, and FindSiteIndex parses it back to find an
        /// item's position. UIControl disables this list while Editing is true, so the site cannot
        /// change in the middle of an add or edit.
        /// </summary>
        protected LabelComboBoxControl SelectedSiteControl;
        /// <summary>
        /// Holds the pages of the selected site only. LoadPages refills it each time a saved site
        /// is loaded, and each item's Value holds a PageID as text.
        /// </summary>
        protected LabelComboBoxControl SelectedPageControl;
        /// <summary>
        /// DisplayWidgets gives each item the widget Name as its text and the WidgetID as its
        /// value. OnWidgetSelected parses that value to fetch the full Widget from the gateway.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox WidgetsListBox;
        /// <summary>
        /// Its buttons report 1 for Add, 2 for Edit and 3 for Delete to ClickHandler. The handler
        /// is assigned again on every Page_Load, postbacks included, so clicks keep reaching it.
        /// </summary>
        protected AddEditDeleteControl AddEditDeleteControl;
        /// <summary>
        /// ShowMessage fills and shows this label, and HideMessage hides it. The text stays in
        /// place while the label is hidden.
        /// </summary>
        protected System.Web.UI.WebControls.Label StatusLabel;
        /// <summary>
        /// UIControl sets this editor's Visible from HasSelectedWidget each time it runs. The
        /// editor only appears while a widget, new or loaded, is selected.
        /// </summary>
        protected WidgetEditorControl WidgetEditor;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the page is loading.
            ///</summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // verify this is not a return trip
                if (this.HasCompanyID)
                {
                    // verify this is not a postback
                    if (!this.IsPostBack)
                    {
                        // Load the Sites on this page
                        LoadSites(0);

                        // allow editing
                        this.AddEditDeleteControl.EnableForEditing(true);
                    }
                }
                else
                {
                    // redirect to the main content page
                    Response.Redirect("http://www.mainsite.example");
                } // ends else

                // Wire up the Add button
                this.AddEditDeleteControl.ButtonClickHandler = new ButtonClickHandler(ClickHandler);

                // Reference the Site Selected Event
                this.SelectedSiteControl.OnSelectedIndexChangedEvent = OnSiteSelected;

                // Reference the SelectedPage method for the Page selected event
                this.SelectedPageControl.OnSelectedIndexChangedEvent = OnPageSelected;
            }
            #endregion

        #endregion

        #region Public Methods

            #region AddNewWidget()
            /// <summary>
            /// This method Add New Widget
            /// </summary>
            internal void AddNewWidget()
            {
                // verify the editor is valid
                if (this.WidgetEditor != null)
                {
                    // allow editing
                    this.Editing = true;
                    
                    // Disable the Add Edit Delete control
                    this.AddEditDeleteControl.EnableForEditing(false);
                    
                    // Create a new instance of a Widget
                    this.SelectedWidget = new Widget();

                    // Display the selected Widget
                    this.WidgetEditor.DisplaySelectedWidget();
                    
                    // allow editing
                    this.WidgetEditor.EnableEditing = true; 
                }

                // UI Control
                UIControl();

                // Set Focus to the name of the widget
                this.WidgetEditor.SetFocusToNameControl();
            }
            #endregion
            
            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method is called when a button is clicked on the AddEditDelete Control.
            /// </summary>
            /// <param name="buttonNumber">The button number of the button that was clicked.</param>
            /// <param name="buttonText">The text of the button that was clicked.</param>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // The numbers follow the button order on AddEditDeleteControl. Any number other
                // than 1, 2 or 3 falls through and does nothing.
                switch (buttonNumber)
                {
                    // Add button
                    case 1:
                        
                        // Setup for the adding of a new Widget
                        AddNewWidget();
                        break;

                    // Edit button
                    case 2:

                        // Allow the user to edit the selected widget
                        EditSelectedWidget();
                        break;

                    // delete button
                    case 3:

                        // Allow the user to delete the selected widget
                        DeleteSelectedWidget();
                        break;
                   
                } // ends switch
            }
            #endregion
            
            #region DeleteSelectedWidget()
            /// <summary>
            /// This method Delete Selected Widget
            /// </summary>
            private void DeleteSelectedWidget()
            {
                // Verify this is a valid Widget
                if (this.HasSelectedWidget)
                {
                    // Locals
                    Widget selectedWidget = this.SelectedWidget;

                    // Get the ID of the Widget
                    int widgetID = selectedWidget.WidgetID;

                    // Create a new instance of a 'Gateway'.
                    Gateway gateWay = new Gateway();

                    // Delete the Widget
                    bool wasDeleted = gateWay.DeleteWidget(widgetID);

                    // If the Widget was deleted
                    if (wasDeleted)
                    {
                        // Load the Widgets on this page
                        LoadWidgets(0);
                        
                        // Null out SelectedWidget
                        this.SelectedWidget = null;

                        // UI Control
                        UIControl();
                    } // ends if wasDeleted
                } // ends if Has Selected Widget
            }
            #endregion
            
            #region DisplayWidgets(List<Widget> widgets)
            /// <summary>
            /// This method Display Widgets
            /// </summary>
            private void DisplayWidgets(List<Widget> widgets)
            {
                // Clear the ListBox
                WidgetsListBox.Items.Clear();

                // if there are Widgets to process
                if ((widgets != null) && (widgets.Count > 0))
                {
                    // iterate the collection of Widget objects
                    foreach (Widget widget in widgets)
                    {
                        // Create a new ListItem
                        System.Web.UI.WebControls.ListItem listItem = new System.Web.UI.WebControls.ListItem(widget.Name, widget.WidgetID.ToString());

                        // Add this ListItem to the ListBox
                        this.WidgetsListBox.Items.Add(listItem);

                    } // ends foreach

                } // ends if
            }
            #endregion

            #region EditSelectedWidget()
            /// <summary>
            /// This method Edit Selected Widget
            /// </summary>
            private void EditSelectedWidget()
            {
                // Verify the editor is valid, and there is a selected Widget
                if ((this.WidgetEditor != null) && (HasSelectedWidget))
                {
                    // Display the selected Widget
                    this.WidgetEditor.DisplaySelectedWidget();
                    
                    // EnableEditing is true
                    this.WidgetEditor.EnableEditing = true;
                    
                    // Allow Editing
                    this.Editing = true;
                    
                    // UI Control
                    UIControl();

                    // Set Focus to the name of the widget
                    this.WidgetEditor.SetFocusToNameControl();
                }
            }
            #endregion
            
            #region FindPageIndex(int pageID)
            /// <summary>
            /// This method returns the Page Index for the page arg
            /// </summary>
            private int FindPageIndex(int pageID)
            {
                // default
                int pageIndex = -1;

                // locals
                int primaryKey = 0;
                // Starts at -1 so the first increment makes it 0, which keeps it equal to the
                // position of the current item. Items with an empty value are skipped but still
                // counted, so the index still matches the list. The result is -1 when pageID is
                // zero or less or no item matches.
                int controlIndex = -1;

                // verify the arg passed in is valid
                if (pageID > 0)
                {
                    // iterate the items in the collection
                    foreach (System.Web.UI.WebControls.ListItem oItem in this.SelectedPageControl.Items)
                    {
                        // increment the control index
                        controlIndex++;

                        // Get the current string value
                        string itemValue = oItem.Value;

                        // Verify itemValue exists
                        if (!String.IsNullOrEmpty(itemValue))
                        {
                            // convert to a valid integer
                            primaryKey = NumericHelper.ParseInteger(itemValue, 0, -1);

                            // if the current PageID matches the arg
                            if (primaryKey == pageID)
                            {
                                // matching page
                                pageIndex = controlIndex;

                                // leave the loop
                                break;
                            }
                        } // ends if Text Exists
                    } // ends foreach
                }
            
                // return value
                return pageIndex;
            }
            #endregion

            #region FindSiteIndex(int siteId)
            /// <summary>
            /// This method returns the Site Index for the site arg passed in
            ///</summary>
            private int FindSiteIndex(int siteID)
            {
                // default
                int siteIndex = -1;

                // locals
                int primaryKey = 0;
                // Same scan as FindPageIndex, run over the site list. The result is -1 for a
                // siteID of zero or less or an ID that is not listed. LoadSites checks for that
                // before it selects anything.
                int controlIndex = -1;

                // verify the arg passed in is valid
                if (siteID > 0)
                {
                    // iterate the items in the collection
                    foreach (System.Web.UI.WebControls.ListItem oItem in this.SelectedSiteControl.Items)
                    {
                        // increment the control index
                        controlIndex++;

                        // Get the current string value
                        string itemValue = oItem.Value;

                        // Verify itemValue exists
                        if (!String.IsNullOrEmpty(itemValue))
                        {
                            // convert to a valid integer
                            primaryKey = NumericHelper.ParseInteger(itemValue, 0, -1);

                            // if the current siteId matches the arg
                            if (primaryKey == siteID)
                            {
                                // matching site
                                siteIndex = controlIndex;

                                // leave the loop
                                break;
                            }
                        } // ends if Text Exists
                    } // ends foreach
                }
            
                // return value
                return siteIndex;
            }
            #endregion
            
            #region FindWidgetIndex(int widgetID)
            /// <summary>
            /// This method Find Widget Index
            /// </summary>
            private int FindWidgetIndex(int widgetID)
            {
                // default
                int widgetIndex = -1;

                // locals
                int primaryKey = 0;
                // Counts every list item, including those with an empty value, so the returned
                // index is a real ListBox position. The result is -1 when widgetID is zero or less
                // or the widget is not in the list.
                int controlIndex = -1;

                // verify the arg passed in is valid
                if (widgetID > 0)
                {
                    // iterate the items in the collection
                    foreach (System.Web.UI.WebControls.ListItem listItem in this.WidgetsListBox.Items)
                    {
                        // increment the control index
                        controlIndex++;

                        // Get the current string value
                        string itemValue = listItem.Value;

                        // Verify itemValue exists
                        if (!String.IsNullOrEmpty(itemValue))
                        {
                            // convert to a valid integer
                            primaryKey = NumericHelper.ParseInteger(itemValue, 0, -1);

                            // if the current widgetID matches the arg
                            if (primaryKey == widgetID)
                            {
                                // matching widget
                                widgetIndex = controlIndex;

                                // leave the loop
                                break;
                            }
                        } // ends if Text Exists
                    } // ends foreach
                }
            
                // return value
                return widgetIndex;
            }
            #endregion
            
            #region HideMessage()
            /// <summary>
            /// This method Hide Message
            /// </summary>
            public void HideMessage()
            {
                // Hide the status label
                StatusLabel.Visible = false;
            }
            #endregion
            
            #region LoadPages(int selectedPageID)
            /// <summary>
            /// This method Load Pages
            /// </summary>
            private void LoadPages(int selectedPageID)
            {
                // Locals
                int selectIndex = -1;

                // If the SelectedSite is valid
                if (this.HasSelectedSite && (!this.SelectedSite.IsNew))
                {
                    // Locals
                    Gateway gateWay = new Gateway();
                    // An empty Page used only as a search filter. FindBySiteID tells the gateway
                    // to match on SiteID alone. Pages load only for a site that is already saved
                    // (not IsNew). Otherwise the list keeps its old items and selectIndex stays
                    // -1, so no page is selected.
                    Page filterPage = new Page();

                    // Filtering on SiteID
                    filterPage.FindBySiteID = true;

                    // Set SiteID
                    filterPage.SiteID = this.SelectedSite.SiteID;

                    // Get the Pages for this Site
                    this.SelectedSite.Pages = gateWay.LoadPages(filterPage);

                    // if there are one or more items in the collection
                    if (DataGateway.ListHelper.HasOneOrMoreItems(this.SelectedSite.Pages))
                    {
                        // Create the collection
                        List<PrimaryKeyObject> list = new List<PrimaryKeyObject>();

                        // Iterate the collection of Page objects
                        foreach (Page page in this.SelectedSite.Pages)
                        {
                            // Create a new instance of a 'PrimaryKeyObject'.
                            PrimaryKeyObject primaryKeyObject = new PrimaryKeyObject(page.Name, page.PageID);

                            // Add this object
                            list.Add(primaryKeyObject);

                        } // ends foreach page in this.SelectedSite.Pages

                        // Load the SelectedPageControl control (an empty row first, so that any page can be picked)
                        this.SelectedPageControl.LoadItems<PrimaryKeyObject>(list, true);
                    }
                    else
                    {
                        // Clear the Items in the SelectedPageControl
                        this.SelectedPageControl.Items.Clear();
                    } // ends else

                    // if a page was passed in
                    if (selectedPageID > 0)
                    {
                        // Get the Page Index
                        selectIndex = this.FindPageIndex(selectedPageID);
                    }
                } // ends if Has Selected Site

                // Set the SelectedIndex
                if ((selectIndex >= 0) && (selectIndex < this.SelectedPageControl.Items.Count))
                {
                    // Select this index
                    this.SelectedPageControl.SelectedIndex = selectIndex;

                    // Handle in code as well
                    OnPageSelected(SelectedPageControl.SelectedItem);
                }

                // UI Control
                UIControl();
            }
            #endregion

            #region LoadWidgets(selectedWidgetID)
            /// <summary>
            /// This method Load Widgets
            /// </summary>
            internal void LoadWidgets(int selectedWidgetID)
            {
                // Locals
                int selectIndex = -1;
                
                // Get the SiteID
                int siteId = this.SelectedSiteID;
                
                // Get PageID
                int pageID = this.SelectedPageID;

                // Locals
                List<Widget> widgets = null;
                
                // if valid
                if (siteId > 0)
                {
                    // Locals
                    Gateway gateWay = new Gateway();
                    // An empty Widget used only as a filter. With a page selected it matches by
                    // PageID. With no page (SelectedPageID is 0) it matches by SiteID, which lists
                    // every widget on the site. With no selected site nothing is loaded and the
                    // list box keeps whatever it held.
                    Widget widget = new Widget();

                    // if a page was selected
                    if (pageID > 0)
                    {
                        // Get widgets on the page
                        widget.FindByPageID = true;

                        // Set PageID
                        widget.PageID = pageID;
                    }
                    else
                    {
                        // Just filter on the site
                        widget.FindBySiteID = true;

                        // Set the SiteID
                        widget.SiteID = siteId;
                    }

                    // Load the Widgets
                    widgets = gateWay.LoadWidgets(widget);
                    
                    // Display the Widgets that were returned
                    DisplayWidgets(widgets);

                    // if a Widget was passed in
                    if (selectedWidgetID > 0)
                    {
                        // Get the Widget Index
                        selectIndex = this.FindWidgetIndex(selectedWidgetID);
                    }
                } // ends if HasSite

                // Set the SelectedIndex
                if (selectIndex < this.WidgetsListBox.Items.Count)
                {
                    // Select this index
                    this.WidgetsListBox.SelectedIndex = selectIndex;

                    // Handle in code as well
                    OnWidgetSelected(null, null);
                }

                // UI Control
                UIControl();
            }
            #endregion

            #region LoadSites(selectedSiteID)
            /// <summary>
            /// This method Load Sites
            /// </summary>
            internal void LoadSites(int selectedSiteID, bool selectFirstSite = true)
            {
                // Locals
                int selectIndex = 0;

                // if the Company is valid
                if (this.HasCompany && (!this.Company.IsNew))
                {
                    // Locals
                    int companyID = this.Company.CompanyID;
                    // selectIndex starts at 0, so the first site in the list is selected whenever
                    // no site ID is passed. An ID that is not found gives -1, and the range check
                    // below then selects nothing. Sites load only for a saved company, and an
                    // empty result clears the list.
                    Gateway gateWay = new Gateway();

                    // Load the Sites for this company
                    this.Company.Sites = gateWay.LoadSitesForCompany(companyID);

                    // if there are one or more items in the collection
                    if (DataGateway.ListHelper.HasOneOrMoreItems(this.Company.Sites))
                    {
                        // Create the collection
                        List<PrimaryKeyObject> list = new List<PrimaryKeyObject>();

                        // Iterate the collection of Site objects
                        foreach (Site site in this.Company.Sites)
                        {
                            // Create a new instance of a 'PrimaryKeyObject'.
                            PrimaryKeyObject primaryKeyObject = new PrimaryKeyObject(site.SiteName, site.SiteID);

                            // Add this object
                            list.Add(primaryKeyObject);

                        } // ends foreach site in this.Company.Sites

                        // Load the SelectedSiteControl control
                        this.SelectedSiteControl.LoadItems<PrimaryKeyObject>(list);
                    }
                    else
                    {
                        // Clear the Items in the SelectedSiteControl
                        this.SelectedSiteControl.Items.Clear();
                    } // ends else

                    // if a Site was passed in
                    if (selectedSiteID > 0)
                    {
                        // Get the Site Index
                        selectIndex = this.FindSiteIndex(selectedSiteID);
                    }
                } // ends if HasCompany

                // Set the SelectedIndex
                if ((selectIndex >= 0) && (selectIndex < this.SelectedSiteControl.Items.Count))
                {
                    // Select this index
                    this.SelectedSiteControl.SelectedIndex = selectIndex;

                    // Handle in code as well
                    OnSiteSelected(SelectedSiteControl.SelectedItem);
                }

                // UI Control
                UIControl();
            }
            #endregion
            
            #region SetFocusToListBox()
            /// <summary>
            /// This method sets the focus to the list box
            /// </summary>
            internal void SetFocusToListBox()
            {
                // Focus on the listbox
                this.WidgetsListBox.Focus();
            }
            #endregion
            
            #region ShowMessage()
            /// <summary>
            /// This method Show Message
            /// </summary>
            internal void ShowMessage(string message)
            {
                // Set to the message
                this.StatusLabel.Text = message;

                // Make visible
                this.StatusLabel.Visible = true;
            }
            #endregion
            
            #region UIControl()
            /// <summary>
            /// This method is used to update the user interface.
            /// </summary>
            public void UIControl()
            {
                // show the widget editor only if there is a selected widget
                this.WidgetEditor.Visible = this.HasSelectedWidget;

                // if the widget editor is visible
                if (this.WidgetEditor.Visible)
                {
                    // Update any UI controls
                    this.WidgetEditor.UIControl();
                } // ends if EditControl.Visible

                // Can't change site if editing is true
                this.SelectedSiteControl.Enabled = !this.Editing;
                
                // Allow editing if not already editing
                this.AddEditDeleteControl.EnableForEditing(!this.Editing);
            }
            #endregion
            
        #endregion

        #region Events
            
            #region OnWidgetSelected(sender, e)
            /// <summary>
            /// This method is called when a Widget is selected
            /// </summary>
            protected void OnWidgetSelected(object sender, EventArgs e)
            {
                // default
                string widgetIdText = "";
                // Holds the WidgetID parsed from the selected item's value, which DisplayWidgets
                // set. With no selected item or an empty value nothing is looked up. With an ID of
                // zero or less SelectedWidget keeps its previous value. While Editing is true the
                // buttons stay disabled. DeleteText names the widget so the confirm prompt shows
                // which one will go.
                int widgetID = 0;
                
                // Get the selected ListItem
                System.Web.UI.WebControls.ListItem listItem = this.WidgetsListBox.SelectedItem;

                // if the ListItem is valid
                if ((listItem != null) && (!String.IsNullOrEmpty(listItem.Value)))
                {
                    // Get the widgetID
                    widgetIdText = listItem.Value;
                }

                // if WidgetID exists
                if (!String.IsNullOrEmpty(widgetIdText))
                {
                    // use helper method
                    widgetID = NumericHelper.ParseInteger(widgetIdText, 0, -1);

                    // if widgetID is valid
                    if (widgetID > 0)
                    {
                        // Locals
                        Gateway gateWay = new Gateway();

                        // Find the Widget by widgetID
                        Widget widget = gateWay.FindWidget(widgetID);

                        // Set the property
                        this.SelectedWidget = widget;

                        // Set focus back to the list box
                        this.WidgetsListBox.Focus();
                    }

                    // if there is a selected Widget
                    if (this.HasSelectedWidget)
                    {
                        // Let the user know which widget will be deleted
                        this.AddEditDeleteControl.DeleteText = "Are you sure you wish to delete the widget named '" + this.SelectedWidget.Name + "'?";

                        // if in Edit mode
                        this.AddEditDeleteControl.EnableEditing = !this.Editing;
                        
                        // Update any UI controls
                        this.AddEditDeleteControl.UIControl();
                        
                        // Display the SelectedWidget
                        this.WidgetEditor.DisplaySelectedWidget();
                    } // ends if IsValid
                }

                // UI Control
                UIControl();
            }
            #endregion
            
            #region OnPageSelected(selectedItem)
            /// <summary>
            /// This method is called when a Page is selected from the control
            /// </summary>
            protected void OnPageSelected(object selectedItem)
            {
                // default
                string pageIdText = "";
                // Page, widget list, selected widget and editor are all reset before the new item
                // is read. A null or empty item, or a page that is not found, leaves SelectedPage
                // null. LoadWidgets then falls back to listing every widget on the selected site.
                int pageID = 0;
                // Each assignment to SelectedPage or SelectedWidget in this method also redraws
                // the widget editor and calls UIControl through their setters.
                Gateway gateWay = new Gateway();

                // Default the selected Page to null
                this.SelectedPage = null;

                // Clear the Widgets out
                this.WidgetsListBox.Items.Clear();

                // Clear the SelectedWidget
                this.SelectedWidget = null;

                // Hide the WidgetEditor
                this.WidgetEditor.Visible = false;

                // Get the selected ListItem
                System.Web.UI.WebControls.ListItem listItem = (selectedItem as System.Web.UI.WebControls.ListItem);

                // if the ListItem is valid
                if ((listItem != null) && (!String.IsNullOrEmpty(listItem.Value)))
                {
                    // Get the pageID
                    pageIdText = listItem.Value;
                }

                // if PageID exists
                if (!String.IsNullOrEmpty(pageIdText))
                {
                    // use helper method
                    pageID = NumericHelper.ParseInteger(pageIdText, 0, -1);

                    // if pageID is valid
                    if (pageID > 0)
                    {
                        // Get the selected Page
                        Page page = gateWay.FindPage(pageID);

                        // Set the selected Page
                        this.SelectedPage = page;
                    }
                }

                // Load the Widgets
                LoadWidgets(0);
                
                // UI Control
                UIControl();
            }
            #endregion

            #region OnSiteSelected(selectedItem)
            /// <summary>
            /// This method is called when a site is selected from the control
            /// </summary>
            protected void OnSiteSelected(object selectedItem)
            {
                // default
                string siteIdText = "";
                // Site, widget list, selected widget and editor are reset first. A missing item, a
                // site that is not found, or a site that is still new leaves the control empty.
                // Pages and widgets reload only for a saved site, and both are loaded with nothing
                // preselected.
                int siteID = 0;
                // Assigning SelectedSite and SelectedWidget below runs UIControl through their
                // setters. UIControl runs once more at the end so the final state is drawn.
                Gateway gateWay = new Gateway();

                // Default the selected Site to null
                this.SelectedSite = null;

                // Clear the Widgets out
                this.WidgetsListBox.Items.Clear();

                // Clear the SelectedWidget
                this.SelectedWidget = null;

                // Hide the WidgetEditor
                this.WidgetEditor.Visible = false;

                // Get the selected ListItem
                System.Web.UI.WebControls.ListItem listItem = (selectedItem as System.Web.UI.WebControls.ListItem);

                // if the ListItem is valid
                if ((listItem != null) && (!String.IsNullOrEmpty(listItem.Value)))
                {
                    // Get the siteID
                    siteIdText = listItem.Value;
                }

                // if SiteID exists
                if (!String.IsNullOrEmpty(siteIdText))
                {
                    // use helper method
                    siteID = NumericHelper.ParseInteger(siteIdText, 0, -1);

                    // if siteID is valid
                    if (siteID > 0)
                    {
                        // Get the selected Site
                        Site site = gateWay.FindSite(siteID);

                        // Set the selected Site
                        this.SelectedSite = site;
                    }

                    // if the Site is valid
                    if ((this.HasSelectedSite) && (!this.SelectedSite.IsNew))
                    {
                        // Load the Pages for this site
                        LoadPages(0);

                        // Load the Widgets
                        LoadWidgets(0);
                    } // ends if SelectedSite
                }
                
                // UI Control
                UIControl();
            }
            #endregion

        #endregion

        #region Properties

            #region Company
            /// <summary>
            /// This property returns the Company for this Login
            ///</summary>
            public Company Company
            {
                // Read from the session Login on every access, not cached. It is null when no one
                // is signed in. HasCompany, CompanyID and LoadSites all depend on it.
                get
                {
                    // locals
                    Company company = null;

                    // if there is a current login
                    if (this.HasCurrentLogin)
                    {
                        // Use the company from the login
                        company = this.CurrentLogin.Company; 
                    }
                    
                    // return value
                    return company;
                }
            }
            #endregion
            
            #region CompanyID
            /// <summary>
            /// This property returns the CompanyID for this control
            /// </summary>
            public int CompanyID
            {
                // Falls back to the Login's own CompanyID when the login has no Company object,
                // and is 0 with no login. Page_Load redirects away unless this is above zero.
                get
                {
                    // locals
                    int companyID = 0;
                    
                    // if the Company object is loaded
                    if (this.HasCompany)
                    {
                        // Get the CompanyID for this company
                        companyID = this.Company.CompanyID;
                    }
                    // else if the user is logged in (but doesn't have a company for some strange reason)
                    else if (this.HasCurrentLogin)
                    {
                        // default to the CompanyID on the Login object
                        companyID = this.CurrentLogin.CompanyID;
                    } 

                    // return value
                    return companyID;
                }
            }
            #endregion
            
            #region CurrentLogin
            /// <summary>
            /// This property returns the <b>Login</b> object in Session
            /// </summary>
            public Login CurrentLogin
            {
                // Stored under the session key "Login". The cast throws if anything other than a
                // Login is kept under that key.
                get
                {
                    // locals
                    Login login = null;

                    // if the Login exists in Session
                    if (Session["Login"] != null)
                    {
                        // Get the Login
                        login = (Login) Session["Login"]; 

                    } // ends if Has Login

                    // return value
                    return login;
                }
                // Assigning null reads back as no login. HasCompanyID is then false and the next
                // Page_Load redirects.
                set
                {
                    // Set to value
                    Session["Login"] = value;
                }
            }
            #endregion
            
            #region CssClass
            /// <summary>
            /// This property returns the 'CssClass' value for this control.
            /// </summary>
            public string CssClass
            {
                // Empty string when the main panel does not exist.
                get
                {
                    // locals
                    string cssClass = "";

                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // return the cssClass
                        cssClass = this.WidgetListEditorMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                // When the panel is null the value is dropped, not kept for later.
                set
                {
                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // set the css value
                        this.WidgetListEditorMainPanel.CssClass = value;
                    } // ends if the WidgetListEditorMainPanel object is valid
                }
            }
            #endregion

            #region Editing
            /// <summary>
            /// This property returns the value for 'Editing'.
            /// </summary>
            public bool Editing
            {
                // Kept in view state so edit mode survives postbacks, and false until first set.
                // While true, UIControl disables the site list and the add, edit and delete
                // buttons, and OnWidgetSelected keeps AddEditDeleteControl from editing.
                get
                {
                    // initial value
                    bool editing = false;

                    // if the view state object is valid
                    if (this.ViewState["Editing"] != null)
                    {
                        // cast the object as a bool
                        editing = (bool) this.ViewState["Editing"]; 
                    } // ends if the view state object is valid

                    // return value
                    return editing;
                }
                // AddNewWidget and EditSelectedWidget set this to true before they call UIControl.
                set
                {
                    // Set the value in view state
                    this.ViewState["Editing"] = value;
                }
            }
            #endregion
            
            #region EnableEditing
            /// <summary>
            /// This property returns the value for 'EnableEditing'.
            /// </summary>
            public bool EnableEditing
            {
                // View-state flag that reads false until it is first set.
                get
                {
                    // initial value
                    bool enableEditing = false;

                    // if the view state object is valid
                    if (this.ViewState["EnableEditing"] != null)
                    {
                        // cast the object as a bool
                        enableEditing = (bool) this.ViewState["EnableEditing"]; 
                    } // ends if the view state object is valid

                    // return value
                    return enableEditing;
                }
                set
                {
                    // Set the value in view state
                    this.ViewState["EnableEditing"] = value;
                }
            }
            #endregion

            #region HasCompany
            /// <summary>
            /// This property returns true if this instance has a Company object.
            /// </summary>
            public bool HasCompany
            {
                // Goes through Company, so it is false both with no login and with a login that
                // has no Company.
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
            /// This property returns true if the CompanyID is greater than zero.
            /// </summary>
            public bool HasCompanyID
            {
                // Can be true while HasCompany is false, when the login has a CompanyID but no
                // Company object. In that case Page_Load does not redirect, but LoadSites loads
                // nothing.
                get
                {
                    // initial value
                    bool hasCompanyID = this.CompanyID > 0;

                    // return value
                    return hasCompanyID;
                }
            }
            #endregion
            
            #region HasCurrentLogin
            /// <summary>
            /// This property returns true if this object has a 'CurrentLogin' object.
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
            /// This property returns true if this object has a 'LicenseKey' object.
            /// </summary>
            public bool HasLicenseKey
            {
                // A stored empty string counts the same as no key.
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
            /// This property returns true if this instance has a SelectedPage object.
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
            
            #region HasSelectedWidget
            /// <summary>
            /// This property returns true if this instance has a SelectedWidget object.
            /// </summary>
            public bool HasSelectedWidget
            {
                // Controls whether the widget editor is shown in UIControl, and guards both edit
                // and delete.
                get
                {
                    // initial value
                    bool hasSelectedWidget = (this.SelectedWidget != null);
                    
                    // return value
                    return hasSelectedWidget;
                }
            }
            #endregion

            #region HasSelectedWidgetID
            /// <summary>
            /// This property returns true if this object has a valid SelectedWidgetID.
            /// </summary>
            public bool HasSelectedWidgetID
            {
                // Differs from HasSelectedWidget whenever the selected widget's WidgetID is not
                // above zero.
                get
                {
                    // initial value
                    bool hasSelectedWidgetID = (this.SelectedWidgetID > 0);
                    
                    // return value
                    return hasSelectedWidgetID;
                }
            }
            #endregion

            #region HasSelectedSite
            /// <summary>
            /// This property returns true if this instance has a SelectedSite object.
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
            /// This property returns the height for this control.
            /// </summary>
            public System.Web.UI.WebControls.Unit Height
            {
                // Zero pixels when the main panel does not exist.
                get
                {
                    // locals
                    System.Web.UI.WebControls.Unit height = System.Web.UI.WebControls.Unit.Pixel(0);

                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // return the value for height
                        height = this.WidgetListEditorMainPanel.Height;
                    } // ends if the WidgetListEditorMainPanel object is valid

                    // return value
                    return height;
                }
                set
                {
                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // set the value for height
                        this.WidgetListEditorMainPanel.Height = value;
                    } // ends if the WidgetListEditorMainPanel object is valid
                }
            }
            #endregion
            
            #region LicenseKey
            /// <summary>
            /// This property returns the LicenseKey from Session
            /// </summary>
            public string LicenseKey
            {
                // Empty string when nothing is in session. The cast requires a string under
                // "LicenseKey".
                get
                {
                    // locals
                    string licenseKey = "";

                    // If the LicenseKey currently exists
                    if (Session["LicenseKey"] != null)
                    {
                        // Get the LicenseKey from session
                        licenseKey = (string) Session["LicenseKey"];            
                    }

                    // return value
                    return licenseKey;
                }
                set
                {
                    // Set the LicenseKey
                    Session["LicenseKey"] = value;
                }
            }
            #endregion
            
            #region SelectedObject
            /// <summary>
            /// This property returns the 'SelectedObject' for this WidgetListEditorControl.
            /// </summary>
            public object SelectedObject
            {
                // return the SelectedWidget
                get { return SelectedWidget; }
            }
            #endregion
            
            #region SelectedPage
            /// <summary>
            /// This property returns the Page object for this instance.
            /// </summary>
            public Page SelectedPage
            {
                // Held in view state, which needs the Page object to be serializable so it can be
                // saved.
                get
                {
                    // locals
                    Page selectedPage = null;

                    // if the ViewState variable is valid
                    if (this.ViewState["SelectedPage"] != null)
                    {
                        // Get the Page
                        selectedPage = (Page) this.ViewState["SelectedPage"];                
                    }

                    // return value
                    return selectedPage;
                }
                // Every assignment, including null, also redraws the widget editor and calls
                // UIControl. Setting it inside a loop redraws each time.
                set
                {
                    // Set the Page
                    this.ViewState["SelectedPage"] = value;

                    // Display the Widget
                    this.WidgetEditor.DisplaySelectedWidget();
                    
                    // UI Control
                    UIControl();
                }
            }
            #endregion
            
            #region SelectedPageID
            /// <summary>
            /// This property returns the SelectedPageID for this UserControl.
            /// </summary>
            public int SelectedPageID
            {
                // 0 with no selected page, and LoadWidgets treats 0 as "filter by site".
                get
                {
                    // locals
                    int selectedPageID = 0;

                    // if the current selected page is valid
                    if (this.HasSelectedPage)
                    {
                        // return the value for SelectedPageID
                        selectedPageID = this.SelectedPage.PageID;
                    } // ends if the current selected page is valid

                    // return value
                    return selectedPageID;
                }
            }
            #endregion
            
            #region SelectedWidget
            /// <summary>
            /// This property returns the Widget object for this instance.
            /// </summary>
            public Widget SelectedWidget
            {
                // Held in view state so the selection, including an unsaved new Widget, survives
                // postbacks.
                get
                {
                    // locals
                    Widget selectedWidget = null;

                    // if the ViewState variable is valid
                    if (this.ViewState["SelectedWidget"] != null)
                    {
                        // Get the Widget
                        selectedWidget = (Widget) this.ViewState["SelectedWidget"];                
                    }

                    // return value
                    return selectedWidget;
                }
                // Redraws the editor first, then UIControl shows the editor only if the new value
                // is not null. DeleteSelectedWidget, OnPageSelected and OnSiteSelected assign null
                // so the editor is hidden.
                set
                {
                    // Set the Widget
                    this.ViewState["SelectedWidget"] = value;

                    // Display the Widget
                    this.WidgetEditor.DisplaySelectedWidget();
                    
                    // UI Control
                    UIControl();
                }
            }
            #endregion

            #region SelectedWidgetID
            /// <summary>
            /// This property returns the SelectedWidgetID for this UserControl.
            /// </summary>
            public int SelectedWidgetID
            {
                // 0 with no selected widget.
                get
                {
                    // locals
                    int selectedWidgetID = 0;

                    // if the current selected Widget is valid
                    if (this.HasSelectedWidget)
                    {
                        // return the value for SelectedWidgetID
                        selectedWidgetID = this.SelectedWidget.WidgetID;
                    } // ends if the current selected Widget is valid

                    // return value
                    return selectedWidgetID;
                }
            }
            #endregion

            #region SelectedSite
            /// <summary>
            /// This property returns the Site object for this instance.
            /// </summary>
            public Site SelectedSite
            {
                // Held in view state, so the site chosen before a postback is still selected after
                // it.
                get
                {
                    // locals
                    Site selectedSite = null;

                    // if the ViewState variable is valid
                    if (this.ViewState["SelectedSite"] != null)
                    {
                        // Get the Site
                        selectedSite = (Site) this.ViewState["SelectedSite"];                
                    }

                    // return value
                    return selectedSite;
                }
                // Unlike the SelectedPage and SelectedWidget setters, this one does not redraw the
                // widget editor. It only calls UIControl.
                set
                {
                    // Set the Site
                    this.ViewState["SelectedSite"] = value;

                    // UI Control
                    UIControl();
                }
            }
            #endregion
            
            #region SelectedSiteID
            /// <summary>
            /// This property returns the SiteID for this UserControl.
            /// </summary>
            public int SelectedSiteID
            {
                // 0 without a selected site, and LoadWidgets loads nothing in that case.
                get
                {
                    // locals
                    int selectedSiteID = 0;

                    // if the current selected site is valid
                    if (this.HasSelectedSite)
                    {
                        // return the value for SiteID
                        selectedSiteID = this.SelectedSite.SiteID;
                    } // ends if the current selected site is valid

                    // return value
                    return selectedSiteID;
                }
            }
            #endregion
            
            #region Width
            /// <summary>
            /// This property returns the width for this control.
            /// </summary>
            public System.Web.UI.WebControls.Unit Width
            {
                // Zero pixels when the main panel does not exist.
                get
                {
                    // locals
                    System.Web.UI.WebControls.Unit width = System.Web.UI.WebControls.Unit.Pixel(0);

                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // return the value for width
                        width = this.WidgetListEditorMainPanel.Width;
                    } // ends if the WidgetListEditorMainPanel object is valid

                    // return value
                    return width;
                }
                set
                {
                    // if the WidgetListEditorMainPanel object is valid
                    if (this.WidgetListEditorMainPanel != null)
                    {
                        // set the value for width
                        this.WidgetListEditorMainPanel.Width = value;
                    } // ends if the WidgetListEditorMainPanel object is valid
                }
            }
            #endregion

        #endregion
        
    }
    #endregion

}
