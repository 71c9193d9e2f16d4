using System;

namespace LorriFen.Web.Controls
{

    #region Class CollapsiblePanelControl
    /// <summary>
    /// This control provides a collapsible panel control
    /// </summary>
    [Serializable]
    [System.Web.UI.PersistChildren(false)]
    [System.Web.UI.ParseChildren(true, "Content")]
    public class CollapsiblePanelControl : WebBaseControl
    {

        #region Methods

            #region ExpandButton_Click(object sender, EventArgs e)
            /// <summary>
            /// method returns the Expand Button click
            /// </summary>
            public void ExpandButton_Click(object sender, EventArgs e)
            {
                // Toggle
                Expanded = (! Expanded);

                // if this object has an ExpandButtonClickHandler
                if(HasExpandButtonClickHandler)
                {
                    // Invoke the object
                    this.ExpandButtonClickHandler(this, Expanded);
                }
            }
            #endregion

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// method returns the Page_Load 
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // Add the assigned content panel
                if (HasContent)
                {
                    MainContent.Controls.Add(content);
                }

                // if not postback
                if (! IsPostBack)
                {
                    // Call this method twice to start with it on the right height
                    ExpandButton_Click(this, null);

                    // Call the method again to toggle it
                    ExpandButton_Click(this, null);

                    // This will get overwritten later on if the content panel has a css class like panel.
                    ContentCssClass = "collapsiblepanelcontent";
                }
            }
            #endregion

            #region FrameworkInitialize()
            /// <summary>
            /// method returns the Framework Initialize
            /// </summary>
            protected override void FrameworkInitialize()
            {
                // base 
                base.FrameworkInitialize();

                // Locate the CollapsiblePanelMainPanel (Whole control is in a panel named CollapsiblePanelMainPanel)
                CollapsiblePanelMainPanel = this.FindControl("CollapsiblePanelMainPanel") as System.Web.UI.WebControls.Panel;

                // Locate the CollapsibleHeaderPanel
                CollapsibleHeaderPanel = this.FindControl("CollapsibleHeaderPanel") as System.Web.UI.WebControls.Panel;

                // Locate the CollapseButton
                CollapseButton = this.FindControl("CollapseButton") as System.Web.UI.WebControls.ImageButton;

                // Get the CollapsiblePanelHeaderLabel
                CollapsiblePanelHeaderLabel = this.FindControl("CollapsiblePanelHeaderLabel") as System.Web.UI.WebControls.Label;

                // Locate the MainContent Panel
                MainContent = this.FindControl("MainContent") as System.Web.UI.WebControls.Panel;

                // Update the image when clicked
                CollapseButton.Click += new System.Web.UI.ImageClickEventHandler(ExpandButton_Click);
            }
            #endregion

        #endregion
        
        #region Properties

            #region CollapseButtonCssClass
            /// <summary>
            /// This property gets or sets the value for 'CollapseButtonCssClass'.
            /// </summary>
            public string CollapseButtonCssClass
            {
                // Reads an empty string when the markup has no CollapseButton, and the setter then
                // does nothing, so the class can be set before or without the button.
                get
                {
                    // initial value
                    string collapseButtonCssClass = "";

                    // if this object has the CollapseButton
                    if (HasCollapseButton)
                    {
                        // Set the return value
                        collapseButtonCssClass = CollapseButton.CssClass;
                    }
                    
                    // return value
                    return collapseButtonCssClass;
                }
                set
                {
                    // if the CollapseButton exists
                    if (HasCollapseButton)
                    {
                        // Set the value
                        CollapseButton.CssClass = value;
                    }
                }
            }
            #endregion

