using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Principal;
using System.Configuration;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using CountWidgetWeb;
using CountWidgetWeb.Code.Base;
using LorriFen.Core.UltimateHelper;
using DataGateway;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;
using Login = ObjectLibrary.BusinessObjects.Login;


namespace CountWidgetWeb.Controls
{
    #region class LoginControl : UserControl
    /// <summary>
    /// This class represents a LoginControl
    /// </summary>
    public class LoginControl : UserControl
    {
        #region Controls
        protected Panel LoginControlMainPanel;
        protected Panel LoginPanel;
        protected Panel LoginControlsPanel;
        protected LorriFen.Web.Controls.LabelTextBoxControl UserNameControl;
        protected LorriFen.Web.Controls.LabelPasswordControl PasswordControl;
        protected ImageButton LoginButton;
        protected Panel LinkButtonsPanel;
        protected LinkButton ForgotPasswordButton;
        protected LinkButton NewUserButton;
        protected Label LoginControlStatusLabel;
        protected Panel LoggedInPanel;
        protected Label WelcomeLabel;
        protected LinkButton MememberHomeButton;
        protected LinkButton LogOutButton;
        #endregion

        #region Methods
            #region ForgotPasswordButton_Click(object sender, EventArgs e)
            public void ForgotPasswordButton_Click(object sender, EventArgs e)
            {
                // redirect to login help
                Response.Redirect("~/LoginHelp.aspx");
            }    
            #endregion
        
            #region LoginButton_Click(object sender, EventArgs e)
            public void LoginButton_Click(object sender, EventArgs e)
            {
                // set the password incase it has not been set yet
                this.Password = this.PasswordControl.Text;

                // Login the user
                LoginUser();
            }    
            #endregion

            #region LogOutButton_Click(object sender, EventArgs e)
            public void LogOutButton_Click(object sender, EventArgs e)
            {
                // initial value
                CurrentLogin = null;

                // UIControl
                UIControl();

                // Redirect
                string redirect = "";

                // Attempt to read the appsetting "HomePage"
                redirect = ConfigurationHelper.ReadAppSetting("HomePage", false, "");

                // If redirect exists
                if (TextHelper.Exists(redirect))
                {
                    // redirect to home page
                    Response.Redirect(redirect);
                }                
            }    
            #endregion
        
            #region MememberHomeButton_Click(object sender, EventArgs e)
            public void MememberHomeButton_Click(object sender, EventArgs e)
            {
                // Redirect to the members home pages
                Response.Redirect(@"~\Members\MemberHome.aspx");
            }    
            #endregion
        
            #region NewUserButton_Click(object sender, EventArgs e)
            public void NewUserButton_Click(object sender, EventArgs e)
            {
                // sign up page
                if (this.Context.Request.IsLocal)
                {
                    // redirect to server
                    Response.Redirect("http://localhost/Join.aspx");
                }
                else
                {
                    // redirect to server
                    Response.Redirect("http://www.tallysite.example/Join.aspx");
                }
            }
            #endregion
        
            #region Page_Load(object sender, EventArgs e)
            protected void Page_Load(object sender, EventArgs e)
            {
                // wire events
                this.NewUserButton.Click += new EventHandler(NewUserButton_Click);

                // set Callback
                this.PasswordControl.TextChangedHandler = new LorriFen.Web.Controls.OnTextChangedCallBack(TextChangedHandler);

                // UIControl
                UIControl();
            }
            #endregion
            
            #region TextChangedHandler(object sender, string textValue)
            public void TextChangedHandler(object sender, string textValue)
            {
                // cast the sender
                LorriFen.Web.Controls.LabelPasswordControl passwordControl = sender as LorriFen.Web.Controls.LabelPasswordControl;
                
                // make sure the object exists
                if (passwordControl != null)
                {
                    // set the password value in case the Login Button is not clicked
                    // This problem was noticed when testing on Safari running Windows
                    this.Password = textValue;
                }
            }    
            #endregion

            #region DisableMemberHomeButton()
            internal void DisableMemberHomeButton()
            {
                // update the objects
                this.MememberHomeButton.Enabled = false;
                this.MememberHomeButton.CssClass = "nodecoration";
            }
            #endregion

            #region DisableNewUserSignUpButton()
            internal void DisableNewUserSignUpButton()
            {
                // update the objects
                this.NewUserButton.Enabled = false;
                this.NewUserButton.CssClass = "linkbuttondisabled";
            }
            #endregion

