using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using CountWidgetWeb.Controls;
using CountWidgetWeb.Util;
using DataGateway;
using LorriFen.Web.Controls;
using LorriFen.Widgets.Shared.Util;
using ObjectLibrary.BusinessObjects;

namespace CountWidgetWeb
{
    #region class LoginHelp
    /// <summary>
    /// This page is used to help the user if they forget their login information
    /// </summary>
    public class LoginHelp : System.Web.UI.Page
    {

        #region Controls
        protected MenuControl MenuControl;
        protected LoginControl Login;
        protected Panel LoginHelpPanel;
        protected LabelTextBoxControl EmailControl;
        protected LabelTextBoxControl UserNameControl;
        protected ImageButton SendLoginHelpButton;
        protected System.Web.UI.WebControls.Label StatusLabel;
        #endregion

        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event is raised when the page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // if this is the first request
                if (!IsPostBack)
                {
                    // Setup the buttons
                    this.SetupMenu();
                }

                // Wire up the ClickHandler
                MenuControl.ClickHandler = MenuControlClickHandler.MainMenuClickHandler;
            }
            #endregion
            
            #region SendLoginHelpButton_Click(object sender, EventArgs e)
            /// <summary>
            /// method returns the SendLoginHelpButton Click
            /// </summary>
            public void SendLoginHelpButton_Click(object sender, EventArgs e)
            {
                // get the email address
                string emailAddress = this.EmailControl.Text;

                // user name
                string userName = this.UserNameControl.Text;

                // initial value
                string cssClass = "loginstatuslabelred";

                // declare a login
                ObjectLibrary.BusinessObjects.Login login = null;

                // if the email exists
                if (TextHelper.Exists(emailAddress))
                {
                    // create a new find object
                    login = new ObjectLibrary.BusinessObjects.Login();

                    // ok we will try and find the login by the email address
                    login.FindByEmailAddress = true;
                    login.EmailAddress = emailAddress;
                }
                // if the login name exists
                else if (TextHelper.Exists(userName))
                {
                    // create a new find object
                    login = new ObjectLibrary.BusinessObjects.Login();

                    // ok we will try and find the login by the login name
                    login.FindByLoginName = true;
                    login.LoginName = userName;
                }
                else
                {
                    // missing input
                    this.StatusLabel.Text = "You must enter the 'Email Address' or 'User Name'.";
                }

                // if the login exists
                if (login != null)
                {
                    // create a Gateway
                    Gateway gateway = new Gateway();

                    // Find the login from the Middle Tier
                    ObjectLibrary.BusinessObjects.Login foundLogin = gateway.FindLogin(0, login);

                    // if a login was found
                    if (foundLogin != null)
                    {
                        // create a new OutBox object
                        OutBox outBox = new OutBox();
                        outBox.CompanyID = foundLogin.CompanyID;
                        outBox.ToEmail = foundLogin.EmailAddress;
                        outBox.FromEmail = "Support@pagetally.example";
                        outBox.FromName = "Count Widget Team";
                        outBox.Subject = "Your PageTally.example login";
                        outBox.MessageBody = "Your user name is '" + foundLogin.LoginName + "' and your password is '" + foundLogin.Password + "'.";

                        // queue the outbox (the OutBox sender mails it)
                        gateway.SaveOutBox(ref outBox);

                        // reset the cssClass
                        cssClass = "loginstatuslabelblue";

                        // if the email was used to find them
                        if (TextHelper.Exists(emailAddress))
                        {
                            // let the user know their login information was sent (or will be shortly, as the outbox sends the emails)
                            this.StatusLabel.Text = "Your login information was sent to '" + foundLogin.EmailAddress + "'.";
                        }
                        else
                        {
                            // let the user know their login information was sent (or will be shortly, as the outbox sends the emails)
                            this.StatusLabel.Text = "Your login information was sent to the email address for this account.";                                
                        }
                    }
                    else
                    {
                        // We were unable to find their login information
                        this.StatusLabel.Text = "We were unable to find your login information.";
                    }
                }

                // apply the css
                this.StatusLabel.CssClass = cssClass;

                // make the status label visible
                this.StatusLabel.Visible = true;
            }
            #endregion
            
            #region SetupMenu()
            /// <summary>
            /// This method setup the menu
            /// </summary>
            public void SetupMenu()
            {
                // Setup the Menu buttons
                this.MenuControl.SetupButton(1, "Home", "menubuttonselected", 0);  
                this.MenuControl.SetupButton(2, "Videos", "menubutton", 0);   
                this.MenuControl.SetupButton(3, "Demo", "menubutton", 0);          
                this.MenuControl.SetupButton(4, "Downloads", "menubutton", 0);  
                this.MenuControl.SetupButton(5, "Subscriptions", "menubutton", 0);  
                this.MenuControl.SetupButton(6, "Purchase", "menubutton", 0);  
            }
            #endregion
            
            #endregion

    }
    #endregion

}
