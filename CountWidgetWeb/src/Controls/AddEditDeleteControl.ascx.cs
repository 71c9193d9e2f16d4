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

using CountWidgetWeb;
using CountWidgetWeb.Code.Base;
using LorriFen.Core.UltimateHelper;
using LorriFen.Widgets.Shared.Interfaces;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;

namespace CountWidgetWeb.Controls
{
    #region class AddEditDeleteControl : UserControl
    /// <summary>
    /// This class represents an AddEditDeleteControl for CountWidget
    /// </summary>
    public class AddEditDeleteControl : UserControl
    {        
        #region Private Variables
        /// <summary>
        /// The handler lives in a plain field, not in ViewState, so it is lost between requests.
        /// The consuming control must assign it again on every load, postbacks included, or clicks
        /// are ignored.
        /// </summary>
        private ButtonClickHandler clickHandler;
        #endregion

        #region Controls
        protected Panel AddEditDeleteMainPanel;
        protected Panel AddEditDeleteControlsContainer;
        protected ImageButton AddButton;
        protected ImageButton EditButton;
        protected ImageButton DeleteButton;
        /// <summary>
        /// DeleteText reads and writes this extender's ConfirmText, so the delete prompt text is
        /// set through that property.
        /// </summary>
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmDelete;
        #endregion

        #region Methods

            #region AddButton_Click()
            /// <summary>
            /// The consumer switches on the number: Add sends 1, Edit sends 2 and Delete sends 3.
            /// With no handler assigned, the click does nothing.
            /// </summary>
            protected void AddButton_Click(object sender, EventArgs e)
            {
                // We found a click handler
                if (HasClickHandler)
                {
                    // Invoke
                    this.ButtonClickHandler(1, "Add");
                }
            }
            #endregion
        
            #region EditButton_Click()
            protected void EditButton_Click(object sender, EventArgs e)
            {
                // We found a click handler
                if (HasClickHandler)
                {
                    // Invoke
                    this.ButtonClickHandler(2, "Edit");
                }
            }
            #endregion
        
            #region DeleteButton_Click()
            protected void DeleteButton_Click(object sender, EventArgs e)
            {
                // We found a click handler
                if (HasClickHandler)
                {
                    // Invoke
                    this.ButtonClickHandler(3, "Delete");
                }
            }
            #endregion
        
            #region Page_Load()
            /// <summary>
            /// The true default is written only on the first request; after that the value comes
            /// back from ViewState. UIControl still runs on every load because the parent's
            /// selection and editing state can change between requests.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // If not postback
                if (!IsPostBack)
                {
                    // Initial Value
                    this.EnableEditing = true;
                }

                // UIControl
                UIControl();
            }
            #endregion

            #region EnableForEditing(bool enable)
            /// <summary>
            /// This method enables or disables editing for this control
            /// </summary>
            internal void EnableForEditing(bool enable)
            {
                // Set the bool enableEditing
                this.EnableEditing = enable;

                // control the UI
                UIControl();
            }
            #endregion

            #region GetSelectedSite()
            /// <summary>
            /// This method returns the SelectedSite
            /// </summary>
            private Site GetSelectedSite()
            {
                // initial value
                Site selectedSite = null;

                // Determine what the EditorType is
                switch (EditorType)
                {
                    // This is SiteList
                    case EditorTypeEnum.SiteList:

                        // Locate the parent SiteListEditorControl 
                        SiteListEditorControl control = ParentControlHelper.GetParentUserControl(this, "SiteListEditor", 0) as SiteListEditorControl;

                        // if the control instance exists
                        if (control != null)
                        {
                            // Get the object
                            selectedSite = control.SelectedSite;
                        }
                        
                        // Break out of the switch statement
                        break;

                    // This is PageList
                    case EditorTypeEnum.PageList:

                        // Locate the parent PageListEditorControl 
                        PageListEditorControl pageControl = ParentControlHelper.GetParentUserControl(this, "PageListEditor", 0) as PageListEditorControl;

                        // if the control instance exists
                        if (pageControl != null)
                        {
                            // Get the object
                            selectedSite = pageControl.SelectedSite;
                        }

                        // Break out of the switch statement
                        break;

                    // This is WidgetList
                    case EditorTypeEnum.WidgetList:

                        // Locate the parent WidgetListEditorControl 
                        WidgetListEditorControl widgetControl = ParentControlHelper.GetParentUserControl(this, "WidgetListEditor", 0) as WidgetListEditorControl;

                        // if the control instance exists
                        if (widgetControl != null)
                        {
                            // Get the object
                            selectedSite = widgetControl.SelectedSite;
                        }

                        // Break out of the switch statement
                        break;
                }

                // return value
                return selectedSite;
            }
            #endregion
        
