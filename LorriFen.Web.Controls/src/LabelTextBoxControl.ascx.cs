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
    #region class LabelTextBoxControl
    /// <summary>
    /// This class is used for the LabelTextBoxControl
    /// </summary>
    public partial class LabelTextBoxControl : WebBaseControl
    {
        #region Methods
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is used for the Page Load
            /// </summary>
            public void Page_Load(object sender, EventArgs e)
            {
                
            }
            #endregion

            #region TextChanged(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the textChanged event is fired by the inner control.
            /// </summary>
            public void TextChanged(object sender, EventArgs e)
            {
                // Store this value
                this.StoreValue();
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
                this.LabelTextBoxMainPanel = this.FindControl("LabelTextBoxMainPanel") as Panel;
                // A missing caption leaves this null, and the Label properties then fall back to
                // defaults.
                this.Label = this.FindControl("Label") as Label;
                // The TextBox is used directly below, so it must exist in the markup.
                this.TextBox = this.FindControl("TextBox") as TextBox;

                // Assign events
                this.TextBox.TextChanged += new EventHandler(TextChanged);
            } 
            #endregion

            #region GetLabel()
            /// <summary>
            /// This method returns the Label for this control
            /// </summary>
            public Label GetLabel()
            {
                // Pass the call to the label
                return Label;
            }
            #endregion

            #region GetTextBoxValue()
            /// <summary>
            /// This method returns the TextBoxValue
            /// </summary>
            public string GetTextBoxValue()
            {
                // initial value
                string textBoxValue = "";

                // if the internal value is valid
                if (this.HasInternalValue)
                {
                    // Use this value
                    textBoxValue = this.InternalValue;
                }
                else
                {
                    // use the text property of the textbox
                    textBoxValue = this.Text;
                }

                // return value
                return textBoxValue;
            }
            #endregion

            #region SetFocusToTextBox()
            /// <summary>
            /// This method returns the Focus to TextBox
            /// </summary>
            public void SetFocusToTextBox()
            {
                // Pass the call on to the System Control
                TextBox.Focus();
            }
            #endregion

            #region StoreValue()
            /// <summary>
            /// This method stores the value
            /// </summary>
            internal void StoreValue()
            {
                // Store this value
                this.InternalValue = this.Text;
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
                // No null check, so it needs the outer panel to exist.
                get
                {
                    // Returns the outer panel's class.
                    return LabelTextBoxMainPanel.CssClass;
                }
                // Sets the outer panel's class and has no null check.
                set
                {
                    // Styles the whole control.
                    LabelTextBoxMainPanel.CssClass = value;
                }
            }
            #endregion

		   #region DoubleValue
		    /// <summary>
		    /// This property returns the Double Value of this string
		    /// </summary>
		    public double DoubleValue
		    {
		        // gets the double value of this string
		        get
		        {
		            // initial value
		            double doubleValue = 0;
		            // Receives the TryParse output. It is only used on success. Parsing follows
		            // the current culture, so "1,5" and "1.5" can give different results.
		            double outDoubleValue = 0;
		            // Empty text returns 0, while text that does not parse returns -1. A real -1
		            // entry therefore looks like a failure.
		            bool success = false;
		            
		            // If the textbox has text
		            if (this.HasText)
		            {
		                // try to convert the string to a double
		                success = Double.TryParse(this.Text, out outDoubleValue);
		
		                // if the the string is a double
		                if (success)
		                {
		                    // set as the return value
		                    doubleValue = outDoubleValue;
		                }
		                else
		                {
		                    // set the return value
		                    doubleValue = -1;
		                }
		            }
		            
		            // return double value
		            return doubleValue;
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

                    // if the LabelTextBoxMainPanel object is valid
                    if (LabelTextBoxMainPanel != null)
                    {
                        // return the value for 'Enabled' from the main panel 
                        enabled = LabelTextBoxMainPanel.Enabled;
                    }

                    // return value
                    return enabled;
                }
                // Disabling the panel also disables the caption and the box.
                set
                {
                    // if the LabelTextBoxMainPanel object is valid
                    if (LabelTextBoxMainPanel != null)
                    {
                        // Pass the call to the main panel
                        LabelTextBoxMainPanel.Enabled = value;
                    }
                }
            }
             #endregion

            #region HasInternalValue
            /// <summary>
            /// This property returns true if this instance has an 'InternalValue'.
            /// </summary>
            public bool HasInternalValue
            {
                // An empty stored value counts as absent, so GetTextBoxValue then falls back to
                // the live text.
                get
                {
                    // initial value
                    bool hasInternalValue = (!String.IsNullOrEmpty(this.InternalValue));

                    // return value
                    return hasInternalValue;
                }
            }
            #endregion

		    #region HasIntValue
            /// <summary>
            /// This property returns true if this instance has an 'IntValue'.
            /// </summary>
            public bool HasIntValue
            {
                // Only values above zero count. Empty text (0), unparsable text (-1), "0" and
                // negatives all give false.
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
		
		   #region Height
            /// <summary>
            /// This property returns the Height property of the LabelTextBoxMainPanel control
            /// </summary>
            public Unit Height
            {
                // Height of the outer panel, independent of TextBoxHeight.
                get
                {
                    // Create the return value
                    Unit height = 0;

                    // If the LabelTextBoxMainPanel is valid
                    if (LabelTextBoxMainPanel != null)
                    {
                        // Set the return value
                        height = LabelTextBoxMainPanel.Height;
                    }
                    
                    // return value
                    return height;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the LabelTextBoxMainPanel is valid
                    if (this.LabelTextBoxMainPanel != null)
                    {
                        // Assign the value from the parent first
                        this.LabelTextBoxMainPanel.Height = value;
                    }                        
                }
            }
            #endregion

            #region InternalValue
            /// <summary>
            /// This method gets or sets the InternalValue
            /// </summary>
            public string InternalValue
            {
                // Returns an empty string when nothing has been stored.
                get
                {
                    // initial value
                    string internalValue = "";

                    // if the value for InternalValue is valid
                    if (this.ViewState["InternalValue"] != null)
                    {
                        // Set the value to return
                        internalValue = (string) this.ViewState["InternalValue"];
                    }

                    // return value
                    return internalValue;
                }
                // Unlike the password control, this stores any value, including null or empty, so
                // assigning "" clears it.
                set
                {
                    // Set the value
                    this.ViewState["InternalValue"] = value;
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
		            // Receives the TryParse output. It is only used on success.
		            int outIntValue = 0;
		            // Empty text returns 0, while non-numeric or overflowing text returns -1.
		            bool success = false;
		            
		            // If the textbox has text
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
                        labelCssClass = this.Label.CssClass;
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
                    if (Label != null)
                    {
                        // Pass the call to the Label
                        Label.Width = value;                        
                    }
                }
            }
            #endregion

            #region MaxLength
            /// <summary>
            /// This property gets or sets the value for 'MaxLength'.
            /// </summary>
            public int MaxLength
            {
                // No null check, so it needs the TextBox to exist. A value of 0 means no limit.
                get { return TextBox.MaxLength; }
                // Sets the TextBox limit directly.
                set { TextBox.MaxLength = value; }
            }
            #endregion

            #region Multiline
            /// <summary>
            /// This property gets or sets the value for 'Multiline'.
            /// </summary>
            public bool Multiline
            {
                // True only in MultiLine mode. Password mode reads as false.
                get
                {
                    // initial value
                    bool multiline = false;

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Return the value from the TextMode
                        multiline = (TextBox.TextMode == TextBoxMode.MultiLine);
                    }

                    // return value
                    return multiline;
                }
                // True selects MultiLine and false selects SingleLine, so setting false also
                // replaces Password mode.
                set
                {
                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // If the value is true
                        if (value)
                        {
                            // Set the TextMode
                            TextBox.TextMode = TextBoxMode.MultiLine;
                        }
                        else
                        {
                            // Set to single line
                            TextBox.TextMode = TextBoxMode.SingleLine;
                        }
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
                // The live posted text. GetTextBoxValue prefers the stored InternalValue when it
                // is non-empty.
                get
                {
                    // initial value
                    string text = "";

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // return the value for 'Text' 
                        text = this.TextBox.Text;
                    }

                    // return value
                    return text;
                }
                // Changes only the box, not InternalValue.
                set
                {
                    // if the TextBox object is valid
                    if (this.TextBox != null)
                    {
                        // Pass the call to the TextBox
                        this.TextBox.Text = value;
                    }
                }
            }
            #endregion

            #region TextBoxCssClass
            /// <summary>
            /// This property gets or sets the value for 'TextBoxCssClass'.
            /// </summary>
            public string TextBoxCssClass
            {
                // Empty string when the TextBox is missing.
                get
                {
                    // initial value
                    string textBoxCssClass = "";

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Get the value
                        textBoxCssClass = TextBox.CssClass;
                    }

                    // return value
                    return textBoxCssClass;
                }
                // Ignored when the TextBox is missing.
                set
                {
                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Set the value
                        TextBox.CssClass = value;
                    }
                }
            }
            #endregion

            #region TextBoxHeight
            /// <summary>
            /// This property gets or sets the value for 'TextBoxHeight'.
            /// </summary>
            public Unit TextBoxHeight
            {
                // Zero Unit when the TextBox is missing.
                get
                {
                    // initial value
                    Unit textBoxHeight = 0;

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Get the Height of the TextBox
                        textBoxHeight = TextBox.Height;
                    }

                    // return value
                    return textBoxHeight;
                }
                // Height is applied only in MultiLine mode, so Multiline must be set to true
                // before TextBoxHeight. In the other order the height is dropped.
                set
                {
                    // If Multiline is true, and the TextBox object is valid
                    if ((TextBox != null) && (this.Multiline))
                    {
                        // Set the value for height
                        TextBox.Height = value;
                    }
                }
            }
            #endregion

            #region TextBoxText
            /// <summary>
            /// This property returns the TextBoxText value
            /// </summary>
            public string TextBoxText
            {
                // The same value as Text.
                get
                {
                    // initial value
                    string textBoxText = "";

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // return the Text from the TextBox
                        textBoxText = this.TextBox.Text;
                    }

                    // return value
                    return textBoxText;
                }
                // Writes the same box as Text.
                set
                {
                    // If the TextBox is valid
                    if (this.TextBox != null)
                    {
                        // Pass the call to the Textbox
                        this.TextBox.Text = value;
                    }
                }
            }
            #endregion

           #region TextBoxWidth
            /// <summary>
            /// This property gets or sets the value for 'TextBoxWidth'.
            /// </summary>
            public Unit TextBoxWidth
            {
                // Zero Unit when the TextBox is missing.
                get
                {
                    // initial value
                    Unit textBoxWidth = 0;

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Get the Width of the TextBox
                        textBoxWidth = TextBox.Width;
                    }

                    // return value
                    return textBoxWidth;
                }
                // Ignored when the TextBox is missing.
                set
                {
                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Set the value for the TextBox width
                        TextBox.Width = value;
                    }
                }
            }
            #endregion

            #region Width
            /// <summary>
            /// This property returns the Width property of the LabelTextBoxMainPanel control
            /// </summary>
            public Unit Width
            {
                // Width of the outer panel, separate from TextBoxWidth and LabelWidth.
                get
                {
                    // Create the return value
                    Unit width = 0;

                    // If the LabelTextBoxMainPanel is valid
                    if (LabelTextBoxMainPanel != null)
                    {
                        // Set the return value
                        width = LabelTextBoxMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the LabelTextBoxMainPanel is valid
                    if (this.LabelTextBoxMainPanel != null)
                    {
                        // Assign the value from the parent first
                        this.LabelTextBoxMainPanel.Width = value;
                    }                        
                }
            }
            #endregion

        #endregion
    }
    #endregion

}
