#region using statements

using System;
using System.Web.UI.WebControls;

#endregion

namespace LorriFen.Web.Controls
{
    #region class MenuControl
    /// <summary>
    /// This class is the site menu: up to six link buttons, set up by the page with SetupButton,
    /// that report their clicks to the page's ClickHandler
    /// </summary>
    public class MenuControl : WebBaseControl
    {
        #region Private Variables
        /// <summary>
        /// Kept only in a field, so the page assigns it on every request.
        /// </summary>
        private ButtonClickHandler clickHandler;
        #endregion

        #region Methods

            #region ButtonCommand(object sender, CommandEventArgs e)
            /// <summary>
            /// This method is called when a menu button is clicked; it passes the click to the ClickHandler
            /// </summary>
            protected void ButtonCommand(object sender, CommandEventArgs e)
            {
                // the button clicked
                LinkButton button = (LinkButton) sender;

                // if the page wants notification
                if (this.ClickHandler != null)
                {
                    // notify the page
                    this.ClickHandler(Convert.ToInt32(e.CommandArgument), button.Text, button);
                }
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

                // Look up the main panel
                this.MenuControlMainPanel = this.FindControl("MenuControlMainPanel") as Panel;

                // wire each button (MenuButton1 to MenuButton6, CommandArgument is the number)
                for (int buttonNumber = 1; buttonNumber <= ButtonCount; buttonNumber++)
                {
                    // Create the Events
                    this.GetButton(buttonNumber).Command += new CommandEventHandler(ButtonCommand);
                }
            }
            #endregion

            #region GetButton(int buttonNumber)
            /// <summary>
            /// This method returns the button with the number given (1 to 6)
            /// </summary>
            public LinkButton GetButton(int buttonNumber)
            {
                // return value
                return this.FindControl("MenuButton" + buttonNumber) as LinkButton;
            }
            #endregion

            #region SetupButton(int buttonNumber, string buttonText, string cssClass)
            /// <summary>
            /// This method shows the button with the number given, with this text and CssClass
            /// </summary>
            public void SetupButton(int buttonNumber, string buttonText, string cssClass)
            {
                // keep the width set by the CssClass
                this.SetupButton(buttonNumber, buttonText, cssClass, 0);
            }
            #endregion

            #region SetupButton(int buttonNumber, string buttonText, string cssClass, int width)
            /// <summary>
            /// This method shows the button with the number given, with this text and CssClass,
            /// and the width in pixels when width is more than 0
            /// </summary>
            public void SetupButton(int buttonNumber, string buttonText, string cssClass, int width)
            {
                // the button to set up
                LinkButton button = this.GetButton(buttonNumber);

                // set the values (kept in view state)
                button.Text = buttonText;
                button.CssClass = cssClass;
                button.Visible = true;

                // if a width was given
                if (width > 0)
                {
                    // Set the width
                    button.Width = Unit.Pixel(width);
                }
            }
            #endregion

        #endregion

        #region Properties

            #region ButtonCount
            /// <summary>
            /// The number of buttons in the markup
            /// </summary>
            public const int ButtonCount = 6;
            #endregion

            #region ClickHandler
            /// <summary>
            /// This property gets or sets the handler called when a button is clicked
            /// </summary>
            public ButtonClickHandler ClickHandler
            {
                get { return clickHandler; }
                set { clickHandler = value; }
            }
            #endregion

            #region MenuControlMainPanel
            /// <summary>
            /// The panel that holds the buttons
            /// </summary>
            protected Panel MenuControlMainPanel;
            #endregion

        #endregion
    }
    #endregion
}
