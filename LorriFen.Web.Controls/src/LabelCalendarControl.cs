using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Web;

namespace LorriFen.Web.Controls
{
    #region LabelCalendarControl
    /// <summary>
    /// This control allows the user to select a date from a calendar
    /// </summary>
    public class LabelCalendarControl : WebBaseControl
    {

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// method returns the Page_Load 
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                
            }
            #endregion
            
            #region Clear()
            /// <summary>
            /// method returns the Clear
            /// </summary>
            public void Clear()
            {
                // Clear the Text
                Text = "";

                // This resets the value if this control uses validation
                SelectedDate = System.DateTime.Now;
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

                // Locate the LabelCalendarMainPanel (Whole control is in a panel named 
                // LabelCalendarMainPanel).
                LabelCalendarMainPanel = this.FindControl("LabelCalendarMainPanel") as Panel;

                // Locate the Label
                Label = this.FindControl("Label") as Label;

                // Locate the TextBox
                TextBox = this.FindControl("TextBox") as TextBox;

                // Locate the CalendarButton
                CalendarButton = this.FindControl("CalendarButton") as ImageButton;

                // Locate the CalendarExtender
                CalendarExtender = this.FindControl("CalendarExtender") as CalendarExtender;

                // Load the URL
                string url = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "LorriFen.Web.Controls.Resources.Calendar.png");

