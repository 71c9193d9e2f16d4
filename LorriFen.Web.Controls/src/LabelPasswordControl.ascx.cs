#region using statements

using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using LorriFen.Web.Enumerations;
using LorriFen.Web.Util;

#endregion

namespace LorriFen.Web.Controls
{
    #region class LabelPasswordControl
    /// <summary>
    /// This class is used for the LabelPasswordControl
    /// </summary>
    public partial class LabelPasswordControl : WebBaseControl
    {
        #region Private Variables
        /// <summary>
        /// Callback slot for text changes. It is kept only in a field, so it must be assigned on
        /// every request. TextChanged in this class stores the value and passes the text to it.
        /// </summary>
        private OnTextChangedCallBack textChangedHandler;
        #endregion

        #region Methods
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is used for the Page Load
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // Pass the checks along
                this.PasswordStrength.StrengthStyles = "passwordstrengthweak;passwordstrengthgood;passwordstrengthstrong;";
                // Each list here is split by ';' and has one entry per strength level, in the same
                // order as StrengthStyles. The two lists must keep the same number of entries.
                this.PasswordStrength.TextStrengthDescriptions = "Weak;Good;Strong!;";

                // keep a stored password encrypted in the view state on every round trip
                if ((this.HasInternalPassword) && (this.Page != null))
                {
                    // A password already held in view state is kept encrypted on every postback,
                    // not only on the request that stored it.
                    this.Page.RegisterRequiresViewStateEncryption();
                }
            }
            #endregion

            #region TextChanged(object sender, EventArgs e)
            /// <summary>
            /// This method is called when the Text of the inner control changes
            /// </summary>
            protected void TextChanged(object sender, EventArgs e)
            {
                // Store this value
                this.StoreValue();

                // If the parent control wants notification, pass the text up
                if (this.HasTextChangedHandler)
                {
                    this.TextChangedHandler(this, this.Text);
                }
            }
            #endregion

            #region ClearValue()
            /// <summary>
            /// This method Clears the value stored in this control and the
            /// displayed text is cleared.
            /// </summary>
            public void ClearValue()
            {
                // clear the internal value
                this.ViewState["InternalPassword"] = null;
                
                // clear the text box also
                this.Text = "";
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
                // The TextBox is used directly below to attach the handler, so it must exist in
                // the markup.
                this.TextBox = this.FindControl("TextBox") as TextBox;
                // The strength extender. Page_Load sets its styles without a null check, so it
                // must exist too.
                this.PasswordStrength = this.FindControl("PasswordStrength") as AjaxControlToolkit.PasswordStrength;

                // Create the Events
                this.TextBox.TextChanged += new EventHandler(TextChanged);
            } 
            #endregion            

            #region GetPasswordStrength(string password)
            /// <summary>
            /// This method returns the Password Strength
            /// </summary>
            public static string GetPasswordStrength(string password)
            {
                // initial value
                string score = "blank";
                
                // get the password strength
                PasswordScore passwordScore = PasswordAdvisor.CheckStrength(password);
                
                // get the score
                score = passwordScore.ToString().Replace("Very", "Very ");
                
                // based on the score
                switch (passwordScore)
                {
                    // Keeps the enum name "Blank".
                    case PasswordScore.Blank:
                        break;

                    // Keeps "Weak". The same applies to any name with "Very" in it, which becomes,
                    // for example, "VeryWeak" to "Very Weak".
                    case PasswordScore.Weak:
                        // Nothing to change
                        break;

                    // Overrides the enum name with a fixed word.
                    case PasswordScore.Good:
                        // Matches the second entry of TextStrengthDescriptions.
                        score = "Good";
                        // Other scores fall through with their spaced name.
                        break;

                    // Strong gets an exclamation mark, matching "Strong!" in the descriptions.
                    case PasswordScore.Strong:
                        // Appends to the name, giving "Strong!". A score such as VeryStrong is not
                        // this case, so it stays "Very Strong".
                        score += "!";
                        // Any score not listed keeps its spaced enum name.
                        break;
                }

                // return value
                return score;
            }
            #endregion

            #region GetPasswordValue()
            /// <summary>
            /// This method returns the Password value
            /// </summary>
            public string GetPasswordValue()
            {
                // initial value
                string passwordValue = "";

                // if we have the password
                if (this.HasInternalPassword)
                {
                    // return this value
                    passwordValue = this.InternalPassword;
                }
                else
                {
                    // return the value in the object
                    passwordValue = this.Text;
                }

                // return value
                return passwordValue;
            }
            #endregion

            #region SetFocusToTextBox()
            /// <summary>
            /// This method returns the Focus to TextBox
            /// </summary>
            internal void SetFocusToTextBox()
            {
                // Pass the call on to the System Control
                TextBox.Focus();
            }
            #endregion

            #region StoreValue()
            /// <summary>
            /// This method stores the value
            /// </summary>
            public void StoreValue()
            {
                // Keep the value in the control state instead of the rendered markup
                this.InternalPassword = this.Text;
                
            }
            #endregion

        #endregion

        #region Properties

