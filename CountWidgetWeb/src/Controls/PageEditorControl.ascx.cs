using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

using ApplicationLogicComponent.CountWidget;
using ApplicationLogicComponent.Documents;
using CountWidgetWeb;
using CountWidgetWeb.Code.Base;
using DataGateway;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls.Extensions;
using LorriFen.Widgets.Shared;
using LorriFen.Widgets.Shared.Interfaces;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;
using Login = ObjectLibrary.BusinessObjects.Login;
using Page = ObjectLibrary.BusinessObjects.Page;


namespace CountWidgetWeb.Controls
{
    #region class PageEditorControl : UserControl
    /// <summary>
    /// This class represents an PageEditorControl
    /// </summary>
    public class PageEditorControl : UserControl
    {
        #region Controls
        protected Panel PageEditorMainPanel;
        protected LorriFen.Web.Controls.LabelTextBoxControl PageIDControl;
        protected LorriFen.Web.Controls.LabelTextBoxControl PageNameControl;
        protected LorriFen.Web.Controls.LabelTextBoxControl PageUrlControl;
        /// <summary>
        /// Its ClickHandler is assigned on every load, not only the first, because the delegate
        /// does not survive a postback.
        /// </summary>
        protected SaveCancelControl SaveCancelControl;
        #endregion

        #region Methods

            #region Page_Load()
            /// <summary>
            /// Only the first request sets the defaults. The EnableEditing setter also refreshes
            /// the UI here.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // If not postback
                if (!IsPostBack)
                {
                    // Enable editing
                    EnableEditing = true;

                    // Show the user save and add new, as this
                    // control supports multiple adds in a row
                    this.SaveCancelControl.ShowSaveAndAddNewButton(true);
                }

                // Wire up the ButtonClickHandler
                this.SaveCancelControl.ClickHandler = new ButtonClickHandler(ClickHandler);
            }
            #endregion

            #region CancelEdit()
            /// <summary>
            /// This method cancels an edit
            /// </summary>
            private void CancelEdit()
            {
                // Need the PageListControl
                PageListEditorControl control = ParentControlHelper.GetParentUserControl(this, "PageListEditor", 0) as PageListEditorControl;

                // if the control instance exists
                if (control != null)
                {
                    // If HasSelectedPage, and this is a new page
                    if ((HasSelectedPage) && (SelectedPage.IsNew))
                    {
                        // Clear the old Page so that it no longer appears
                        control.SelectedPage = null;
                    }

                    // Return editing to the parent control
                    control.Editing = false;

                    // Clear any status message
                    control.ShowMessage("");

                    // UIControls
                    UIControl();
                    // This control is refreshed first, after the parent's Editing was set to
                    // false, so its panel disables. The parent then re-enables its own list and
                    // buttons.
                    control.UIControl();

                    // Set focus
                    control.SetFocusToListBox();
                }
            }
            #endregion

            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method is called when the ButtonClickHandler fires.
            /// </summary>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // initial value
                bool saved = false;

