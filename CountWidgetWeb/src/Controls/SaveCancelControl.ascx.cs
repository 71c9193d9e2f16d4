namespace CountWidgetWeb.Controls
{
    #region using statements
    
    using LorriFen.Core.UltimateHelper;
    using LorriFen.Widgets.Shared.Interfaces;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    
    #endregion

    /// <summary>
    /// This class represents a custom user control that
    /// inherits from the asp UserControl
    /// </summary>
    public class SaveCancelControl : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Held in a plain field, not in ViewState, so it is gone on every new request. The host
        /// has to assign it again on each load, postbacks included, or clicks are silently ignored.
        /// The handler receives 1 for Save And Add New, 2 for Save and 3 for Cancel. Hosts switch
        /// on those numbers, so both sides must stay in step.
        /// </summary>
        private ButtonClickHandler clickHandler;
        #endregion

        #region Controls
        /// <summary>
        /// These fields are bound from the markup by matching IDs. Renaming a field without
        /// renaming the markup control leaves the field null.
        /// </summary>
        protected Panel SaveCancelControlMainPanel;
        protected Panel SaveCancelControlsPanel;
        protected ImageButton SaveAndAddNewButton;
        protected ImageButton SaveButton;
        protected ImageButton CancelButton;
        #endregion

        #region Event Handlers

            #region CancelButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is the event signature for the CancelButton_Click Event.
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">An EventArg object that contains the event data.</param>
            protected void CancelButton_Click(object sender, EventArgs e)
            {
                // if the ClickHandler exists
                if (HasClickHandler)
                {
                    // This is the cancel button
                    ClickHandler(3, "Cancel");
                }
            }
            #endregion

            #region SaveAndAddNewButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is the event signature for the SaveAndAddNewButton_Click Event.
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">An EventArg object that contains the event data.</param>
            protected void SaveAndAddNewButton_Click(object sender, EventArgs e)
            {
                // if the ClickHandler exists
                if (HasClickHandler)
                {
                    // This is the save and add new button
                    ClickHandler(1, "Save And Add New");
                }
            }
            #endregion 

            #region SaveButton_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is the event signature for the SaveButton_Click Event.
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">An EventArg object that contains the event data.</param>
            protected void SaveButton_Click(object sender, EventArgs e)
            {
                // if the ClickHandler exists
                if (HasClickHandler)
                {
                    // This is the save button
                    ClickHandler(2, "Save");
                }
            }
            #endregion


            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is the event signature for the Page_Load Event.
            /// </summary>
            /// <param name="sender">The object that sent this message.</param>
            /// <param name="e">An EventArg object that contains the event data.</param>
            protected void Page_Load(object sender, EventArgs e)
            {
                
            }
            #endregion

            #region ShowSaveAndAddNewButton(bool show)
            /// <summary>
            /// This method shows or hides the Save And Add New Button
            /// </summary>
            public void ShowSaveAndAddNewButton(bool show)
            {
                // set the visibility of the SaveAndAddNewButton
                SaveAndAddNewButton.Visible = show;
            }
            #endregion

            #region UIControl()
            /// <summary>
            /// This method sets the button images for the current editing mode
            /// </summary>
            public void UIControl()
            {
                // if we are in edit mode
                if (Editing)
                {
                    // set the color images
                    SaveAndAddNewButton.ImageUrl = "~/Images/SaveAndAddNew.png";
                    SaveButton.ImageUrl = "~/Images/Save.png";
                    CancelButton.ImageUrl = "~/Images/Cancel.png";

                }
                else
                {
                    // set the grayed out images
                    SaveAndAddNewButton.ImageUrl = "~/Images/SaveAndAddNewGray.png";
                    // With no resolvable host, Editing is false, so a control without a
                    // ParentControlID always shows this gray set. Only ImageUrl changes here; the
                    // buttons' Enabled state is not touched.
                    SaveButton.ImageUrl = "~/Images/SaveGray.png";
                    CancelButton.ImageUrl = "~/Images/CancelGray.png";
                }
            }
            #endregion
            
        #endregion
        
        #region Properties

            #region ClickHandler
            /// <summary>
            /// This property gets or sets the value for 'ClickHandler'.
            /// </summary>
            public ButtonClickHandler ClickHandler
            {
                // No null check on set; assigning null turns every button click into a no-op
                // through HasClickHandler.
                get { return clickHandler; }
                set { clickHandler = value; }
            }
            #endregion
            
            #region ControlsCssClass
            /// <summary>
            /// This property gets or sets the ControlsCssClass for this this control.
            /// </summary>
            public string ControlsCssClass
            {
                // Returns "" while the panel field is still null, and the setter drops the value
                // in that case. Setting this before the controls are bound has no lasting effect.
                get
                {
                    // initial value
                    string controlsCssClass = "";
                    
                    // if the SaveCancelControlsPanel exists
                    if (SaveCancelControlsPanel != null)
                    {
                        // set the return value
                        controlsCssClass = SaveCancelControlsPanel.CssClass;
                    }
                    
                    // return value
                    return controlsCssClass;
                }
                set
                {
                    // if the SaveCancelControlsPanel exists
                    if (SaveCancelControlsPanel != null)
                    {
                        // set the CssClass for the SaveCancelControlsPanel
                        SaveCancelControlsPanel.CssClass = value;
                    }
                }
            }
            #endregion
            
            #region CssClass
            /// <summary>
            /// This property gets or sets the value for 'CssClass'.
            /// </summary>
            public string CssClass
            {
                // Same rule as ControlsCssClass: "" while the panel is unbound, and a set made
                // then is lost.
                get
                {
                    // initial value
                    string cssClass = "";
                    
                    // if the SaveCancelControlMainPanel exists
                    if (SaveCancelControlMainPanel != null)
                    {
                        // return the value
                        cssClass = SaveCancelControlMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the SaveCancelControlMainPanel exists
                    if (SaveCancelControlMainPanel != null)
                    {
                        // save the value
                        SaveCancelControlMainPanel.CssClass = value;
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
                // Read through the host on every access. False when ParentControlID is empty or
                // when the control found does not implement ISelectedObjectHost.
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
            
            #region HasClickHandler
            /// <summary>
            /// This property returns true if this object has a 'ClickHandler'.
            /// </summary>
            public bool HasClickHandler
            {
                get
                {
                    // initial value
                    bool hasClickHandler = (this.ClickHandler != null);
                    
                    // return value
                    return hasClickHandler;
                }
            }
            #endregion
            
            #region HasParentControlID
            /// <summary>
            /// This property returns true if the 'ParentControlID' exists.
            /// </summary>
            public bool HasParentControlID
            {
                // Null and "" both count as absent, and the ParentControlID getter already turns
                // null into "".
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

            #region ParentControlID
            /// <summary>
            /// This property returns the 'ParentControlID' value.
            /// </summary>
            public string ParentControlID
            {
                // Kept in ViewState so it survives postbacks. Assigning null or "" makes
                // HasParentControlID false and disconnects the host.
                get
                {
                    // initial value
                    string parentControlID = "";

                    // if the value of the view state exists
                    if (ViewState["ParentControlID"] != null)
                    {
                        // set the return value
                        parentControlID = (string)ViewState["ParentControlID"];
                    }
                    
                    // return value
                    return parentControlID;
                }
                set
                {
                    // save property value
                    ViewState["ParentControlID"] = value;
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
                // Not cached: every read of Editing or HasParentSelectObjectHost repeats this
                // lookup. UIControl therefore resolves the host on each call.
                get
                {
                    // initial value
                    ISelectedObjectHost parentSelectObjectHost = null;
                    
                    // if the HasParentControlID exists
                    if (HasParentControlID)
                    {
                        // The 'as' cast yields null instead of throwing when the control found is
                        // not an ISelectedObjectHost.
                        parentSelectObjectHost = ParentControlHelper.GetParentUserControl(this, ParentControlID) as ISelectedObjectHost;
                    }
                    
                    // return value
                    return parentSelectObjectHost;
                }
            }
            #endregion

        #endregion
    }

}
