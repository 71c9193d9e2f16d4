using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Web;

namespace LorriFen.Web.Controls
{
    #region LabelCheckBoxControl
    /// <summary>
    /// This control displays a label with a check box on either side
    /// </summary>
    public class LabelCheckBoxControl : WebBaseControl
    {

        #region Methods

            #region CheckChanged(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the Check Changes
            /// </summary>
            protected void CheckChanged(object sender, EventArgs e)
            {
                // if this object has an OnCheckChangedHandler
                if(HasOnCheckChangedHandler)
                {
                    // call the handler
                    this.OnCheckChangedHandler(this, Checked);
                }
            }
            #endregion

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// method returns the Page_Load 
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                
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

                // Locate the LabelCheckBoxMainPanel (Whole control is in a panel named 
                // LabelCheckBoxMainPanel).
                LabelCheckBoxMainPanel = this.FindControl("LabelCheckBoxMainPanel") as Panel;

                // Locate the LabelCheckBoxLeftControlsContainer
                LabelCheckBoxLeftControlsContainer = this.FindControl("LabelCheckBoxLeftControlsContainer") as Panel;

                // Locate the LabelCheckBoxRightControlsContainer
                LabelCheckBoxRightControlsContainer = this.FindControl("LabelCheckBoxRightControlsContainer") as Panel;
   
                // Locate the Label
                Label = this.FindControl("Label") as Label;

                // Locate the RightLabel
                RightLabel = this.FindControl("RightLabel") as Label;

                // Locate the CheckBox
                CheckBox = this.FindControl("CheckBox") as CheckBox;

                // Locate the RightCheckBox
                RightCheckBox = this.FindControl("RightCheckBox") as CheckBox;

            }
            #endregion
       
        #endregion

        #region Properties

            #region CheckBoxCssClass
            /// <summary>
            /// This property gets or sets the value for 'CheckBoxCssClass'.
            /// </summary>
            public string CheckBoxCssClass
            {
                // Reads the side chosen by CheckBoxPosition. The setter writes both sides, so both
                // stay in step when set through this property.
                get
                {
                    // initial value
                    string checkBoxCssClass = "";

                    // If the CheckBoxPosition is Left
                    if (CheckBoxPosition == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // if this object has a CheckBox
                        if(CheckBox != null)
                        {
                            // Set the return value
                            checkBoxCssClass = CheckBox.CssClass;
                        }
                    }
                    else
                    {
                        // If this object has a RightCheckBox
                        if(RightCheckBox != null)
                        {
                            // Set the return value
                            checkBoxCssClass = RightCheckBox.CssClass;
                        }
                    }
                    
                    // return value
                    return checkBoxCssClass;
                }
                // Both check boxes get the class, so switching CheckBoxPosition later keeps the
                // styling.
                set
                {
                    // If the control on the left exists
                    if (CheckBox != null)
                    {
                        // Set the value
                        CheckBox.CssClass = value;
                    }

                     // If the control on the right exists
                    if (RightCheckBox != null)
                    {
                        // Set the value
                        RightCheckBox.CssClass = value;
                    }
 
                }
            }
            #endregion

            #region Checked
            /// <summary>
            /// This property gets or sets the value for 'Checked'.
            /// </summary>
            public bool Checked
            {
                // Picks the side by the left container's visibility rather than by
                // CheckBoxPosition. Until CheckBoxPosition is set, that visibility comes from the
                // markup. Requires LabelCheckBoxLeftControlsContainer to exist.
                get
                {
                    // initial value
                    bool checkedValue = false;

                    // If the Left Side is visible
                    if (LabelCheckBoxLeftControlsContainer.Visible)
                    {
                        // If this object has a CheckBox
                        if(CheckBox != null)
                        {
                            // Set the return value
                            checkedValue = CheckBox.Checked;
                        }
                    }
                    else
                    {
                        // If this object has a RightCheckBox
                        if(RightCheckBox != null)
                        {
                            // Set the return value
                            checkedValue = RightCheckBox.Checked;
                        }
                    }
                    
                    // return value
                    return checkedValue;
                }
                // Writes both sides so the value reads the same whichever side is shown.
                set
                {
                    // if this object has a CheckBox
                    if(CheckBox != null)
                    {
                        // Set the value
                        CheckBox.Checked = value;
                    }
 
                    // The right box is set as well because the getter may read it when the left
                    // container is hidden.
                    if(RightCheckBox != null)
                    {
                        // Set the value
                        RightCheckBox.Checked = value;
                    }
                }
            }
            #endregion
            