                // determine action to take
                switch (buttonNumber)
                {
                    // User has clicked the save&addnew button
                    case 1:

                        // save the page even though we are going to save and add a new page
                        saved = SavePage(true);

                        // break out of the switch statement
                        break;

                    // user has clicked the ok button
                    case 2:

                        // save the page
                        saved = SavePage(false);

                        // break out of the switch statement
                        break;
       
                    // user has clicked the cancel button
                    case 3:

                        // cancel the edit
                        CancelEdit();

                        // break out of the switch statement
                        break;
                }
            }
            #endregion

            #region DisplaySelectedPage()
            /// <summary>
            /// This method displays the SelectedPage
            /// </summary>
            internal void DisplaySelectedPage()
            {
                // initial value
                int pageID = 0;
                // Defaults used when nothing is selected, so clearing the selection blanks the
                // form and shows an ID of 0.
                string name = "";
                string pageUrl = "";

                // If HasSelectedPage is true
                if (HasSelectedPage)
                {
                    // copy the properties into the fields
                    pageID = SelectedPage.PageID;
                    // Copied from the parent's currently selected page.
                    name = SelectedPage.Name;
                    pageUrl = SelectedPage.PageUrl;
                }
                
                // set objects
                this.PageIDControl.Text = pageID.ToString();
                // These values are written to the boxes every time, so any unsaved typing is
                // replaced.
                this.PageNameControl.Text = name;
                this.PageUrlControl.Text = pageUrl;

                // Update UI
                UIControl();
            }
            #endregion

            #region SavePage(bool saveAndAddNew)
            /// <summary>
            /// This method saves a Page
            /// </summary>
            private bool SavePage(bool saveAndAddNew)
            {
                // Initial value
                bool saved = false;

                // Declare a message to pass to the message control.
                string validationFailedReason = "";

                // Need the PageListControl
                PageListEditorControl control = ParentControlHelper.GetParentUserControl(this, "PageListEditor", 0) as PageListEditorControl;

                // validate the page
                bool validated = this.ValidatePage(ref validationFailedReason);

                // if not validated
                if (!validated)
                {            
                    // if the control instance exists
                    if (control != null)
                    {
                        // Set the message
                        control.ShowMessage(validationFailedReason);
                    }
                }
                // if the control instance exists
                else if (control != null)
                {
                    // if the control instance exists
                    if (control != null)
                    {
                        // Set the message
                        control.ShowMessage("");
                    }

                    // Create the instance
                    Gateway gateway = new Gateway();

                    // Create a new instance of a 'Page' object.
                    Page page = new Page();

                    // Update the instance
                    page.UpdateIdentity(PageIDControl.IntValue);
                    // Taken from the session login. ValidatePage has already required it to be
                    // greater than zero.
                    page.CompanyID = CompanyID;
                    // ValidatePage has already required the parent's SelectedSiteID to be at least
                    // 1.
                    page.SiteID = control.SelectedSiteID;
                    // The name and URL are saved exactly as typed; validation only requires that
                    // they are not empty.
                    page.Name = PageNameControl.Text;
                    page.PageUrl = PageUrlControl.Text;
                    // Every save through this editor marks the page active.
                    page.Active = true;
                
                    // save the object
                    saved = gateway.SavePage(ref page);
                
                    // if the page was saved
                    if (saved)
                    {
                        // refresh the list but drill down to this page
                        control.LoadPages(page.PageID);

                        // Are we doing a simple save or a save and add new
                        if (!saveAndAddNew)
                        {
                            // clear editing
                            control.Editing = false;

                            // update the UI
                            UIControl();
                            // Editing is cleared before these refreshes so both this panel and the
                            // parent read the non-editing state.
                            control.UIControl();

                            // set focus
                            control.SetFocusToListBox();
                        }
                        else
                        {
                            // keep editing and add another
                            control.AddNewPage();
                        }
                    }
                }

                // return value
                return saved;
            }        
            #endregion

            #region SetFocusToNameControl()
            /// <summary>
            /// This method sets the focus to the NameControl
            /// </summary>
            internal void SetFocusToNameControl()
            {
                // set the focus
                this.PageNameControl.SetFocusToTextBox();
            }
            #endregion

            #region UIControl()
            /// <summary>
            /// This method updates the UI
            /// </summary>
            internal void UIControl()
            {
                // The panel follows the parent's Editing state, not EnableEditing, so setting
                // EnableEditing alone never unlocks the fields.
                PageEditorMainPanel.Enabled = Editing;

                // Update the SaveCancelControl
                this.SaveCancelControl.UIControl();
            }
            #endregion

            #region ValidatePage(ref string validationFailedReason)
            /// <summary>
            /// This method returns true if the Page is validated
            /// </summary>
            private bool ValidatePage(ref string validationFailedReason)
            {
                // Initial value
                bool success = false;
           
                // Need the PageListControl
                PageListEditorControl control = ParentControlHelper.GetParentUserControl(this, "PageListEditor", 0) as PageListEditorControl;

                // Locate missing data
                if (!PageNameControl.HasText)
                {
                    // The checks run in order and only the first failure is reported. Name comes
                    // first, then URL, then login, then the parent's site ID.
                    validationFailedReason = "The field 'Page Name' is required";
                }
                else if (!PageUrlControl.HasText)
                {
                    // Feedback
                    validationFailedReason = "The field 'Page Url' is required";
                }
                else if (!HasCompanyID)
                {
                    // Feedback
                    validationFailedReason = "You are not logged in";
                }
                else if ((control == null) || (control.SelectedSiteID < 1))
                {
                    // Feedback
                    validationFailedReason = "A system error is not returning the SiteID";
                }
                else
                {              
                    // set success
                    success = true;
                }
            
                // return value
                return success;
            }
            #endregion
        #endregion

        #region Properties

            #region Company
            /// <summary>
            /// This property returns the Company.
            /// </summary>
            public Company Company
            {
                // Null when there is no Login in the session.
                get
                {
                    // initial value
                    Company company = null;
                
                    // If HasCurrentLogin is true
                    if (HasCurrentLogin)
                    {
                        // Set the return company
                        company = CurrentLogin.Company;
                    }

                    // return value
                    return company;
                }
            }
            #endregion

            #region CompanyID
            /// <summary>
            /// This property returns the 'CompanyID'.
            /// </summary>
            public int CompanyID
            {
                // Prefers the Company object's ID and falls back to the login's CompanyID. It is 0
                // when neither is available.
                get
                {
                    // initial value
                    int companyID = 0;
                
                    // If HasCompany is true
                    if (HasCompany)
                    {
                        // Get the value from Company
                        companyID = Company.CompanyID;
                    }
                    else if (HasCurrentLogin)
                    {
                        // Get the value from CurrentLogin
                        companyID = CurrentLogin.CompanyID;
                    }
                
                    // return value
                    return companyID;
                }
            }
            #endregion

            #region CssClass
            /// <summary>
            /// This property gets or sets the PageEditorMainPanel CssClass.
            /// </summary>
            public string CssClass
            {
                // gets the PageEditorMainPanel CssClass.
                get
                {
                    // Initial value
                    string cssClass = "";

                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Get the instance value
                        cssClass = PageEditorMainPanel.CssClass;
                    }

                    // return value
                    return cssClass;
                }
                // Ignored when the panel does not exist.
                set
                {
                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Set the CssClass
                        PageEditorMainPanel.CssClass = value;
                    }
                }
            }
            #endregion

            #region Editing
            /// <summary>
            /// This property returns the Editing.
            /// </summary>
            public bool Editing
            {
                // Reads the PageListEditor parent's state; false when that parent is not found.
                get
                {
                    // initial value
                    bool editing = false;

                    // If the object exists
                    if (HasParentSelectObjectHost)
                    {
                        // Get the value
                        editing = ParentSelectObjectHost.Editing;
                    }
                    
                    // return value
                    return editing;
                }
            }
            #endregion

            #region EnableEditing
            /// <summary>
            /// This property sets or gets the EnableEditing.
            /// </summary>
            public bool EnableEditing
            {
                // Unset means false.
                get
                {
                    // initial value
                    bool enableEditing = false;
                    
                    // If the viewstate object exists
                    if (this.ViewState["EnableEditing"] != null)
                    {
                        // return value
                        enableEditing = (bool) this.ViewState["EnableEditing"];
                    }
                    
                    // return value
                    return enableEditing;
                }
                // Refreshes the UI immediately, so setting this value is enough to redraw.
                set
                {
                    // set object
                    this.ViewState["EnableEditing"] = value;

                    // UIControl
                    UIControl();
                }
            }
            #endregion

            #region CurrentLogin
            /// <summary>
            /// This property sets or gets the CurrentLogin.
            /// </summary>
            public Login CurrentLogin
            {
                // Stored in Session under "Login". CompanyID and Company both depend on it.
                get
                {
                    // initial value
                    Login currentLogin = null;

                    // If session object exists
                    if (Session["Login"] != null)
                    {
                        // return value
                        currentLogin = (Login) Session["Login"];
                    }
                    
                    // return value
                    return currentLogin;
                }
                set
                {
                    // set object
                    Session["Login"] = value;
                }
            }
            #endregion
            
            #region HasCompany
            /// <summary>
            /// This property returns true if the 'Company' exists.
            /// </summary>
            public bool HasCompany
            {
                get
                {
                    // initial value
                    bool hasCompany = (Company != null);
                    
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
                // Only a positive ID counts. Zero or a negative value makes validation report "You
                // are not logged in".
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
            /// This property returns true if the 'CurrentLogin' exists.
            /// </summary>
            public bool HasCurrentLogin
            {
                get
                {
                    // initial value
                    bool hasCurrentLogin = (CurrentLogin != null);
                    
                    // return value
                    return hasCurrentLogin;
                }
            }
            #endregion

            #region HasLicenseKey
            /// <summary>
            /// This property returns true if the 'LicenseKey' exists.
            /// </summary>
            public bool HasLicenseKey
            {
                // An empty string counts as no key, the same as null.
                get
                {
                    // initial value
                    bool hasLicenseKey = (!String.IsNullOrEmpty(LicenseKey));
                    
                    // return value
                    return hasLicenseKey;
                }
            }
            #endregion

            #region HasParentSelectObjectHost
            /// <summary>
            /// This property returns true if the 'ParentSelectObjectHost' exists.
            /// </summary>
            public bool HasParentSelectObjectHost
            {
                get
                {
                    // initial value
                    bool hasParentSelectObjectHost = (ParentSelectObjectHost != null);
                    
                    // return value
                    return hasParentSelectObjectHost;
                }
            }
            #endregion
            
            #region HasSelectedObject
            /// <summary>
            /// This property returns true if the 'SelectedObject' exists.
            /// </summary>
            public bool HasSelectedObject
            {
                get
                {
                    // initial value
                    bool hasSelectedObject = (SelectedObject != null);
                    
                    // return value
                    return hasSelectedObject;
                }
            }
            #endregion

            #region HasSelectedPage
            /// <summary>
            /// This property returns true if the 'SelectedPage' exists.
            /// </summary>
            public bool HasSelectedPage
            {
                get
                {
                    // initial value
                    bool hasSelectedPage = (SelectedPage != null);
                    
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
                // Only a positive ID counts, so a page whose PageID is 0 is treated as having no
                // ID.
                get
                {
                    // initial value
                    bool hasSelectedPageID = (SelectedPageID > 0);
                    
                    // return value
                    return hasSelectedPageID;
                }
            }
            #endregion

            #region Height
            /// <summary>
            /// This property gets or sets the PageEditorMainPanel Height.
            /// </summary>
            public Unit Height
            {
                // gets the PageEditorMainPanel Height.
                get
                {
                    // Initial value
                    Unit height = Unit.Pixel(0);

                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Get the instance value
                        height = PageEditorMainPanel.Height;
                    }

                    // return value
                    return height;
                }
                // Ignored when the panel does not exist; the getter then reports zero pixels.
                set
                {
                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Set the Height
                        PageEditorMainPanel.Height = value;
                    }
                }
            }
            #endregion

            #region LicenseKey
            /// <summary>
            /// This property sets or gets the LicenseKey.
            /// </summary>
            public string LicenseKey
            {
                get
                {
                    // initial value
                    string licenseKey = "";

                    // If the Session object exists
                    if (Session["LicenseKey"] != null)
                    {
                        // return value
                        licenseKey = (string) Session["LicenseKey"];
                    }
                    
                    // return value
                    return licenseKey;
                }
                set
                {
                    // set object
                    Session["LicenseKey"] = value;
                }
            }
            #endregion

            #region ParentSelectObjectHost
            /// <summary>
            /// This property returns the Parent 'ISelectedObjectHost'.
            /// </summary>
            public ISelectedObjectHost ParentSelectObjectHost
            {
                // The parent ID is fixed here, unlike AddEditDeleteControl, where ParentControlID
                // can be set.
                get
                {
                    // Initial value
                    ISelectedObjectHost parentSelectedObjectHost = null;

                    // Get the id of the parent control
                    string parentControlId = "PageListEditor";

                    // Attempt to cast the Parent User Control as an ISelectedObjectHost
                    parentSelectedObjectHost = ParentControlHelper.GetParentUserControl(this, parentControlId, 0) as ISelectedObjectHost;
                    
                    // return value
                    return parentSelectedObjectHost;
                }
            }
            #endregion

            #region SelectedObject
            /// <summary>
            /// This property returns the 'SelectedObject'.
            /// </summary>
            public object SelectedObject
            {
                get
                {
                    // initial value
                    object selectedObject = null;

                    // If the object exists
                    if (HasParentSelectObjectHost)
                    {
                        // Get the value
                        selectedObject = ParentSelectObjectHost.SelectedObject;
                    }
                    
                    // return value
                    return selectedObject;
                }
            }
            #endregion

            #region SelectedPage
            /// <summary>
            /// This property returns the SelectedPage.
            /// </summary>
            public Page SelectedPage
            {
                // Null when the selected object is not a Page.
                get
                {
                    // initial value
                    Page selectedPage = null;
                
                    // If HasSelectedObject is true
                    if (HasSelectedObject)
                    {
                        // Cast the object
                        selectedPage = SelectedObject as Page;
                    }

                    // return value
                    return selectedPage;
                }
            }
            #endregion

            #region SelectedPageID
            /// <summary>
            /// This property returns the 'SelectedPageID'.
            /// </summary>
            public int SelectedPageID
            {
                // 0 when there is no selected Page.
                get
                {
                    // initial value
                    int selectedPageID = 0;
                
                    // If HasSelectedPage is true
                    if (HasSelectedPage)
                    {
                        // Get the value from SelectedPage
                        selectedPageID = SelectedPage.PageID;
                    }

                    // return value
                    return selectedPageID;
                }
            }
            #endregion
            
            #region Width
            /// <summary>
            /// This property gets or sets the PageEditorMainPanel Width.
            /// </summary>
            public Unit Width
            {
                // gets the PageEditorMainPanel Width.
                get
                {
                    // Initial value
                    Unit width = Unit.Pixel(0);

                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Get the instance value
                        width = PageEditorMainPanel.Width;
                    }

                    // return value
                    return width;
                }
                // Ignored when the panel does not exist; the getter then reports zero pixels.
                set
                {
                    // If the object exists
                    if (PageEditorMainPanel != null)
                    {
                        // Set the Width
                        PageEditorMainPanel.Width = value;
                    }
                }
            }
            #endregion
        #endregion
    }
    #endregion
}