            #region CssClass
            /// <summary>
            /// This property returns the CssClass value
            /// </summary>
            public string CssClass
            {
                // Empty string when the outer panel is missing.
                get
                {
                    // initial value
                    string cssClass = "";

                    // if the LabelTextBoxMainPanel object is valid
                    if (LabelTextBoxMainPanel != null)
                    {
                        // return the CssClass from the Main Panel
                        cssClass = this.LabelTextBoxMainPanel.CssClass;
                    }

                    // return value
                    return cssClass;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the LabelTextBoxMainPanel is valid
                    if (this.LabelTextBoxMainPanel != null)
                    {
                        // Pass the call to the main panel
                        this.LabelTextBoxMainPanel.CssClass = value;
                    }                        
                }
            }
           #endregion

            #region HasInternalPassword
            /// <summary>
            /// This property returns true if this instance has an 'InternalPassword'.
            /// </summary>
            public bool HasInternalPassword
            {
                // False for both a missing and an empty stored password, because the setter never
                // stores an empty one.
                get
                {
                    // initial value
                    bool hasInternalPassword = (!String.IsNullOrEmpty(this.InternalPassword));

                    // return value
                    return hasInternalPassword;
                }
            }
            #endregion

            #region HasTextChangedHandler
            /// <summary>
            /// This property returns true if the TextChangedHandler is not null
            /// </summary>
            public bool HasTextChangedHandler
            {
                // True once a callback has been assigned on this request.
                get
                {
                    // initial value
                    bool hasTextChangedHandler = (this.TextChangedHandler != null);

                    // return value
                    return hasTextChangedHandler;
                }
            }
            #endregion


           #region InternalPassword
            /// <summary>
            /// This method gets or sets the InternalPassword
            /// </summary>
            public string InternalPassword
            {
                // Returns an empty string when nothing has been stored. ClearValue sets the entry
                // to null, which also gives an empty string here.
                get
                {
                    // initial value
                    string internalValue = "";

                    // if the value for InternalPassword is valid
                    if (this.ViewState["InternalPassword"] != null)
                    {
                        // Set the value to return
                        internalValue = (string) this.ViewState["InternalPassword"];
                    }

                    // return value
                    return internalValue;
                }
                // Null or empty values are ignored, so assigning "" never clears a stored
                // password. Use ClearValue for that.
                set
                {
                    // IF the value is valid
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Kept in view state so it survives postbacks where the password box
                        // itself renders empty.
                        this.ViewState["InternalPassword"] = value;

                        // the view state holding the password is encrypted
                        if (this.Page != null)
                        {
                            // Marks the page so that this request's view state, which now holds
                            // the password, is encrypted.
                            this.Page.RegisterRequiresViewStateEncryption();
                        }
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
            /// This property returns the LabelText value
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
                // Returns 0 when the TextBox is missing. For TextBox, 0 also means no limit.
                get
                {
                    // initial value
                    int maxLength = 0;

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Returns the TextBox's own limit.
                        return this.TextBox.MaxLength;
                    }
                        
                    // return value
                    return maxLength;
                }
                // Ignored when the TextBox is missing.
                set
                {
                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // Pass the call to the TextBox
                        TextBox.MaxLength = value;                        
                    }
                }
            }
            #endregion

            #region PasswordMode
            /// <summary>
            /// This property gets or sets the value for 'PasswordMode'.
            /// </summary>
            public bool PasswordMode
            {
                // True only when the TextBox is currently in Password mode.
                get
                {
                    // initial value
                    bool passwordMode = false;

                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // If this is a password mode
                        if (TextBox.TextMode == TextBoxMode.Password)
                        {
                            // set the return value
                            passwordMode = true;
                        }
                    }
                    
                    // return value
                    return passwordMode;
                }
                // Only false has an effect: it switches the box to SingleLine. Setting true leaves
                // the current mode as it is.
                set
                {
                    // if the TextBox object is valid
                    if (TextBox != null)
                    {
                        // If Passwordmode is not true
                        if (!value)
                        {
                            // Set to single line
                            TextBox.TextMode = TextBoxMode.SingleLine;
                        }
                    }
                }
            }
            #endregion

            #region PasswordStrengthEnabled
            /// <summary>
            /// This property returns the PasswordStrengthEnabled value
            /// </summary>
            public bool PasswordStrengthEnabled
            {
                // False when the extender is missing.
                get
                {
                    // initial value
                    bool passwordStrengthEnabled = false;

                    // If the PasswordStrength object is valid
                    if (PasswordStrength != null)
                    {
                        // Get the value
                        passwordStrengthEnabled = PasswordStrength.Enabled;
                    }

                    // return value
                    return passwordStrengthEnabled;
                }
                // Ignored when the extender is missing.
                set
                {
                    // If the PasswordStrength object is valid
                    if (PasswordStrength != null)
                    {
                        // Set the value
                        PasswordStrength.Enabled = value;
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
                // The text posted back in the box. GetPasswordValue prefers the stored copy
                // whenever one exists.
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
                // Changes only the box, not InternalPassword.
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

            #region TextChangedHandler
            /// <summary>
            /// This property gets or sets the TextChangedHandler
            /// </summary>
            public OnTextChangedCallBack TextChangedHandler
            {
                // Null unless the host page assigned a callback on this request.
                get
                {
                    // return value
                    return textChangedHandler;
                }
                // Assigning null removes the callback.
                set
                {
                    // assign value
                    textChangedHandler = value;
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