                // Set the ImageUrl for the Button
                CalendarButton.ImageUrl = url;
            }
            #endregion

        #endregion
        
        #region Properties

            #region CalendarButtonCssClass
            /// <summary>
            /// This property gets or sets the value for 'CalendarButtonCssClass'.
            /// </summary>
            public string CalendarButtonCssClass
            {
                // Empty string when the button is missing. The setter then does nothing.
                get
                {
                    // initial value
                    string calendarButtonCssClass = "";

                    // If this object has a CalendarButton
                    if (CalendarButton != null)
                    {
                        // Set the return value
                        calendarButtonCssClass = CalendarButton.CssClass;
                    }
                    
                    // return value
                    return calendarButtonCssClass;
                }
                set
                {
                    // If this object has a calendar button
                    if (CalendarButton != null)
                    {
                        // Set the value
                        CalendarButton.CssClass = value;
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
                // Requires LabelCalendarMainPanel to be found in the markup. Both accessors use it
                // without a check.
                get
                {
                    
                    // return value
                    return LabelCalendarMainPanel.CssClass;
                }
                set
                {
                    LabelCalendarMainPanel.CssClass = value;
                }
            }
            #endregion

            #region LabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'LabelCssClass'.
            /// </summary>
            public string LabelCssClass
            {
                // Empty string when the label is missing.
                get
                {
                    // initial value
                    string labelCssClass = "";

                    // If this object has a label
                    if (Label != null)
                    {
                        // return value
                        labelCssClass = Label.CssClass;
                    }
                    
                    // return value
                    return labelCssClass;
                }
                set
                {
                    // If this object has a label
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
                // Empty string when the label is missing, and the setter then ignores the value.
                get
                {
                    // initial value
                    string labelText = "";

                    // if the Label exists
                    if (Label != null)
                    {
                        // Set the return value
                        labelText = Label.Text;
                    }
                    
                    // return value
                    return labelText;
                }
                set
                {
                    // If the label exists
                    if (Label != null)
                    {
                        // Set the value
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
                // Zero when the label is missing.
                get
                {
                    // initial value
                    Unit labelWidth = 0;

                    // if the Label exists
                    if (Label != null)
                    {
                        // Set the return value
                        labelWidth = Label.Width;
                    }
                    
                    // return value
                    return labelWidth;
                }
                set
                {
                    // Verify the label exists
                    if (Label != null)
                    {
                        // Set the value
                        Label.Width = value;
                    }
                }
            }
            #endregion
     
            #region SelectedDate
            /// <summary>
            /// This property gets or sets the value for 'SelectedDate'.
            /// </summary>
            public DateTime SelectedDate
            {
                // An empty box gives 1900-01-01 rather than an exception. Callers must treat that
                // date as "no date".
                get
                {
                    // initial value
                    DateTime selectedDate = new DateTime(1900, 1, 1);

                    // Text that Convert.ToDateTime cannot parse under the current culture is
                    // caught, and the 1900-01-01 default is returned instead. The getter also
                    // needs TextBox to exist; a null TextBox ends up at the same default through
                    // the catch.
                    try
                    {
                        // Get the value in the text box
                        string dateText = TextBox.Text;

                        // if the value exists
                        if(! String.IsNullOrEmpty(dateText))
                        {
                            // Create a date time object from the text
                            selectedDate = Convert.ToDateTime(dateText);
                        }
                    }
                    catch (Exception error)
                    {
                        // for debugging only
                        string temp = error.ToString();
                    }
                    
                    // return value
                    return selectedDate;
                }
                // Writes the short date in the current culture, which is the same culture the
                // getter parses with, so a value set here reads back as that date without its
                // time. Requires TextBox to exist.
                set
                {
                    // Set the value in the text box
                    TextBox.Text = value.ToShortDateString();
                }
            }
            #endregion

            #region Text
            /// <summary>
            /// This property gets or sets the value for 'Text'.
            /// </summary>
            public string Text
            {
                // Same backing text as TextBoxText; both read and write TextBox.Text.
                get
                {
                    // initial value
                    string text = "";

                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the return value
                        text = TextBox.Text;
                    }
                    
                    // return value
                    return text;
                }
                // Setting an empty string makes SelectedDate return 1900-01-01.
                set
                {
                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the value
                        TextBox.Text = value;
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
                // Empty string when the text box is missing.
                get
                {
                    // initial value
                    string textBoxCssClass = "";

                    // if the TextBox Exists
                    if (TextBox != null)
                    {
                        // Set the return value
                        textBoxCssClass = TextBox.CssClass;
                    }
                    
                    // return value
                    return textBoxCssClass;
                }
                set
                {
                    // If he TextBox exists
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
            /// This property gets or sets the value for 'TextBoxText'.
            /// </summary>
            public string TextBoxText
            {
                // Same value as Text.
                get
                {
                    // initial value
                    string textBoxText = "";

                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the return value
                        textBoxText = TextBox.Text;
                    }
                    
                    // return value
                    return textBoxText;
                }
                // No effect when the text box is missing.
                set
                {
                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the value
                        TextBox.Text = value;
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
                // Zero when the text box is missing.
                get
                {
                    // initial value
                    Unit textBoxWidth = 0;

                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the return value
                        textBoxWidth = TextBox.Width;
                    }
                    
                    // return value
                    return textBoxWidth;
                }
                set
                {
                    // if the TextBox exists
                    if (TextBox != null)
                    {
                        // Set the TextBox width
                        TextBox.Width = value;
                    }
                }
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

                    // if this object has a LabelCalendarMainPanel
                    if (LabelCalendarMainPanel != null)
                    {
                        // Set the return value
                        width = LabelCalendarMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                // No effect when the main panel is missing.
                set
                {
                    // If this object has a LabelCalendarMainPanel
                    if (LabelCalendarMainPanel != null)
                    {
                        // Set the value
                        LabelCalendarMainPanel.Width = value;
                    }
                }
            }
            #endregion

            #region LabelCalendarMainPanel
            /// <summary>
            /// Set by FindControl in FrameworkInitialize. CssClass requires it to be found.
            /// </summary>
            protected Panel LabelCalendarMainPanel;
            #endregion

            #region Label
            /// <summary>
            /// Null if the markup has no control with id Label; the label members check for that.
            /// </summary>
            protected Label Label;
            #endregion
   
            #region TextBox
            /// <summary>
            /// Holds the date as text. SelectedDate's setter and Clear depend on it existing.
            /// </summary>
            protected TextBox TextBox;
            #endregion
       
            #region CalendarButton
            /// <summary>
            /// FrameworkInitialize sets its image without a null check, so the markup must contain
            /// CalendarButton.
            /// </summary>
            protected ImageButton CalendarButton;
            #endregion
       
            #region CalendarExtender
            /// <summary>
            /// Found only by id. Its settings come from the embedded markup.
            /// </summary>
            protected CalendarExtender CalendarExtender;
            #endregion
   
        #endregion

    }
    #endregion

}