            #region UIControl()
            /// <summary>
            /// This method updates the UI
            /// </summary>
            public void UIControl()
            {
                // Set Editing
                this.AddEditDeleteMainPanel.Enabled = this.EnableEditing;

                // If EnableEditing
                if ((EnableEditing) && (!Editing))
                {
                    // Enable Add (allowed if enableEditing is true on consumer sitelisteditor)
                    this.AddButton.ImageUrl = "~/Images/Add.png";
                    // Add does not depend on a selection: it is available whenever editing is
                    // enabled and the parent is not already editing.
                    this.AddButton.Enabled = true;

                    // If SelectedObject
                    if (HasSelectedObject)
                    {
                        // Initial placement of buttons
                        EditButton.ImageUrl = "~/Images/Edit.png";
                        // Edit and Delete act on the parent's selected object, so they are enabled
                        // only while one exists.
                        DeleteButton.ImageUrl = "~/Images/Delete.png";
                        this.EditButton.Enabled = true;
                        this.DeleteButton.Enabled = true;
                    }
                    else
                    {
                        // With nothing selected, only Add stays usable.
                        EditButton.ImageUrl = "~/Images/EditGray.png";
                        DeleteButton.ImageUrl = "~/Images/DeleteGray.png";
                        this.EditButton.Enabled = false;
                        this.DeleteButton.Enabled = false;
                    }
                }
                else
                {
                    // Gray
                    this.AddButton.ImageUrl = "~/Images/AddGray.png";
                    // Everything is grayed while editing is disabled or the parent is mid-edit, so
                    // no second action can start during an edit.
                    this.EditButton.ImageUrl = "~/Images/EditGray.png";
                    this.DeleteButton.ImageUrl = "~/Images/DeleteGray.png";
                    this.AddButton.Enabled = false;
                    this.EditButton.Enabled = false;
                    this.DeleteButton.Enabled = false;
                }
            }
            #endregion
        #endregion

        #region Properties

            #region AddAlwaysVisible
            /// <summary>
            /// This property sets or gets the AddAlwaysVisible.
            /// </summary>
            public bool AddAlwaysVisible
            {
                // Unset means false. When true, EnableEditing skips the selected-site check.
                get
                {
                    // initial value
                    bool addAlwaysVisible = false;

                    // If the viewstate object exists
                    if (this.ViewState["AddAlwaysVisible"] != null)
                    {
                        // return value
                        addAlwaysVisible = (bool) this.ViewState["AddAlwaysVisible"];
                    }
                    
                    // return value
                    return addAlwaysVisible;
                }
                set
                {
                    // set object
                    this.ViewState["AddAlwaysVisible"] = value;
                }
            }
            #endregion

            #region ButtonClickHandler
            /// <summary>
            /// This property sets or gets the ButtonClickHandler.
            /// </summary>
            public ButtonClickHandler ButtonClickHandler
            {
                // May be null; HasClickHandler guards every invocation.
                get
                {
                    // return value
                    return this.clickHandler;
                }
                set
                {
                    // set object
                    this.clickHandler = value;
                }
            }
            #endregion

            #region ControlsCssClass
            /// <summary>
            /// This property sets or gets the ControlsCssClass.
            /// </summary>
            public string ControlsCssClass
            {
                // Returns an empty string when the container is not created, and the setter then
                // drops the value without error.
                get
                {
                    // initial value
                    string controlsCssClass = "";

                    // If the AddEditDeleteControlsContainer object exists
                    if (AddEditDeleteControlsContainer != null)
                    {
                        // return value
                        controlsCssClass = AddEditDeleteControlsContainer.CssClass;
                    }
                    
                    // return value
                    return controlsCssClass;
                }
                set
                {
                    // if the AddEditDeleteControlsContainer object exists
                    if (AddEditDeleteControlsContainer != null)
                    {
                        // set value
                        AddEditDeleteControlsContainer.CssClass = value;
                    }
                }
            }
            #endregion