            #region CheckBoxPosition
            /// <summary>
            /// This property gets or sets the value for 'CheckBoxPosition'.
            /// </summary>
            public Enumerations.HorizontalAlignmentEnum CheckBoxPosition
            {
                // Defaults to Right when view state holds nothing. This default does not change
                // container visibility until the setter runs.
                get
                {
                    // initial value
                    Enumerations.HorizontalAlignmentEnum checkBoxPosition = Enumerations.HorizontalAlignmentEnum.Right;

                    // if the CheckBoxPosition exists
                    if (this.ViewState["CheckBoxPosition"] != null)
                    {
                        // Set the return value
                        checkBoxPosition = (Enumerations.HorizontalAlignmentEnum) this.ViewState["CheckBoxPosition"];
                    }
                    
                    // return value
                    return checkBoxPosition;
                }
                // The value goes to view state first, so that the getter and the side-based
                // getters agree after a postback.
                set
                {
                    // Store the value for CheckBoxPosition in the ViewState
                    this.ViewState["CheckBoxPosition"] = value;

                    // If the value is left
                    if (value == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // Exactly one container is shown at a time. Requires both containers to be
                        // found in the markup.
                        LabelCheckBoxRightControlsContainer.Visible = false;
                        LabelCheckBoxLeftControlsContainer.Visible = true;
                    }
                    else
                    {
                        // Any value other than Left is treated as right.
                        LabelCheckBoxLeftControlsContainer.Visible = false;
                        LabelCheckBoxRightControlsContainer.Visible = true;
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
                // Empty string when the main panel is missing.
                get
                {
                    // initial value
                    string cssClass = "";

                    // if the LabelCheckBoxMainPanel exists
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the return value
                        cssClass = LabelCheckBoxMainPanel.CssClass;
                    }
                    
                    // return value
                    return cssClass;
                }
                // No effect when the main panel is missing.
                set
                {
                    // if the LabelCheckBoxMainPanel exists
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the value
                        LabelCheckBoxMainPanel.CssClass = value;
                    }
                }
            }
            #endregion
            
            #region Enabled
            /// <summary>
            /// This property gets or sets the value for 'Enabled'.
            /// </summary>
            public bool Enabled
            {
                // False when the check box on the chosen side is missing.
                get
                {
                    // initial value
                    bool enabled = false;

                    // if the Position is left
                    if (CheckBoxPosition == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // if the left one exists
                        if(CheckBox != null)
                        {
                            // Get the return value
                            enabled = CheckBox.Enabled;
                        }
                    }
                    else
                    {
                        // if the right one exists
                        if(RightCheckBox != null)
                        {
                            // Get the return value
                            enabled = RightCheckBox.Enabled;
                        }
                    }
                    
                    // return value
                    return enabled;
                }
                // Both sides are set so the enabled state holds whichever side is shown.
                set
                {
                    // If the left one exists
                    if (CheckBox != null)
                    {
                        // Set the value
                        CheckBox.Enabled = value;
                    }

                    // If the right one exists
                    if (RightCheckBox != null)
                    {
                        // Set the value
                        RightCheckBox.Enabled = value;
                    }
                }
            }
            #endregion

            #region HasOnCheckChangedHandler
            /// <summary>
            /// This property returns true if this object has a 'OnCheckChangedHandler'.
            /// </summary>
            public bool HasOnCheckChangedHandler
            {
                // True when a callback was assigned in this request.
                get
                {
                    // initial value
                    bool hasOnCheckChangedHandler = (this.OnCheckChangedHandler != null);
                    
                    // return value
                    return hasOnCheckChangedHandler;
                }
            }
            #endregion
            
