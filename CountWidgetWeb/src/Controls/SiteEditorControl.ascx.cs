namespace CountWidgetWeb.Controls
{
    #region using statements

    using DataGateway;
    using LorriFen.Core.UltimateHelper;
    using LorriFen.Web.Controls;
    using LorriFen.Widgets.Shared.Interfaces;
    using ObjectLibrary.BusinessObjects;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    #endregion

    /// <summary>
    /// This class represents a custom user control that
    /// inherits from the asp UserControl
    /// </summary>
    public class SiteEditorControl : UserControl
    {
        #region Controls
        protected Panel SiteEditorMainPanel;
        protected LabelTextBoxControl SiteIDControl;
        protected LabelTextBoxControl SiteNameControl;
        protected LabelTextBoxControl SiteUrlControl;
        /// <summary>
        /// Bound from the markup by ID. Its ClickHandler is a plain field that does not survive a
        /// postback, so Page_Load rebinds it on every request, not only the first.
        /// </summary>
        protected SaveCancelControl SaveCancelControl;
        #endregion

        #region Event Handlers
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is the event signature for the Page_Load Event.
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">An EventArg object that contains the event data.</param>
            protected void Page_Load(object sender, EventArgs e)
            {
                // if this is the first time the page has loaded
                if (!IsPostBack)
                {
                    // turn on editing
                    EnableEditing = true;

                    // show the save and add new button
                    SaveCancelControl.ShowSaveAndAddNewButton(true);
                }

                // default the SaveCancelControl ClickHandler
                SaveCancelControl.ClickHandler = new ButtonClickHandler(ClickHandler);
            }
            #endregion
            
        #endregion
        
        #region Methods
            #region CancelEdit()
            /// <summary>
            /// This method cancels adding or editing a Site
            /// </summary>
            private void CancelEdit()
            {
                // find the parent SiteListEditorControl
                SiteListEditorControl parent = ParentControlHelper.GetParentUserControl(this, "SiteListEditor") as SiteListEditorControl;

                // verify the parent exists
                if (parent != null)
                {
                    // they want to cancel. So, if the SelectedSite is a new Site
                    // then make it go back to null
                    if ((HasSelectedSite) && (SelectedSite.IsNew))
                    {
                        // Only an unsaved Site is dropped from the parent's selection. An existing
                        // Site stays selected after cancel.
                        parent.SelectedSite = null;
                    }

                    // show the SiteListEditorControl (since they are cancelling Add or Edit)
                    parent.Editing = false;
                    
                    // Hide the Status message
                    parent.ShowMessage("");

                    // control the UI
                    this.UIControl();

                    // properly control the UI of the Parent (since we are done
                    // or cancelled editing or adding a new site)
                    parent.UIControl();

                    // Set the Focus to the ListBox
                    parent.SetFocusToListBox();
                }
            }
            #endregion

            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method handles the save, save and add new and cancel buttons
            /// </summary>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // local valiables
                bool success = false;

                // I should use a constants class here but for this small simple
                // application I am going to use the convention
                // 1 = Save and Add New, 2 = Save and 3 = Cancel
                switch (buttonNumber)
                {
                    // These numbers come from SaveCancelControl: 1 is Save And Add New, 2 is Save,
                    // 3 is Cancel. Any other number falls through and does nothing, and buttonText
                    // plays no part in the choice.
                    case 1:
                        // This is the save and add button
                        success = SaveSite(true);
                        break;

                    case 2:
                        // This is the save button
                        success = SaveSite(false);
                        break;
                    
                    // Cancel skips validation, so it still works when required fields are empty.
                    case 3:
                        // This is the cancel button
                        CancelEdit();
                        break;
                }
            }
            #endregion

            #region DisplaySelectedSite()
            /// <summary>
            /// This method Display Selected Site
            /// </summary>
            internal void DisplaySelectedSite()
            {
                // local variables
                int siteID = 0;
                // With no selected Site the form shows ID 0 and an empty name and url. A save from
                // that state reads ID 0, which SiteBelongsToCompany treats as a new Site.
                string siteName = "";
                string siteUrl = "";

                // if there is a SelectedSite
                if (HasSelectedSite)
                {
                    // set the SiteID
                    siteID = SelectedSite.SiteID;
                    siteName = SelectedSite.SiteName;
                    siteUrl = SelectedSite.SiteUrl;
                }

                // Set the SiteID
                this.SiteIDControl.Text = siteID.ToString();

                // Set the SiteName
                this.SiteNameControl.Text = siteName;

                // Set the SiteUrl
                this.SiteUrlControl.Text = siteUrl;

                // call the method that controls the UI of this control
                UIControl();
            }
            #endregion

            #region SaveSite(bool saveAndAddNew)
            /// <summary>
            /// This method saves the Site
            /// </summary>
            private bool SaveSite(bool saveAndAddNew)
            {
                // Local variables
                bool success = false;
                string validationFailedReason = "";
                // Validation runs before anything is built or saved. Rules are checked in the
                // order name, url, login, ownership, and only the first failure is reported. For
                // example, with both name and url empty, the message names only 'Site Name'.
                bool valid = ValidateSite(ref validationFailedReason);

                // find the parent
                SiteListEditorControl parent = ParentControlHelper.GetParentUserControl(this, "SiteListEditor") as SiteListEditorControl;

                // On failure the message goes to the parent's status area; without a parent the
                // save fails with no message shown. On success a new Site is built from the form
                // fields alone, not from SelectedSite, and Active is always set to true. It is
                // passed by ref, so LoadSites receives whatever SiteID the gateway leaves in it.
                // Save And Add New keeps the parent in add mode through AddNewSite; plain Save
                // ends editing and returns focus to the list.
                if (!valid)
                {
                    // if the parent is valid
                    if (parent != null)
                    {
                        // a required field is missing
                        parent.ShowMessage(validationFailedReason);
                    }
                }
                else
                {
                    // if the parent is valid
                    if (parent != null)
                    {
                        // if we make it here then clear any status text
                        parent.ShowMessage("");
                    }

                    // Create a new instance of a 'Site' object
                    Site site = new Site();

                    // Update the Primary Key Value
                    site.UpdateIdentity(SiteIDControl.IntValue);

                    // Set the CompanyID property of the 'site' object.
                    site.CompanyID = this.CompanyID;

                    // Set the SiteName property of the 'site' object.
                    site.SiteName = this.SiteNameControl.Text;

                    // Set the SiteUrl property of the 'site' object.
                    site.SiteUrl = this.SiteUrlControl.Text;
                    
                    // Set the Active property of the 'site' object.
                    site.Active = true;

                    // get the Gateway object, to save the Site to the database
                    Gateway gateway = new Gateway();

                    // ok to save
                    success = gateway.SaveSite(ref site);

                    // if success
                    if (success)
                    {
                        // if the parent is valid
                        if (parent != null)
                        {
                            // force a load
                            parent.LoadSites(site.SiteID);

                            // if we are not saving and adding new 
                            // tell the parent we are not editing
                            if (!saveAndAddNew)
                            {
                                // set editing to false so it goes back into the ListBox
                                parent.Editing = false;

                                // control the UI
                                this.UIControl();

                                // properly control the UI of the Parent (since we are done
                                // or cancelled editing or adding a new site)
                                parent.UIControl();

                                //  we need to set the focus to the ListBox here
                                parent.SetFocusToListBox();
                            }
                            else
                            {
                                // we stay in Add New mode
                                parent.AddNewSite();
                            }
                        }
                    }
                }

                // return value
                return success;
            }
            #endregion

            #region SetFocusToNameControl()
            /// <summary>
            /// This method sets the focus to the Name control
            /// </summary>
            internal void SetFocusToNameControl()
            {
                // set focus to the Name control
                SiteNameControl.SetFocusToTextBox();
            }
            #endregion

            #region UIControl()
            /// <summary>
            /// This method controls the UI of this control
            /// </summary>
            internal void UIControl()
            {
                // If we are in editing mode
                // the editing property is true
                this.SiteEditorMainPanel.Enabled = Editing;

                // call the method that controls the UI of the SaveCancelControl
                this.SaveCancelControl.UIControl();
            }
            #endregion

            #region SiteBelongsToCompany(int siteID)
            /// <summary>
            /// This method returns true if the siteID is a new Site or an existing Site of the current Company
            /// </summary>
            private bool SiteBelongsToCompany(int siteID)
            {
                // a new Site does not exist yet
                if (siteID <= 0)
                {
                    // IDs of zero or less mark a new Site, so no database lookup is made and no
                    // ownership check applies.
                    return true;
                }

                // get the existing Site from the database
                Gateway gateway = new Gateway();
                // A Site that is missing and one that belongs to another company both return
                // false. Both produce the same 'could not be found' message.
                Site existingSite = gateway.FindSite(siteID);

                // return value
                return ((existingSite != null) && (existingSite.CompanyID == this.CompanyID));
            }
            #endregion

            #region ValidateSite(ref string validationFailedReason)
            /// <summary>
            /// This method validates the Site
            /// </summary>
            private bool ValidateSite(ref string validationFailedReason)
            {
                // initial value
                bool success = false;

                // if the Name does not have text
                if (!SiteNameControl.HasText)
                {
                    // Set the value of this 'validationFailedReason'
                    validationFailedReason = "The field 'Site Name' is required";
                }
                else if (!SiteUrlControl.HasText)
                {
                    // Set the value of this 'validationFailedReason'
                    validationFailedReason = "The field 'Site Url' is required";
                }
                else if (!HasCompanyID)
                {
                    // Set the value of this 'validationFailedReason'
                    validationFailedReason = "You are not logged in";
                }
                else if (!SiteBelongsToCompany(SiteIDControl.IntValue))
                {
                    // Set the value of this 'validationFailedReason'
                    validationFailedReason = "The selected site could not be found";
                }
                else
                {
                    // if we make it here, we are good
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
            /// This property gets or sets the value for 'Company'.
            /// </summary>
            public ObjectLibrary.BusinessObjects.Company Company
            {
                // Null whenever no Login is stored in the session.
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
                // The Company object's ID wins, and the Login's own CompanyID is used only when
                // the Login has no Company. With no Login this is 0, which HasCompanyID treats as
                // not logged in.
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

            #region CssClass
            /// <summary>
            /// This property gets or sets the value for 'CssClass'.
            /// </summary>
            public string CssClass
            {
                // Empty string while the panel is unbound; the setter ignores values in that case.
                get
                {
                    // initial value
                    string cssClass = "";
                    
                    // if the SiteEditorMainPanel exists
                    if (SiteEditorMainPanel != null)
                    {
                        // return the value of the SiteEditorMainPanel
                        cssClass = SiteEditorMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the SiteEditorMainPanel exists
                    if (SiteEditorMainPanel != null)
                    {
                        // set the value of the SiteEditorMainPanel
                        SiteEditorMainPanel.CssClass = value;
                    }
                }
            }
            #endregion

            #region Editing
            /// <summary>
            /// This property returns true if the 'ParentSelectObjectHost' is editing.
            /// </summary>
            public bool Editing
            {
                // Looked up through the parent on every read. False when no "SiteListEditor"
                // ancestor implementing ISelectedObjectHost is found.
                get
                {
                    // initial value
                    bool editing = false;

                    // if the HasParentSelectObjectHost exists
                    if (HasParentSelectObjectHost)
                    {
                        // return value
                        editing = ParentSelectObjectHost.Editing;
                    }
                    
                    // return value
                    return editing;
                }
            }
            #endregion
            
            #region EnableEditing
            /// <summary>
            /// This property gets or sets the value for 'EnableEditing'.
            /// </summary>
            public bool EnableEditing
            {
                // Stored in ViewState so it survives postbacks; false until first set.
                get
                {
                    // initial value
                    bool enableEditing = false;

                    // if the value for the view state is valid
                    if (ViewState["EnableEditing"] != null)
                    {
                        // return the value for the view state
                        enableEditing = (bool)ViewState["EnableEditing"];
                    }
                    
                    // return value
                    return enableEditing;
                }
                // Setting this refreshes the UI at once. UIControl reads Editing from the parent
                // host, not this stored value, so the flag does not by itself enable the panel.
                set
                {
                    // save the view state
                    ViewState["EnableEditing"] = value;
                    
                    // call the method that controls this control
                    UIControl();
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
                        // The session key "Login" is shared by every reader in the session. Any
                        // other type stored there makes this cast throw InvalidCastException.
                        currentLogin = (ObjectLibrary.BusinessObjects.Login)Session["Login"];
                    }

                    // return value
                    return currentLogin;
                }
                // Writing here replaces the login seen by everything in the session that reads
                // Session["Login"].
                set
                {
                    // set SessionVariable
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
            
            #region HasCompanyID
            /// <summary>
            /// This property returns true if the 'CompanyID' exists.
            /// </summary>
            public bool HasCompanyID
            {
                // Zero and negative IDs count as missing, so the 0 returned without a login fails
                // the 'not logged in' check.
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
            
            #region HasParentSelectObjectHost
            /// <summary>
            /// This property returns true if this object has a 'ParentSelectObjectHost'.
            /// </summary>
            public bool HasParentSelectObjectHost
            {
                get
                {
                    // initial value
                    bool hasParentSelectObjectHost = (this.ParentSelectObjectHost != null);
                    
                    // return value
                    return hasParentSelectObjectHost;
                }
            }
            #endregion
            
            #region HasSelectedObject
            /// <summary>
            /// This property returns true if this object has a 'SelectedObject'.
            /// </summary>
            public bool HasSelectedObject
            {
                get
                {
                    // initial value
                    bool hasSelectedObject = (this.SelectedObject != null);
                    
                    // return value
                    return hasSelectedObject;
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
            
            #region HasSelectedSiteID
            /// <summary>
            /// This property returns true if the 'SelectedSiteID' exists.
            /// </summary>
            public bool HasSelectedSiteID
            {
                // A Site with an ID of 0 or less counts as having no ID.
                get
                {
                    // initial value
                    bool hasSelectedSiteID = (SelectedSiteID > 0);
                    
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
                // The literal 0 converts implicitly to a zero-pixel Unit, returned while the panel
                // is unbound. The setter drops the value in that case.
                get
                {
                    // initial value
                    Unit height = 0;

                    // if the value exists
                    if (SiteEditorMainPanel != null)
                    {
                        // return the value
                        height = SiteEditorMainPanel.Height;
                    }
                    
                    // return value
                    return height;
                }
                set
                {
                    // Set the value of Height
                    if (SiteEditorMainPanel != null)
                    {
                        // save this value
                        SiteEditorMainPanel.Height = value;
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
                        // A non-string value under "LicenseKey" makes this cast throw. With
                        // nothing stored the result stays "", so HasLicenseKey is false.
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
            
            #region ParentSelectObjectHost
            /// <summary>
            /// This property gets or sets the value for 'ParentSelectObjectHost'.
            /// </summary>
            /// <value>The parent select object host.</value>
            public ISelectedObjectHost ParentSelectObjectHost
            {
                // Resolved by lookup on every access, not cached. The ID "SiteListEditor" must
                // match the one CancelEdit and SaveSite look up. Otherwise Editing and
                // SelectedSite read false and null while those methods still find the parent.
                get
                {
                    // initial value
                    ISelectedObjectHost parentSelectObjectHost = null;
                    string controlID = "SiteListEditor";

                    // if the parent control exists, use that
                    parentSelectObjectHost = ParentControlHelper.GetParentUserControl(this, controlID) as ISelectedObjectHost;
                    
                    // return value
                    return parentSelectObjectHost;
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
                    // initial value
                    object selectedObject = null;
                    
                    // if the ParentSelectObjectHost exists
                    if (HasParentSelectObjectHost)
                    {
                        // return value
                        selectedObject = ParentSelectObjectHost.SelectedObject;
                    }
                    
                    // return value
                    return selectedObject;
                }
            }
            #endregion
            
            #region SelectedSite
            /// <summary>
            /// This property gets or sets the value for 'SelectedSite'.
            /// </summary>
            public Site SelectedSite
            {
                // The 'as' cast gives null for a selected object that is not a Site.
                // HasSelectedSite is then false, and DisplaySelectedSite clears the form.
                get
                {
                    // initial value
                    Site selectedSite = null;

                    // if the SelectedObject exists
                    if (HasSelectedObject)
                    {
                        // It must be a Site if it exists
                        selectedSite = SelectedObject as Site;
                    }
                    
                    // return value
                    return selectedSite;
                }
            }
            #endregion
            
            #region SelectedSiteID
            /// <summary>
            /// This property returns the SelectedSiteID object for this instance.
            /// </summary>
            public int SelectedSiteID
            {
                // Returns 0 when nothing is selected, which HasSelectedSiteID treats as no ID.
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
                    if (SiteEditorMainPanel != null)
                    {
                        // return the value
                        width = SiteEditorMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                set
                {
                    // Set the value of Width
                    if (SiteEditorMainPanel != null)
                    {
                        // save this value
                        SiteEditorMainPanel.Width = value;
                    }
                }
            }
            #endregion
        #endregion
        
    }

}