            #region CollapsedHeight
            /// <summary>
            /// This property gets or sets the value for 'CollapsedHeight'.
            /// </summary>
            public System.Web.UI.WebControls.Unit CollapsedHeight
            {
                // Falls back to zero when nothing is in view state, so a panel with no
                // CollapsedHeight set collapses to a zero height.
                get
                {
                    // initial value
                    System.Web.UI.WebControls.Unit collapsedHeight = 0;

                    // if the CollapsedHeight exists
                    if (this.ViewState["CollapsedHeight"] != null)
                    {
                        // Set the return value
                        collapsedHeight = (System.Web.UI.WebControls.Unit) this.ViewState["CollapsedHeight"];
                    }
                    
                    // return value
                    return collapsedHeight;
                }
                // The value goes to view state first so that it survives postbacks even if the
                // header panel is not found yet.
                set
                {
                    // Store the value for CollapsedHeight in the ViewState
                    this.ViewState["CollapsedHeight"] = value;

                    // If the control has been created
                    if(CollapsibleHeaderPanel != null)
                    {
                        // set the Height
                        CollapsibleHeaderPanel.Height = value;
                    }
                }
            }
            #endregion

            #region ColorTheme
            /// <summary>
            /// This property gets or sets the value for 'ColorTheme'.
            /// </summary>           
            public LorriFen.Web.Enumerations.ColorEnum ColorTheme
            {
                // Defaults to Blue when view state holds nothing; any other value picks the brown
                // arrow images in Expanded.
                get
                {
                    // initial value
                    LorriFen.Web.Enumerations.ColorEnum colorTheme = Enumerations.ColorEnum.Blue;

                    // if the ColorTheme exists
                    if (this.ViewState["ColorTheme"] != null)
                    {
                        // Set the return value
                        colorTheme = (LorriFen.Web.Enumerations.ColorEnum) this.ViewState["ColorTheme"];
                    }
                    
                    // return value
                    return colorTheme;
                }
                // The theme is stored before Expanded is reassigned, because the Expanded setter
                // reads ColorTheme to choose the arrow image.
                set
                {
                    // Store the value for ColorTheme in the ViewState
                    this.ViewState["ColorTheme"] = value;

                    // Update the arrow
                    if(Expanded)
                    {
                        // Update the image that points down
                        Expanded = true;
                    }
                    else
                    {
                        // Update the image that points right
                        Expanded = false;
                    }
                }
            }
            #endregion

            #region Content
            /// <summary>
            /// This property gets or sets the value for 'Content'.
            /// </summary>
            public System.Web.UI.WebControls.Panel Content
            {
                // Filled from the inner markup through ParseChildren(true, "Content"). It may be
                // null, and every member that touches it checks HasContent first.
                get { return content; }
                set { content = value; }
            }
            #endregion
            
