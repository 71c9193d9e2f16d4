#region using statements

using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace LorriFen.Web.Controls
{
    #region class LabelLabelControl
    /// <summary>
    /// This class is used for the LabelLabelControl
    /// </summary>
    public partial class LabelLabelControl : WebBaseControl
    {
        #region Methods
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is used for the Page Load
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
        
            }
            #endregion

            #region FrameworkInitialize()
            /// <summary>
            /// This method is used to initialize a new instance of the Control.
            /// </summary>
            protected override void FrameworkInitialize()
            {
                // The base must build the child controls before the lookups below can find them.
                base.FrameworkInitialize();

                // Look up all controls by their variable name, and assign them to the local variables
                this.LabelLabelMainPanel = this.FindControl("LabelLabelMainPanel") as Panel;
                // A missing caption leaves this null, and the Label properties then fall back to
                // defaults.
                this.Label = this.FindControl("Label") as Label;
                // Holds the displayed value. Text, IntValue and the ValueLabel properties all read
                // it.
                this.ValueLabel = this.FindControl("ValueLabel") as Label;

            }
            #endregion

        #endregion

        #region Properties

            #region CssClass
            /// <summary>
            /// This property gets or sets the value for 'CssClass'.
            /// </summary>
            public string CssClass
            {
                // Reads the outer panel without a null check, so it needs the panel to exist.
                get
                {
                    // Returns the outer panel's class.
                    return this.LabelLabelMainPanel.CssClass;
                }
                // Sets the outer panel's class and has no null check.
                set
                {
                    // Styles the whole control rather than either label.
                    LabelLabelMainPanel.CssClass = value;
                }
            }
            #endregion

           #region Enabled
            /// <summary>
            /// This property gets or sets the value for 'Enabled'.
            /// </summary>
            public bool Enabled
            {
                // False when the outer panel is missing.
                get
                {
                    // initial value
                    bool enabled = false;

                    // if the LabelLabelMainPanel object is valid
                    if (LabelLabelMainPanel != null)
                    {
                        // return the value for 'Enabled' from the main panel 
                        enabled = LabelLabelMainPanel.Enabled;
                    }

                    // return value
                    return enabled;
                }
                // Disabling the panel disables both labels inside it.
                set
                {
                    // if the LabelLabelMainPanel object is valid
                    if (LabelLabelMainPanel != null)
                    {
                        // Pass the call to the main panel
                        LabelLabelMainPanel.Enabled = value;
                    }
                }
            }
             #endregion           

            #region HasIntValue
            /// <summary>
            /// This property returns true if this instance has an 'IntValue'.
            /// </summary>
            public bool HasIntValue
            {
                // Only positive numbers count. Empty text gives 0, unparsable text gives -1, and
                // both give false, as does a literal "0" or any negative value.
                get
                {
                    // initial value
                    bool hasIntValue = (this.IntValue > 0);

                    // return value
                    return hasIntValue;
                }
            }
            #endregion
		
            #region HasText
            /// <summary>
            /// This property returns true if this object has a 'Text'.
            /// </summary>
            public bool HasText
            {
                // True for any non-empty text, including whitespace.
                get
                {
                    // initial value
                    bool hasText = !String.IsNullOrEmpty(this.Text);
                    
                    // return value
                    return hasText;
                }
            }
            #endregion
		
            #region IntValue
            /// <summary>
            /// This property returns the Int Value of this string
            /// </summary>
            public int IntValue
            {
                // gets the int value of this string
                get
                {
                    // initial value
                    int intValue = 0;
                    // Receives the TryParse output. It is only copied to the return value on
                    // success.
                    int outIntValue = 0;
                    // Distinguishes the two fallbacks: empty text returns 0, while non-empty text
                    // that does not parse (for example "12a" or a value beyond Int32 range)
                    // returns -1.
                    bool success = false;
                    
                    // If the value label has text
                    if (this.HasText)
                    {
                        // try to convert the string to an int
                        success = Int32.TryParse(this.Text, out outIntValue);
                        
                        // if the the string is an int
                        if (success)
                        {
                            // set as the return value
                            intValue = outIntValue;
                        }
                        else
                        { 
                            // set the return value
                            intValue = -1;
                        }
                    }
                    
                    // return int value
                    return intValue;
                }
            }
            #endregion
		
            #region LabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'Label CssClass'.
            /// </summary>
            public string LabelCssClass
            {
                // Empty string when the caption label is missing.
                get
                {
                    // initial value
                    string labelCssClass = "";

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the value for 'LabelCssClass' 
                        labelCssClass = Label.CssClass;
                    }
                        
                        // return value
                        return labelCssClass;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the Label object is valid
                    if (Label != null)
                    {
                        // Set the value
                        Label.CssClass = value;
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
                // Empty string when the caption label is missing.
                get
                {
                    // initial value
                    string labelText = "";

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the value for 'LabelText'
                        labelText = this.Label.Text;
                    }

                    // return value
                    return labelText;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the this.Label object is valid
                    if (Label != null)
                    {
                        // set the value
                        Label.Text = value;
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
                // Zero Unit when the caption label is missing.
                get
                {
                    // initial value
                    Unit labelWidth = 0;

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the Width of the Label
                        labelWidth = this.Label.Width;
                    }

                        // return value
                        return labelWidth;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the Label object is valid
                    if (this.Label != null)
                    {
                        // Pass the call to the Label
                        this.Label.Width = value;                        
                    }
                }
            }
            #endregion

            #region Text
            /// <summary>
            /// This property gets or sets the value for 'Text'.
            /// </summary>
            public string Text
            {
                // The same value as ValueLabelText. Both read ValueLabel.
                get
                {
                    // initial value
                    string text = "";

                    // if the ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // return the value for 'Text' 
                        text = ValueLabel.Text;
                    }

                    // return value
                    return text;
                }
                // Ignored when the value label is missing.
                set
                {
                    // if the ValueLabel object is valid
                    if (this.ValueLabel != null)
                    {
                        // Pass the call to the ValueLabel
                        this.ValueLabel.Text = value;
                    }
                }
            }
            #endregion

            #region ValueLabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'ValueLabel CssClass'.
            /// </summary>
            public string ValueLabelCssClass
            {
                // Empty string when the value label is missing.
                get
                {
                    // initial value
                    string valueLabelCssClass = "";

                    // if the ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // return the value for 'ValueLabelCssClass' 
                        valueLabelCssClass = ValueLabel.CssClass;
                    }
                        
                        // return value
                        return valueLabelCssClass;
                }
                // Ignored when the value label is missing.
                set
                {
                    // if the ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // Set the value
                        ValueLabel.CssClass = value;
                    }
                }
            }
            #endregion

            #region ValueLabelText
            /// <summary>
            /// This property gets or sets the value for 'ValueLabelText'.
            /// </summary>
            public string ValueLabelText
            {
                // The same value as Text.
                get
                {
                    // initial value
                    string valueLabelText = "";

                    // if the ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // return the value for 'ValueLabelText'
                        valueLabelText = this.ValueLabel.Text;
                    }

                    // return value
                    return valueLabelText;
                }
                // Writes the same label as Text.
                set
                {
                    // if the this.ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // set the value
                        ValueLabel.Text = value;
                    }
                }
            }
            #endregion

            #region ValueLabelWidth
            /// <summary>
            /// This property gets or sets the value for 'ValueLabelWidth'.
            /// </summary>
            public Unit ValueLabelWidth
            {
                // Zero Unit when the value label is missing.
                get
                {
                    // initial value
                    Unit valueLabelWidth = 0;

                    // if the ValueLabel object is valid
                    if (ValueLabel != null)
                    {
                        // return the Width of the ValueLabel
                        valueLabelWidth = this.ValueLabel.Width;
                    }

                        // return value
                        return valueLabelWidth;
                }
                // Ignored when the value label is missing.
                set
                {
                    // if the ValueLabel object is valid
                    if (this.ValueLabel != null)
                    {
                        // Pass the call to the ValueLabel
                        this.ValueLabel.Width = value;                        
                    }
                }
            }
            #endregion

            #region Width
            /// <summary>
            /// This property returns the Width property of the LabelLabelMainPanel control
            /// </summary>
            public Unit Width
            {
                // Width of the outer panel, independent of the two label widths.
                get
                {
                    // Create the return value
                    Unit width = 0;

                    // If the LabelLabelMainPanel is valid
                    if (LabelLabelMainPanel != null)
                    {
                        // Set the return value
                        width = LabelLabelMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the Control is valid
                    if (this.LabelLabelMainPanel != null)
                    {
                        // Assign the value from the parent first
                        this.LabelLabelMainPanel.Width = value;
                    }
                }
            }
            #endregion

        #endregion
    }
    #endregion

}