            #region Height
            /// <summary>
            /// This property gets or sets the value for 'Height'.
            /// </summary>
            public Unit Height
            {
                // Zero when the main panel is missing.
                get
                {
                    // initial value
                    Unit height = 0;

                    // if this object has a LabelCheckBoxMainPanel
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the return value
                        height = LabelCheckBoxMainPanel.Height;
                    }
                    
                    // return value
                    return height;
                }
                // No effect when the main panel is missing.
                set
                {
                    // If this object has a LabelCheckBoxMainPanel
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the value
                        LabelCheckBoxMainPanel.Height = value;
                    }
                }
            }
            #endregion

            #region LabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'LabelCssClass'.
            /// </summary>
            public string LabelCssClass
            {
                // Reads from the label on the side chosen by CheckBoxPosition.
                get
                {
                    // initial value
                    string labelCssClass = "";

                    // if the CheckBox is on the left
                    if (CheckBoxPosition == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // if this object has a Label
                        if (Label != null)
                        {
                            // Set the return value
                            labelCssClass = Label.CssClass;
                        }
                    }
                    else
                    {
                        // If the object has a RightLabel
                        if(RightLabel != null)
                        {
                            // Set the return value
                            labelCssClass = RightLabel.CssClass;
                        }
                    }
                    
                    // return value
                    return labelCssClass;
                }
                // Both labels get the class so the side can change without losing it.
                set
                {
                    // Store the CssClass for the Label on the left
                    if (Label != null)
                    {
                        // Set the value
                        Label.CssClass = value;
                    }

                    // Store the CssClass for the Label on the right
                    if (RightLabel != null)
                    {
                        // Set the value
                        RightLabel.CssClass = value;
                    }
                }
            }
            #endregion

            #region LabelText
            /// <summary>
            /// This property gets or sets the value for 'LabelText'.
            /// </summary>
            public string LabelText
            {
                // Reads from the label on the side chosen by CheckBoxPosition.
                get
                {
                    // initial value
                    string labelText = "";

                    // If the Label is on the left
                    if (CheckBoxPosition == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // If this object has a label
                        if (Label != null)
                        {
                            // Set the return value
                            labelText = Label.Text;
                        }
                    }
                    else
                    {
                        // If this object has a right label
                        if(RightLabel != null)
                        {
                            // Set the return value
                            labelText = RightLabel.Text;
                        }
                        
                    }
                    
                    // return value
                    return labelText;
                }
                // Both labels receive the text, so the getter returns it for either position.
                set
                {
                    // The left label is set even when its container is hidden.
                    if (Label != null)
                    {
                        // Set the value
                        Label.Text = value;
                    }

                    // If this control has a RightLabel
                    if(RightLabel != null)
                    {
                        // Set the value
                        RightLabel.Text = value;
                    }
                }
            }
            #endregion

            #region LabelWidth
            /// <summary>
            /// This property gets or sets the value for 'LabelWidth'.
            /// </summary>
            public Unit LabelWidth
            {
                // Zero when the label on the chosen side is missing.
                get
                {
                    // initial value
                    Unit labelWidth = 0;

                    // If the label is on the left
                    if (CheckBoxPosition == Enumerations.HorizontalAlignmentEnum.Left)
                    {
                        // if this object has a label
                        if (Label != null)
                        {
                            // Set the return value
                            labelWidth = Label.Width;
                        }
                    }
                    else
                    {
                        // If this object has a RightLabel
                        if(RightLabel != null)
                        {
                            // Set the return value
                            labelWidth = RightLabel.Width;
                        }
                    }
                    
                    // return value
                    return labelWidth;
                }
                // Both widths are set so the side can change without losing the width.
                set
                {
                    // if there is a label on the left
                    if(Label!= null)
                    {
                        // Set the value
                        Label.Width = value;
                    }

                    // if there is a label on the right
                    if(RightLabel != null)
                    {
                        // Set the value
                        RightLabel.Width = value;
                    }
                }
            }
            #endregion
 
            #region OnCheckChangedHandler
            /// <summary>
            /// This property gets or sets the value for 'OnCheckChangedHandler'.
            /// </summary>
            public OnCheckChangedHandler OnCheckChangedHandler
            {
                // The callback is invoked by CheckChanged with the current Checked value.
                get { return onCheckChangedHandler; }
                // Stored only in a field, not in view state, so it must be assigned again on every
                // request for CheckChanged to call it.
                set { onCheckChangedHandler = value; }
            }
            #endregion
            
            #region Width
            /// <summary>
            /// This property gets or sets the value for 'Width'.
            /// </summary>
            public Unit Width
            {
                // Zero when the main panel is missing.
                get
                {
                    // initial value
                    Unit width = 0;

                    // if this object has a LabelCheckBoxMainPanel
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the return value
                        width = LabelCheckBoxMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                // No effect when the main panel is missing.
                set
                {
                    // If this object has a LabelCheckBoxMainPanel
                    if (LabelCheckBoxMainPanel != null)
                    {
                        // Set the value
                        LabelCheckBoxMainPanel.Width = value;
                    }
                }
            }
            #endregion
            
            #region LabelCheckBoxMainPanel
            /// <summary>
            /// Set by FindControl. Null if the markup lacks the id, and the size and class members
            /// then do nothing.
            /// </summary>
            protected Panel LabelCheckBoxMainPanel;
            #endregion
 
            #region LabelCheckBoxLeftControlsContainer
            /// <summary>
            /// CheckBoxPosition and Checked use this without a null check, so it must exist in the
            /// markup.
            /// </summary>
            protected Panel LabelCheckBoxLeftControlsContainer;
            #endregion

            #region LabelCheckBoxRightControlsContainer
            /// <summary>
            /// CheckBoxPosition uses this without a null check.
            /// </summary>
            protected Panel LabelCheckBoxRightControlsContainer;
            #endregion

            #region Label
            /// <summary>
            /// The left label. It is null if the markup lacks it.
            /// </summary>
            protected Label Label;
            #endregion

            #region RightLabel
            /// <summary>
            /// The right label, kept in step with Label by the setters.
            /// </summary>
            protected Label RightLabel;
            #endregion

            #region CheckBox
            /// <summary>
            /// The left check box, read when the left container is visible.
            /// </summary>
            protected CheckBox CheckBox;
            #endregion
 
            #region RightCheckBox
            /// <summary>
            /// The right check box, read when the left container is hidden.
            /// </summary>
            protected CheckBox RightCheckBox;
            #endregion
            
            #region onCheckChangedHandler
            /// <summary>
            /// Null means CheckChanged does nothing.
            /// </summary>
            private OnCheckChangedHandler onCheckChangedHandler;
            #endregion
 
        #endregion
        
    }
    #endregion
    
}