            #region ContentCssClass
            /// <summary>
            /// This property gets or sets the value for 'ContentCssClass'.
            /// </summary>
            public string ContentCssClass
            {
                // Returns an empty string when no content panel was given. The setter then does
                // nothing, so the default set in Page_Load only applies when there is content.
                get
                {
                    // initial value
                    string contentCssClass = "";

                    // If this object has the Content property set
                    if (HasContent)
                    {
                        // Get the CssClass set on the Content Panel
                        contentCssClass = Content.CssClass;                        
                    }
                    
                    // return value
                    return contentCssClass;
                }
                set
                {
                    // If this object has the Content property set
                    if (HasContent)
                    {
                        // Set the CssClass on the Content Panel
                        Content.CssClass = value;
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
                // Gives an empty string when the main panel is missing.
                get
                {
                    // initial value
                    string cssClass = "";

                    // if the CollapsiblePanelMainPanel exists
                    if (CollapsiblePanelMainPanel != null)
                    {
                        // Set the return value
                        cssClass = CollapsiblePanelMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                // Unlike the getter, this requires the markup to contain
                // CollapsiblePanelMainPanel, because it writes to the panel without a check.
                set
                {
                    // Set the value
                    CollapsiblePanelMainPanel.CssClass = value;
                }
            }
            #endregion

            #region ExpandButtonClickHandler
            /// <summary>
            /// This property gets or sets the value for 'ExpandButtonClickHandler'.
            /// </summary>
            public ExpandButtonClickHandler ExpandButtonClickHandler
            {
                // Kept in a field rather than in view state, so it must be assigned on each
                // request. Null means no callback, and the click then only toggles.
                get
                {
                    // initial value
                    ExpandButtonClickHandler expandButtonClickHandler = null;

                    // if the ExpandButtonClickHandler exists
                    if (this.clickHandler != null)
                    {
                        // Set the return value
                        expandButtonClickHandler = this.clickHandler;
                    }
                    
                    // return value
                    return expandButtonClickHandler;
                }
                // Setting null clears the field, so HasExpandButtonClickHandler becomes false.
                set
                {
                    // Store the value for ExpandButtonClickHandler in the field
                    this.clickHandler = value;
                }
            }
            #endregion
            
            #region Expanded
            /// <summary>
            /// This property gets or sets the value for 'Expanded'.
            /// </summary>
            public bool Expanded
            {
                // Defaults to false (collapsed) when view state holds nothing.
                get
                {
                    // initial value
                    bool expanded = false;

                    // if the Expanded exists
                    if (this.ViewState["Expanded"] != null)
                    {
                        // Set the return value
                        expanded = (bool) this.ViewState["Expanded"];
                    }
                    
                    // return value
                    return expanded;
                }
                // The value is stored first because Content.Visible below reads Expanded back from
                // view state. If this line moved after that, the content would show the old state.
                set
                {
                    // Store the value for Expanded in the ViewState
                    this.ViewState["Expanded"] = value;

                    // Local
                    bool expand = value;

                    // Local
                    string url = string.Empty;

                    // If Expanding
                    if(expand)
                    {
                        // Change the height to the height of the panel
                        Height = ExpandedHeight;

                        // If we are using the blue theme
                        if(ColorTheme == Web.Enumerations.ColorEnum.Blue)
                        {
                            // create the url
                            url  = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "LorriFen.Web.Controls.Resources.BlueArrowDown.png");
                        }
                        else // must be the brown theme
                        {
                            // create the url
                            url  = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "LorriFen.Web.Controls.Resources.BrownArrowDown.png");
                        }
                    }
                    else
                    {
                        // Just set the height 
                        Height = CollapsedHeight;

                        // If we are using the blue theme
                        if (ColorTheme == Web.Enumerations.ColorEnum.Blue)
                        {
                            // This url is different
                            url = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "LorriFen.Web.Controls.Resources.BlueArrowUp.png");
                        }
                        else // brown theme
                        {
                            // This url is different
                            url = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "LorriFen.Web.Controls.Resources.BrownArrowUp.png");
                        }

                    }

                    // Set the url
                    CollapseButton.ImageUrl = url;

                    // If this object has a content panel
                    if(HasContent)
                    {
                        // Set the value
                        Content.Visible = Expanded;
                    }

                }
            }
            #endregion
            
            #region ExpandedHeight
            /// <summary>
            /// This property gets or sets the value for 'ExpandedHeight'.
            /// </summary>
            public System.Web.UI.WebControls.Unit ExpandedHeight
            {
                // Falls back to zero when unset.
                get
                {
                    // initial value
                    System.Web.UI.WebControls.Unit expandedHeight = 0;

                    // if the ExpandedHeight exists
                    if (this.ViewState["ExpandedHeight"] != null)
                    {
                        // Set the return value
                        expandedHeight = (System.Web.UI.WebControls.Unit) this.ViewState["ExpandedHeight"];
                    }
                    
                    // return value
                    return expandedHeight;
                }
                set
                {
                    // Store the value for ExpandedHeight in the ViewState
                    this.ViewState["ExpandedHeight"] = value;
                }
            }
            #endregion
            