            #region LoginUser()
            /// <summary>
            /// This method attempts to login the user
            /// </summary>
            public void LoginUser()
            {
                // Initial values
                string loginName = UserNameControl.Text;
                string password = this.Password;

                // Validate
                bool validated = ((!String.IsNullOrEmpty(loginName)) && (HasPassword));
                
                // if validated
                if (validated)
                {
                    // Hide any error message
                    this.LoginControlStatusLabel.Visible = false;

                    // Create the instance
                    Gateway gateway = new Gateway();

                    // Create the Login
                    Login findLogin = new Login();

                    // Set the LoginName
                    findLogin.LoginName = loginName;

                    // Match on the login
                    findLogin.FindByLoginName = true;

                    // get the object
                    Login login = gateway.FindLogin(0, findLogin);

                    // Make sure the object exists
                    if (login != null)
                    {
                        // Set the ConfirmPassword in case the user is trying to login
                        login.ConfirmPassword = password;

                        // Confirm the users password
                        if (login.ComparePasswords())
                        {
                            // Find the company for this Login
                            login.Company = gateway.FindCompany(login.CompanyID, null);

                            // Store this in session so that it can be passed between pages
                            CurrentLogin = login;

                            // the entered password is no longer needed
                            Session.Remove("LoginPassword");

                            // Initial value
                            string redirect = "";

                            // Attempt to read the appsetting "MembersHome"
                            redirect = ConfigurationHelper.ReadAppSetting("MembersHome", false, "");

                            // If redirect exists
                            if (TextHelper.Exists(redirect))
                            {
                                // redirect to home page
                                Response.Redirect(redirect);
                            }
                            else
                            {
                                // Configuration setting for 'MembersHome' is not set
                                LoginControlStatusLabel.Text = "System Error: Members Home Page is not specified in the web.config file.";

                                // Make the message label visible
                                LoginControlStatusLabel.Visible = true;
                            }
                        }
                        else
                        {
                            // Display an error message
                            LoginControlStatusLabel.Text = "Invalid login credentials.";

                            // Make the message label visible
                            LoginControlStatusLabel.Visible = true;
                        }
                    }
                    else
                    {
                        // Display an error message
                        LoginControlStatusLabel.Text = "Invalid login credentials.";

                        // Make the message label visible
                        LoginControlStatusLabel.Visible = true;
                    }
                }
                else
                {
                    // Display a message explaining that the login name and password are required fields
                    LoginControlStatusLabel.Text = "User Name & Password are required to login.";

                    // Make the message label visible
                    LoginControlStatusLabel.Visible = true;
                }
            }
            #endregion
            
            #region UIControl()
            /// <summary>
            /// This method updates the UI
            /// </summary>
            public void UIControl()
            {
                // Determine which panel is visible
                LoginPanel.Visible = (!HasCurrentLogin);

                // Set property
                LoggedInPanel.Visible = (HasCurrentLogin);

                // If logged in
                if (HasCurrentLogin)
                {
                    // Create the Users Name
                    this.WelcomeLabel.Text = "Welcome " + HttpUtility.HtmlEncode(this.CurrentLogin.Name);

                    // Display the user name
                    WelcomeLabel.Visible = true;
                }
                else
                {
                    // Make sure this is not visible
                    WelcomeLabel.Visible = false;
                }
            }
            #endregion
        #endregion
        #region Properties
            #region CssClass
            /// <summary>
            /// This property gets or sets the LoginControlMainPanel CssClass.
            /// </summary>
            public string CssClass
            {
                // gets the LoginControlMainPanel CssClass.
                get
                {
                    // return value
                    return this.LoginControlMainPanel.CssClass;
                }
                set
                {
                    // Set the CssClass
                    this.LoginControlMainPanel.CssClass = value;
                }
            }
            #endregion

            #region CurrentLogin
            /// <summary>
            /// This property sets or gets the CurrentLogin.
            /// </summary>
            public Login CurrentLogin
            {
                get
                {
                    // initial value
                    Login currentLogin = null;

                    // If the Session object exists
                    if (Session["Login"] != null)
                    {
                        // return value
                        currentLogin = (Login) Session["Login"];
                    }
                    
                    // return value
                    return currentLogin;
                }
                set
                {
                    // set object
                    Session["Login"] = value;
                }
            }
            #endregion
         
            #region HasCurrentLogin
            /// <summary>
            /// This property returns true if the 'CurrentLogin' exists.
            /// </summary>
            public bool HasCurrentLogin
            {
                get
                {
                    // initial value
                    bool hasCurrentLogin = (CurrentLogin != null);
                    
                    // return value
                    return hasCurrentLogin;
                }
            }
            #endregion
            
            #region HasPassword
            /// <summary>
            /// This property returns true if this object has a 'Password'.
            /// </summary>
            public bool HasPassword
            {
                get
                {
                    // initial value
                    bool hasPassword = (!String.IsNullOrEmpty(this.Password));
                    
                    // return value
                    return hasPassword;
                }
            }
            #endregion

            #region DefaultButton
            /// <summary>
            /// This property gets the DefaultButton.
            /// </summary>
            public ImageButton DefaultButton
            {
                // gets the DefaultButton.
                get
                {
                    // Pass the button back
                    return this.LoginButton;
                }
            }
            #endregion

            #region Password
            /// <summary>
            /// This property sets or gets the 'Password' value.
            /// </summary>
            public string Password
            {
                get
                {
                    // initial value
                    string password = "";

                    // If the Session object exists
                    if (Session["LoginPassword"] != null)
                    {
                        // Cache the instance data
                        password = (string) Session["LoginPassword"];
                    }
                    
                    // return value
                    return password;
                }
                set
                {
                    // If the value exists
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Set the instance data
                        Session["LoginPassword"] = value;
                    }
                }
            }
            #endregion
        #endregion
    }
    #endregion
}