            #region DeleteText
            /// <summary>
            /// This property sets or gets the DeleteText.
            /// </summary>
            public string DeleteText
            {
                // Returns an empty string when the extender is missing, and the setter then has no
                // effect.
                get
                {
                    // initial value
                    string deleteText = "";

                    // if the object exists
                    if (ConfirmDelete != null)
                    {
                        // get the object
                        deleteText = ConfirmDelete.ConfirmText;
                    }
                    
                    // return value
                    return deleteText;
                }
                set
                {
                    // if the object exists
                    if (ConfirmDelete != null)
                    {
                        // set the value
                        ConfirmDelete.ConfirmText = value;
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
                // Read live from the parent host on each call and not stored here. It is false
                // when no host is found.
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

            #region EditorType
            /// <summary>
            /// This property sets or gets the EditorType.
            /// </summary>
            public EditorTypeEnum EditorType
            {
                // Unset gives NotSet. GetSelectedSite has no case for NotSet, so it returns null.
                // EnableEditing is then false unless AddAlwaysVisible is true.
                get
                {
                    // initial value
                    EditorTypeEnum editorType = EditorTypeEnum.NotSet;

                    // If the viewstate object exists
                    if (this.ViewState["EditorType"] != null)
                    {
                        // return value
                        editorType = (EditorTypeEnum) this.ViewState["EditorType"];
                    }
                    
                    // return value
                    return editorType;
                }
                set
                {
                    // set object
                    this.ViewState["EditorType"] = value;
                }
            }
            #endregion

            #region EnableEditing
            /// <summary>
            /// This property sets or gets the EnableEditing
            /// </summary>
            public bool EnableEditing
            {
                // The result is the stored flag AND (AddAlwaysVisible or a selected site). For
                // example, a stored true with AddAlwaysVisible false and no site gives false. The
                // stored flag itself is unchanged, so true comes back once a site is selected.
                get
                {
                    // initial value
                    bool enableEditing = false;

                    // assume true
                    bool editable = true;

                    // Unless AddAlwaysVisible is true
                    if (!AddAlwaysVisible)
                    {
                        // Get the site
                        Site site = GetSelectedSite();

                        // editable only if a site is selected
                        editable = (site != null);
                    }

                    // if editable
                    if (editable)
                    {
                        // If the viewstate object exists
                        if (this.ViewState["EnableEditing"] != null)
                        {
                            // return value
                            enableEditing = (bool) this.ViewState["EnableEditing"];
                        }
                    }
                    
                    // return value
                    return enableEditing;
                }
                // Stores the raw flag only and does not refresh the buttons; EnableForEditing
                // calls UIControl after setting it.
                set
                {
                    // set object
                    this.ViewState["EnableEditing"] = value;
                }
            }
            #endregion
            
            #region HasParentControlID
            /// <summary>
            /// This property returns true if the 'ParentControlID' exists.
            /// </summary>
            public bool HasParentControlID
            {
                // An empty string counts as no parent ID, the same as null.
                get
                {
                    // initial value
                    bool hasParentControlID = (!String.IsNullOrEmpty(ParentControlID));
                    
                    // return value
                    return hasParentControlID;
                }
            }
            #endregion

            #region HasParentSelectObjectHost
            /// <summary>
            /// This property returns true if the 'ParentSelectObjectHost' exists.
            /// </summary>
            public bool HasParentSelectObjectHost
            {
                // Each call searches for the parent control again. SelectedObject and Editing each
                // do that search twice.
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
            
            #region HasClickHandler
            /// <summary>
            /// This property returns true if the 'ClickHandler' exists.
            /// </summary>
            public bool HasClickHandler
            {
                get
                {
                    // initial value
                    bool hasClickHandler = (ButtonClickHandler != null);
                    
                    // return value
                    return hasClickHandler;
                }
            }
            #endregion
            
            #region HasLoggedInUser
            /// <summary>
            /// This property returns true if the 'LoggedInUser' exists.
            /// </summary>
            public bool HasLoggedInUser
            {
                get
                {
                    // initial value
                    bool hasLoggedInUser = (LoggedInUser != null);
                    
                    // return value
                    return hasLoggedInUser;
                }
            }
            #endregion

            #region LoggedInUser
            /// <summary>
            /// This property sets or gets the LoggedInUser.
            /// </summary>
            public User LoggedInUser
            {
                // Stored in Session under "LoggedInUser", a different key from the "Login" entry
                // that PageEditorControl reads.
                get
                {
                    // initial value
                    User loggedInUser = null;

                    // If the Session object exists
                    if (Session["LoggedInUser"] != null)
                    {
                        // return value
                        loggedInUser = (User) Session["LoggedInUser"];
                    }
                    
                    // return value
                    return loggedInUser;
                }
                set
                {
                    // set object
                    Session["LoggedInUser"] = value;
                }
            }
            #endregion

            #region ParentControlID
            /// <summary>
            /// This property sets or gets the ParentControlID.
            /// </summary>
            public string ParentControlID
            {
                get
                {
                    // initial value
                    string parentControlID = "";

                    // If the viewstate object exists
                    if (this.ViewState["ParentControlID"] != null)
                    {
                        // return value
                        parentControlID = (string) this.ViewState["ParentControlID"];
                    }
                    
                    // return value
                    return parentControlID;
                }
                set
                {
                    // set object
                    this.ViewState["ParentControlID"] = value;
                }
            }
            #endregion

            #region ParentSelectObjectHost
            /// <summary>
            /// This property returns the Parent 'ISelectedObjectHost'.
            /// </summary>
            public ISelectedObjectHost ParentSelectObjectHost
            {
                // Null when no ParentControlID is set, or when the control found does not
                // implement ISelectedObjectHost.
                get
                {
                    // Initial value
                    ISelectedObjectHost parentSelectedObjectHost = null;

                    // If the object exists
                    if (HasParentControlID)
                    {
                        // Attempt to cast the Parent User Control as an ISelectedObjectHost
                        parentSelectedObjectHost = ParentControlHelper.GetParentUserControl(this, ParentControlID, 0) as ISelectedObjectHost;
                    }
                    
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
                // Null when there is no parent host. Edit and Delete are enabled from this value.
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
        #endregion
    }
    #endregion
}