            #region HasCollapseButton
            /// <summary>
            /// This property returns true if this object has a 'CollapseButton'.
            /// </summary>
            public bool HasCollapseButton
            {
                // False when FindControl did not find the button.
                get
                {
                    // initial value
                    bool hasCollapseButton = (this.CollapseButton != null);
                    
                    // return value
                    return hasCollapseButton;
                }
            }
            #endregion

            #region HasContent
            /// <summary>
            /// This property returns true if this object has a 'Content'.
            /// </summary>
            public bool HasContent
            {
                // False when no inner content was supplied.
                get
                {
                    // initial value
                    bool hasContent = (this.Content != null);
                    
                    // return value
                    return hasContent;
                }
            }
            #endregion
            
            #region HasExpandButtonClickHandler
            /// <summary>
            /// This property returns true if this object has a 'ExpandButtonClickHandler'.
            /// </summary>
            public bool HasExpandButtonClickHandler
            {
                // Reads the handler back from its field on every call.
                get
                {
                    // initial value
                    bool hasExpandButtonClickHandler = (this.ExpandButtonClickHandler != null);
                    
                    // return value
                    return hasExpandButtonClickHandler;
                }
            }
            #endregion
            
            #region HasParentCollapsiblePanelControl
            /// <summary>
            /// This property returns true if this object has a 'ParentCollapsiblePanelControl'.
            /// </summary>
            public bool HasParentCollapsiblePanelControl
            {
                // True only if a CollapsiblePanelControl is found within the limited ancestor
                // search below.
                get
                {
                    // initial value
                    bool hasParentCollapsiblePanelControl = (this.ParentCollapsiblePanelControl != null);
                    
                    // return value
                    return hasParentCollapsiblePanelControl;
                }
            }
            #endregion
            
            #region HeaderLabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'HeaderLabelCssClass'.
            /// </summary>
            public string HeaderLabelCssClass
            {
                // Empty string when the label is missing.
                get
                {
                    // initial value
                    string headerLabelCssClass = "";

                    // if the HeaderLabel exists
                    if (CollapsiblePanelHeaderLabel != null)
                    {
                        // Set the return value
                        headerLabelCssClass = CollapsiblePanelHeaderLabel.CssClass;
                    }
                    
                    // return value
                    return headerLabelCssClass;
                }
                // Requires CollapsiblePanelHeaderLabel to be found in the markup; there is no null
                // check here.
                set
                {
                    // Set the value
                    CollapsiblePanelHeaderLabel.CssClass = value;
                }
            }
            #endregion
            
            #region HeaderPanelCssClass
            /// <summary>
            /// This property gets or sets the value for 'HeaderPanelCssClass'.
            /// </summary>
            public string HeaderPanelCssClass
            {
                // Empty string when the header panel is missing.
                get
                {
                    // initial value
                    string headerPanelCssClass = "";

                    // if the CollapsibleHeaderPanel exists
                    if (CollapsibleHeaderPanel != null)
                    {
                        // Set the return value
                        headerPanelCssClass = CollapsibleHeaderPanel.CssClass;
                    }
                    
                    // return value
                    return headerPanelCssClass;
                }
                // Requires CollapsibleHeaderPanel to be found in the markup; there is no null
                // check here.
                set
                {
                    // Set the value
                    CollapsibleHeaderPanel.CssClass = value;
                }
            }
            #endregion
            
            #region HeaderText
            /// <summary>
            /// This property gets or sets the value for 'HeaderText'.
            /// </summary>
            public string HeaderText
            {
                // Empty string when the label is missing, and the setter then ignores the value.
                get
                {
                    // initial value
                    string headerText = "";

                    // If the Label exists
                    if(CollapsiblePanelHeaderLabel != null)
                    {
                        // Return the Label Text
                        headerText = CollapsiblePanelHeaderLabel.Text;
                    }
                    
                    // return value
                    return headerText;
                }
                set
                {
                    // Verify the Label exists
                    if(CollapsiblePanelHeaderLabel != null)
                    {
                        // Store the text in the label
                        CollapsiblePanelHeaderLabel.Text = value;
                    }
                }
            }
            #endregion 

