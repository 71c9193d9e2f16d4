using System;

using CountWidgetWeb.Members;
using LorriFen.Widgets.Shared.Interfaces;

// Web Controls
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CountWidgetWeb.Controls
{
    /// <summary>
    /// A link button that reports its clicks to a parent through the ClickHandler delegate, passing
    /// its ButtonNumber and current text.
    /// </summary>
    public class WebButtonControl : System.Web.UI.UserControl
    {

        #region Memmbers

            // This delegate is called when the click handler occurs.
            private ButtonClickHandler clickHandler;

        #endregion

        #region Controls

            // controls on this user control
            protected Panel WebButtonMainPanel;
            protected LinkButton Button;

        #endregion

        #region Methods

            #region Button_Click(object sender, EventArgs e)
            /// <summary>
            /// This method is called in response to the button getting clicked
            /// </summary>
            public void Button_Click(object sender, EventArgs e)
            {
                // if the ClickHandler is used
                if (HasClickHandler)
                {
                    // Call the method on the parent
                    ClickHandler(ButtonNumber, ButtonText);
                }
            }
            #endregion
            
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// The Click event is wired on every request, because event subscriptions are not kept
            /// across requests and a postback's click is raised after Page_Load. The mouse-over
            /// attributes are set only on the first request; the button's attribute collection is
            /// kept in view state on later postbacks.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // Hook up the click handler
                Button.Click += new EventHandler(Button_Click);

                // if this is the first time through
                if (!IsPostBack)
                {
                    // Set up the mouse over effects
                    SetupMouseOverEffects();

                }
            }
            #endregion
            
            #region SetupMouseOverEffects()
            /// <summary>
            /// This method Setup Mouse Over Effects
            /// </summary>
            public void SetupMouseOverEffects()
            {
                // Add the underline effect
                Button.Attributes["onmouseover"] = "this.style.textDecoration='underline'";

                // Remove the underline attribute after the mouse leaves
                Button.Attributes["onmouseout"] = "this.style.textDecoration='none'";

            }
            #endregion
        
        #endregion

        #region Properties

            #region ButtonCssClass
            /// <summary>
            /// This property gets or sets the value for 'ButtonCssClass'.
            /// </summary>
            public string ButtonCssClass
            {
                get
                {
                    // initial value
                    string buttonCssClass = "";
            
                    // if the Button object exists
                    if (Button != null)
                    {
                        // get value
                        buttonCssClass = Button.CssClass;
                    }
                        
                    // return value
                    return buttonCssClass;
                }
                set
                {
                    // if the Button object exists
                    if (Button != null)
                    {
                        // Set value
                        Button.CssClass = value;
                    }
                }
            }
            #endregion
            
            #region ButtonNumber
            /// <summary>
            /// This property gets or sets the ButtonNumber assigned to this button.
            /// </summary>
            public int ButtonNumber
            {
                // 0 when never set. The parent tells buttons apart by this number, so each button
                // in one group needs its own.
                get
                {
                    // initial value
                    int buttonNumber = 0;

                    // if the local member exists
                    if (this.ViewState["ButtonNumber"] != null)
                    {
                        // assign value
                        buttonNumber = (int)this.ViewState["ButtonNumber"];
                    }

                    // return value
                    return buttonNumber;
                }
                // Kept in view state, so the number survives postbacks.
                set
                {
                    // Store the value
                    this.ViewState["ButtonNumber"] = value;
                }
            }
            #endregion
            
            #region ButtonText
            /// <summary>
            /// This property gets or sets the value for 'ButtonText'.
            /// </summary>
            public string ButtonText
            {
                // Read from the LinkButton, so it reflects whatever text the button currently
                // shows; empty before the button exists.
                get
                {
                    // initial value
                    string buttonText = "";
            
                    // if the Button object exists
                    if (Button != null)
                    {
                        // get value
                        buttonText = Button.Text;
                    }
                        
                    // return value
                    return buttonText;
                }
                // Has no effect when the Button is not there yet.
                set
                {
                    // if the Button object exists
                    if (Button != null)
                    {
                        // Set value
                        Button.Text = value;
                    }
                }
            }
            #endregion

            #region ClickHandler
            /// <summary>
            /// This property gets or sets the value of _ClickHandler
            /// </summary>
            public ButtonClickHandler ClickHandler
            {
                // A plain field rather than view state, so it is null at the start of every
                // request. The parent must set it again on each request, or clicks are dropped.
                get
                {
                    // Return value
                    return this.clickHandler;
                }

                set
                {
                    this.clickHandler = value;
                }
            }
            #endregion

            #region HasButtonNumber
            /// <summary>
            /// This property returns true if this object has a 'ButtonNumber'.
            /// </summary>
            public bool HasButtonNumber
            {
                // True only for numbers above 0.
                get
                {
                    // initial value
                    bool hasButtonNumber = (this.ButtonNumber > 0);
                    
                    // return value
                    return hasButtonNumber;
                }
            }
            #endregion
            
            #region HasButtonText
            /// <summary>
            /// This property returns true if this object has a 'ButtonText'.
            /// </summary>
            public bool HasButtonText
            {
                get
                {
                    // initial value
                    bool hasButtonText = (!String.IsNullOrEmpty(this.ButtonText));
                    
                    // return value
                    return hasButtonText;
                }
            }
            #endregion

            #region HasClickHandler
            /// <summary>
            /// This property returns true if this object has a 'ClickHandler'.
            /// </summary>
            public bool HasClickHandler
            {
                // Button_Click calls the handler only when this is true; otherwise the click does
                // nothing.
                get
                {
                    // initial value
                    bool hasClickHandler = (ClickHandler != null);

                    // return value
                    return hasClickHandler;
                }
            }
            #endregion

            #region CssClass
            /// <summary>
            /// This property gets or sets the value for 'CssClass'.
            /// </summary>
            public string CssClass
            {
                // Styles the outer panel; ButtonCssClass styles the link itself.
                get
                {
                    // initial value
                    string cssClass = "";
            
                    // if the WebButtonMainPanel object exists
                    if (WebButtonMainPanel != null)
                    {
                        // get value
                        cssClass = WebButtonMainPanel.CssClass;
                    }
                        
                    // return value
                    return cssClass;
                }
                set
                {
                    // if the WebButtonMainPanel object exists
                    if (WebButtonMainPanel != null)
                    {
                        // Set value
                        WebButtonMainPanel.CssClass = value;
                    }
                }
            }
            #endregion
            
        #endregion
        
}
}
