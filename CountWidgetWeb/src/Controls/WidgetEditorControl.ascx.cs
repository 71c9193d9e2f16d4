using System;

using ObjectLibrary.BusinessObjects;
using CountWidgetWeb.Members;
using DataGateway;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls;
using LorriFen.Widgets.Shared.Interfaces;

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
    /// Edits the name of one widget under a WidgetListEditor ancestor. It keeps no selection or
    /// editing state of its own: SelectedWidget and Editing are read from that ancestor on every
    /// access, and saving reports back through it.
    /// </summary>
    public class WidgetEditorControl : System.Web.UI.UserControl
    {

        #region Controls

            // controls on this user control
            protected Panel WidgetEditorMainPanel;
            /// <summary>
            /// Shows the selected widget's ID, or 0 when none is selected. SaveWidget does not read
            /// it back; it uses SelectedWidgetID.
            /// </summary>
            protected LabelTextBoxControl WidgetIDControl;
            /// <summary>
            /// The only field saved from the form, and it must hold text for validation to pass.
            /// </summary>
            protected LabelTextBoxControl WidgetNameControl;
            /// <summary>
            /// Raises ClickHandler with 1 for save and add new, 2 for save and 3 for cancel.
            /// </summary>
            protected SaveCancelControl SaveCancelControl;

        #endregion

        #region Methods
        
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// EnableEditing is set only on the first request, and its setter also runs UIControl.
            /// The click handler is assigned on every request, postbacks included, because the
            /// postback's click event is raised after Page_Load and the handler must already be
            /// there.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // if this is not a postback
                if (!IsPostBack)
                {
                    // Enable editing
                    EnableEditing = true;

                    // show the Save And Add New button
                    this.SaveCancelControl.ShowSaveAndAddNewButton(true);
                }                        
                
                // assign the method to handle button clicks
                this.SaveCancelControl.ClickHandler = ClickHandler;
            }
            #endregion

            #region CancelEdit()
            /// <summary>
            /// This method cancels the edit
            /// </summary>
            private void CancelEdit()
            {

                // local
                WidgetListEditorControl widgetListEditorControl = ParentControlHelper.GetParentUserControl(this, "WidgetListEditor") as WidgetListEditorControl;

                // if the widgets object is valid
                if (widgetListEditorControl != null)
                {
                    // if the selected widget is new, set the selected widget = null
                    if ((this.HasSelectedWidget) && (this.SelectedWidget.IsNew))
                    {
                        // Set the selected widget to null
                        widgetListEditorControl.SelectedWidget = null;
                    }

                     // Set the edting state
                    widgetListEditorControl.Editing = false;

                    // clear any messages
                    widgetListEditorControl.ShowMessage("");

                    // Control the UI
                    UIControl();

                    // UI Control the widget list editor control
                    widgetListEditorControl.UIControl();

                    // Set the focus to the list box
                    widgetListEditorControl.SetFocusToListBox();
                }
            }
            #endregion

            #region ClickHandler(int buttonNumber, string buttonText)
            /// <summary>
            /// This method Click Handler
            /// </summary>
            private void ClickHandler(int buttonNumber, string buttonText)
            {
                // local member
                bool saved = false;

                // Every save validates first, in this order, and the first failure is the message
                // shown through the WidgetListEditor. The checks are: a widget name is required,
                // then a positive CompanyID, then an ancestor WidgetListEditor with a SiteID of 1
                // or more. A PageID is not checked, so a widget may be saved with no page
                // selected. When no WidgetListEditor ancestor is found, nothing is saved and no
                // message can be shown.
                switch (buttonNumber)
                {
                    // Saves, reloads the list with the saved widget's ID, then calls AddNewWidget,
                    // so the editor stays in editing mode for the next widget.
                    case 1:

                        // Save the Widget and add a new one
                        saved = SaveWidget(true);

                        break;

                    // Saves a widget built fresh from the form rather than the selected one. Its
                    // identity is the selected widget's ID, or 0 when none is selected. CompanyID
                    // comes from the login, SiteID and PageID come from the WidgetListEditor, and
                    // Active is always true; any other field stays as a new Widget has it. After a
                    // successful save, the list reloads with the widget's ID as it stands after
                    // the ref call to the gateway. Editing then ends and the focus returns to the
                    // list box.
                    case 2:

                        // Save the Widget
                        saved = SaveWidget(false);

                        break;

                    // A selected widget that is still new is dropped from the WidgetListEditor's
                    // selection, while an existing one stays selected. Editing is cleared on the
                    // ancestor before UIControl runs, since UIControl reads Editing back from it.
                    case 3:

                        // Cancel the edit
                        CancelEdit();

                        break;
                }
            }
            #endregion

            #region DisplaySelectedWidget()
            /// <summary>
            /// This method returns the Selected Widget
            /// </summary>
            internal void DisplaySelectedWidget()
            {
                // local members
                int widgetID = 0;
                // An empty name and ID 0 are shown when nothing is selected, so the fields are
                // cleared rather than left from the last widget.
                string name = "";

                // if there is a selected widget
                if (HasSelectedWidget)
                {
                    // get the values
                    widgetID = SelectedWidget.WidgetID;
                    name = SelectedWidget.Name;
                }

                // Display the values
                this.WidgetIDControl.Text = widgetID.ToString();
                this.WidgetNameControl.Text = name;

                // Control the UI
                UIControl();
            }
            #endregion

            #region SaveWidget(bool saveAndAddNew)
            /// <summary>
            /// This method returns the Widget
            /// </summary>
            private bool SaveWidget(bool saveAndAddNew)
            {
                // local member
                bool success = false;

                // initial value
                string validationFailedReason = "";

                // Validate the widget
                bool validated = ValidateWidget(ref validationFailedReason);

                // local object
                WidgetListEditorControl widgetListEditorControl = ParentControlHelper.GetParentUserControl(this, "WidgetListEditor") as WidgetListEditorControl;

                // if it did not validate
                if (!validated)
                {
                    // notify user
                    if (widgetListEditorControl != null)
                    {
                        // notify
                        widgetListEditorControl.ShowMessage(validationFailedReason);
                    }
                }
                else
                {
                    // if the widget object is valid
                    if (widgetListEditorControl != null)
                    {
                        // make sure there is no error message to the user
                        if (widgetListEditorControl != null)
                        {
                            // Clear any status message
                            widgetListEditorControl.ShowMessage("");
                        }

                        // create a new Widget
                        Widget widget = new Widget();

                        // Update the identity
                        widget.UpdateIdentity(this.SelectedWidgetID);

                        // Set the CompanyID
                        widget.CompanyID = this.CompanyID;

                        // Set the SiteID
                        widget.SiteID = widgetListEditorControl.SelectedSiteID;

                        // Set the PageID
                        widget.PageID = widgetListEditorControl.SelectedPageID;

                        // Set the Name
                        widget.Name = this.WidgetNameControl.Text;

                        // Active
                        widget.Active = true;

                        // Create a new instance of a 'Gateway' object.
                        Gateway gateway = new Gateway();

                        // Save the 'Widget' object.
                        success = gateway.SaveWidget(ref widget);

                        // Continue on...
                        if (success)
                        {
                            // If the widget object is valid
                            if (widgetListEditorControl != null)
                            {
                                // Reload the Widgets
                                widgetListEditorControl.LoadWidgets(widget.WidgetID);

                                // not adding a new one
                                if (!saveAndAddNew)
                                {
                                    // reset the editing state
                                    widgetListEditorControl.Editing = false;

                                    // Control the UI
                                    UIControl();

                                    // Fire widgetListEditorControl UIControl
                                    widgetListEditorControl.UIControl();

                                    // Set the focus to the list box
                                    widgetListEditorControl.SetFocusToListBox();
                                }
                                else
                                {
                                    // fire the method to Add New Widget
                                    widgetListEditorControl.AddNewWidget();
                                }
                            }
                        }
                    }
                }

                // Return value
                return success;
            }
            #endregion

            #region SetFocusToNameControl()
            /// <summary>
            /// This method Set Focus To Name Control
            /// </summary>
            internal void SetFocusToNameControl()
            {
                // Set the focus
                this.WidgetNameControl.SetFocusToTextBox();
            }
            #endregion

            #region UIControl()
            /// <summary>
            /// This method controls the UI
            /// </summary>
            internal void UIControl()
            {
                // if not editing, disable the widget editor fields
                WidgetEditorMainPanel.Enabled = Editing;

                // control the appearance
                this.SaveCancelControl.UIControl();
            }
            #endregion

            #region ValidateWidget(ref string validationFailedReason)
            /// <summary>
            /// This method returns the Widget
            /// </summary>
            private bool ValidateWidget(ref string validationFailedReason)
            {
                // initial value
                bool valid = false;

                // local members
                WidgetListEditorControl widgetListEditorControl = ParentControlHelper.GetParentUserControl(this, "WidgetListEditor") as WidgetListEditorControl;

                // ensure the Name is correct
                if (!WidgetNameControl.HasText)
                {
                    // failed
                    validationFailedReason = "The field 'Widget Name' is required";
                }
                // if there is no companyID
                else if (!this.HasCompanyID)
                {
                    // failed
                    validationFailedReason = "You are not logged in";
                }
                // if there is no widget list or it does not have a positive siteID
                else if ((widgetListEditorControl == null) || 
                    (widgetListEditorControl.SelectedSiteID < 1))
                {
                    // failed
                    validationFailedReason = "A system error is not returning the SiteID";
                }
                else
                {
                    // valid
                    valid = true;
                }

                // Return value
                return valid;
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
                // Null when there is no login or the login carries no Company.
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
                // Prefers the Company object's ID, falls back to the login's CompanyID, and is 0
                // with no login. ValidateWidget needs it above 0, and SaveWidget stores it on the
                // widget.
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
            
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // get value
                        cssClass = this.WidgetEditorMainPanel.CssClass;
                    }
                        
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // Set value
                        this.WidgetEditorMainPanel.CssClass = value;
                    }
                }
            }
            #endregion

            #region Editing
            /// <summary>
            /// This property returns true if 'Editing'.
            /// </summary>
            public bool Editing
            {
                // Read-only here; false when no WidgetListEditor ancestor implements
                // ISelectedObjectHost. UIControl enables the form panel from this value.
                get
                {
                    // initial value
                    bool editing = false;
                    
                    
                    // if there is a WidgetListEditor control as an ancestor.
                    if (this.HasParentSelectObjectHost)
                    {
                        // Refresh the value
                        editing = this.ParentSelectObjectHost.Editing;
                    }


                    // return value
                    return editing;
                }
            }
            #endregion

            #region EnableEditing
            /// <summary>
            ///A value of true indicates this control can be edited
            /// </summary>
            public bool EnableEditing
            {
                // Kept in view state, and setting it runs UIControl. UIControl enables the panel
                // from Editing, not from this value.
                get
                {
                    // initial value
                    bool enableEditing = false;
                    
                    // if the local member exists
                    if (this.ViewState["EnableEditing"] != null)
                    {
                        // assign value
                        enableEditing = (bool) this.ViewState["EnableEditing"];
                    }
                    
                    // return value
                    return enableEditing;
                }
                set
                {
                    // store value
                    this.ViewState["EnableEditing"] = value;

                    // control the UI
                    UIControl();
                }
            }
            #endregion

            #region CurrentLogin
            /// <summary>
            /// This property gets or sets the value for 'CurrentLogin'.
            /// </summary>
            public Login CurrentLogin
            {
                // Same "Login" session key as the other controls, so all of them see the same
                // login.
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
            
            #region HasCompanyID
            /// <summary>
            /// This property returns true if this object has a 'CompanyID'.
            /// </summary>
            public bool HasCompanyID
            {
                // ValidateWidget rejects a save with "You are not logged in" when this is false.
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
            
            #region HasParentSelectObjectHost
            /// <summary>
            /// This property returns true if this object has a 'ParentSelectObjectHost'.
            /// </summary>
            public bool HasParentSelectObjectHost
            {
                // Each check runs a new ancestor search; see ParentSelectObjectHost.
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
            
            #region HasSelectedWidget
            /// <summary>
            /// This property returns true if this object has a 'SelectedWidget'.
            /// </summary>
            public bool HasSelectedWidget
            {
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
            /// This property returns true if this object has a 'SelectedWidgetID'.
            /// </summary>
            public bool HasSelectedWidgetID
            {
                get
                {
                    // initial value
                    bool hasSelectedWidgetID = (this.SelectedWidgetID > 0);
                    
                    // return value
                    return hasSelectedWidgetID;
                }
            }
            #endregion
            
            #region Height
            /// <summary>
            /// This property gets or sets the value for 'Height'.
            /// </summary>
            public Unit Height
            {
                // Zero Unit when the panel is not there, and the setter then drops the value.
                get
                {
                    // initial value
                    Unit height = 0;
            
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // get value
                        height = this.WidgetEditorMainPanel.Height;
                    }
                        
                    // return value
                    return height;
                }
                set
                {
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // Set value
                        this.WidgetEditorMainPanel.Height = value;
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

            #region ParentSelectObjectHost
            /// <summary>
            /// This property returns the value for 'ParentSelectObjectHost'
            /// </summary>
            public ISelectedObjectHost ParentSelectObjectHost
            {
                // Found by searching the ancestors for the WidgetListEditor user control on every
                // access, with no caching. Null when there is no such ancestor or it does not
                // implement ISelectedObjectHost.
                get
                {
                    // initial value
                    ISelectedObjectHost parentSelectObjectHost = null;

                    // Find the ancestor WidgetListEditor control
                    string controlID = "WidgetListEditor";
                    
                    // Try to cast the parent control to  an object of type ISelectedObjectHost
                    parentSelectObjectHost = ParentControlHelper.GetParentUserControl(this, controlID) as ISelectedObjectHost;

                    // return value
                    return parentSelectObjectHost;
                }
            }
            #endregion
            
            #region SelectedObject
            /// <summary>
            /// This property returns the value for 'SelectedObject'.
            /// </summary>
            public object SelectedObject
            {
                // Null whenever there is no host, since this control never holds a selection
                // itself.
                get
                {
                    // initial value
                    object selectedObject = null;

                    // if the 'parentSelectObjectHost' object is valid
                    if (this.HasParentSelectObjectHost)
                    {
                        // Refresh the value
                        selectedObject = this.ParentSelectObjectHost.SelectedObject;
                    }

                    // return value
                    return selectedObject;
                }
            }
            #endregion
            
            #region SelectedWidget
            /// <summary>
            /// This property returns the value for 'SelectedWidget'.
            /// </summary>
            public Widget SelectedWidget
            {
                // Null when the host's selection is not a Widget, since the as cast gives null
                // rather than throwing.
                get
                {
                    // initial value
                    Widget selectedWidget = null;
                    
                    // if the selected object object is valid
                    if (this.HasSelectedObject)
                    {
                        // Cast the SelectedObject to a theWidget
                        selectedWidget = this.SelectedObject as Widget;
                    }
                    
                    // return value
                    return selectedWidget;
                }
            }
            #endregion
            
            #region SelectedWidgetID
            /// <summary>
            /// This property returns the value for 'SelectedWidgetID'.
            /// </summary>
            public int SelectedWidgetID
            {
                // 0 when nothing is selected. SaveWidget passes this to UpdateIdentity, so a save
                // with no selection uses 0.
                get
                {
                    // initial value
                    int selectedWidgetID = 0;
                    
                    // if the SelectedWidget object is valid
                    if (this.HasSelectedWidget)
                    {
                        // set return value
                        selectedWidgetID = this.SelectedWidget.WidgetID;
                    }
                    
                    // return value
                    return selectedWidgetID;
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
            
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // get value
                        width = this.WidgetEditorMainPanel.Width;
                    }
                        
                    // return value
                    return width;
                }
                set
                {
                    // if the WidgetEditorMainPanel object exists
                    if (this.WidgetEditorMainPanel != null)
                    {
                        // Set value
                        this.WidgetEditorMainPanel.Width = value;
                    }
                }
            }
            #endregion
            
        #endregion
}
}