            #region Height
            /// <summary>
            /// This property gets or sets the value for 'Height'.
            /// </summary>
            public System.Web.UI.WebControls.Unit Height
            {
                // Reads the main panel's height, which the Expanded setter switches between
                // ExpandedHeight and CollapsedHeight.
                get
                {
                    // initial value
                    System.Web.UI.WebControls.Unit height = 0;

                    // If this object has a MainPanel
                    if (CollapsiblePanelMainPanel != null)
                    {
                        // Set the return value
                        height = CollapsiblePanelMainPanel.Height;
                    }
                    
                    // return value
                    return height;
                }
                // Requires CollapsiblePanelMainPanel to be found in the markup; the Expanded
                // setter depends on it.
                set
                {
                    // Set the value
                    CollapsiblePanelMainPanel.Height = value;
                }
            }
            #endregion
            
            #region ParentCollapsiblePanelControl
            /// <summary>
            /// This property gets or sets the value for 'ParentCollapsiblePanelControl'.
            /// </summary>
            public CollapsiblePanelControl ParentCollapsiblePanelControl
            {
                // Walks up the Parent chain and returns the nearest enclosing
                // CollapsiblePanelControl, or null.
                get
                {
                    // initial value
                    CollapsiblePanelControl parentCollapsiblePanelControl = null;

                    // Create the parent Control
                    System.Web.UI.Control parentControl = this.Parent;

                    // Look for a parent CollapsiblePanel
                    int attempt = 0;

                    // After 11 non-matching ancestors the loop stops. The cast result is then
                    // null, so a panel nested deeper than that is reported as having no parent.
                    while (parentControl != null)
                    {
                        // Try to cast the parent control as a collapsible panel
                        parentCollapsiblePanelControl = parentControl as CollapsiblePanelControl;

                        // if we found it
                        if(parentCollapsiblePanelControl != null)
                        {
                            // break out of the loop
                            break;
                        }
                        else
                        {
                            // prevent a potential infinite loop
                            attempt++;

                            // if after 10 searches we have not found it
                            if(attempt > 10)
                            {
                                // break out of the loop
                                break;
                            }
                        }

                        // iterate up the chain
                        parentControl = parentControl.Parent;
                    }
                    
                    // return value
                    return parentCollapsiblePanelControl;
                }
             
            }
            #endregion
 
            #region CollapsePanelMainPanel
            /// <summary>
            /// Set by FindControl in FrameworkInitialize. It is null if the markup lacks the id.
            /// </summary>
            protected System.Web.UI.WebControls.Panel CollapsiblePanelMainPanel;
            #endregion

            #region CollapsibleHeaderPanel
            protected System.Web.UI.WebControls.Panel CollapsibleHeaderPanel;
            #endregion

            #region Content
            /// <summary>
            /// Backing field for Content. Page_Load adds it to MainContent on every request,
            /// including postbacks.
            /// </summary>
            private System.Web.UI.WebControls.Panel content;
            #endregion

            #region clickHandler
            /// <summary>
            /// Backing field for ExpandButtonClickHandler.
            /// </summary>
            private ExpandButtonClickHandler clickHandler;
            #endregion
     
            #region MainContent
            /// <summary>
            /// Container that receives Content in Page_Load.
            /// </summary>
            protected System.Web.UI.WebControls.Panel MainContent;
            #endregion

            #region CollapsiblePanelHeaderLabel
            protected System.Web.UI.WebControls.Label CollapsiblePanelHeaderLabel;
            #endregion

            #region CollapseButton
            /// <summary>
            /// FrameworkInitialize wires Click to ExpandButton_Click, so it requires this button to
            /// exist.
            /// </summary>
            protected System.Web.UI.WebControls.ImageButton CollapseButton;
            #endregion

        #endregion

    }
    #endregion

}
