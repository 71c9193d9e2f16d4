using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using CountWidgetWeb.Controls;
using DataGateway;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;

namespace CountWidgetWeb.Members
{
    #region class MemberHome
    /// <summary>
    /// This page is the page that members see first when logging in.
    /// </summary>
    public class MemberHome : System.Web.UI.Page
    {

        #region Controls
        /// <summary>
        /// Code-behind fields matched by ID to the controls in the page markup, which ASP.NET
        /// assigns when it builds the page. Renaming one without its markup ID leaves it null.
        /// </summary>
        protected MenuControl MenuControl;
        protected LoginControl Login;
        protected TipControl EditorsTip;
        protected System.Web.UI.WebControls.Label YourLicenseLabel;
        protected LabelLabelControl CompanyIDControl;
        protected LabelLabelControl LicenseKeyControl;
        protected CountWidgetControl.CountWidget CountWidget;
        #endregion

        #region Getters and Setters


            #region CurrentLogin
            /// <summary>
            /// This method returns the value of '_CurrentLogin'
            /// </summary>
            public ObjectLibrary.BusinessObjects.Login CurrentLogin
            {
                // Returns null when no login is in session. A session value that is not a Login
                // makes the cast throw InvalidCastException.
                get
                {
                    // initial value
                    ObjectLibrary.BusinessObjects.Login login = null;

                    // if the Session word is not null
                    if (Session["Login"] != null)
                    {
                        // Populate method
                        login = (ObjectLibrary.BusinessObjects.Login) Session["Login"];
                    }
                    
                    // return value
                    return login;
                }
                // Kept in session state and shared with every page reading Session["Login"].
                // Assigning null makes HasCurrentLogin false.
                set
                {
                    // set the value for Session["Login"]
                    Session["Login"] = value;
                }
            }
            #endregion

            #region HasCurrentLogin
            /// <summary>
            /// This property returns true if this 'CurrentLogin' exists.
            /// </summary>
            public bool HasCurrentLogin
            {
                // Page_Load redirects when this is false. Response.Redirect(string) ends the
                // response by throwing ThreadAbortException, which is what keeps the later
                // CurrentLogin dereferences in Page_Load from running without a login.
                get
                {
                    // initial value
                    bool hasCurrentLogin = (this.CurrentLogin != null);

                    // return value
                    return hasCurrentLogin;
                }
            }
            #endregion

            #region HasLicenseKey
            /// <summary>
            /// This property returns true if the 'LicenseKey' exists.
            /// </summary>
            public bool HasLicenseKey
            {
                // An empty string counts as no key, the same as a missing session entry, because
                // the getter maps both to "".
                get
                {
                    // initial value
                    bool hasLicenseKey = !String.IsNullOrEmpty(this.LicenseKey);

                    // return value
                    return hasLicenseKey;
                }
            }
            #endregion

            #region LicenseKey
            /// <summary>
            /// This method returns the value of '_LicenseKey'
            /// </summary>
            public string LicenseKey
            {
                // Cached in session after the first lookup, so a later first request skips the
                // company lookup. A non-string session value makes the cast throw
                // InvalidCastException.
                get
                {
                    // initial value
                    string licenseKey = "";

                    // if the Session word is not null
                    if (Session["LicenseKey"] != null)
                    {
                        // Populate method
                        licenseKey = (String) Session["LicenseKey"];
                    }
                    
                    // return value
                    return licenseKey;
                }
                // Page_Load stores the key only when the login has a company after the lookup. If
                // not, this stays unset and the lookup runs again on the next first request.
                // Assigning null or "" has the same effect.
                set
                {
                    // set the value for Session["LicenseKey"]
                    Session["LicenseKey"] = value;
                }
            }
            #endregion



        #endregion


        #region Methods

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event is raised when the page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // We will need the LoginInfo to save the record to the middle tier
                if (!this.HasCurrentLogin)
                {
                    // get the home page
                    string homePage = ConfigurationHelper.ReadAppSetting("HomePage", false, "");

                    // if homePage exists
                    if (TextHelper.Exists(homePage))
                    {
                        // Redirect to the default page
                        Response.Redirect(homePage);
                    }
                    else
                    {
                        // Redirect to the default page
                        Response.Redirect("http://www.tallyhome.example/Default.aspx");
                    }
                }

                // if this is the first request
                if (!IsPostBack)
                {
                    // If they have a CompanyID
                    if (this.CurrentLogin.CompanyID > 0)
                    {
                        // let them see their CompanyID
                        this.CompanyIDControl.ValueLabelText = this.CurrentLogin.CompanyID.ToString();
                    }

                    // If the license key has not been stored
                    if (!this.HasLicenseKey)
                    {
                        // if the company is not filled in
                        if (!this.CurrentLogin.HasCompany)
                        {
                            // create a Gateway
                            Gateway gateway = new Gateway();

                            // find the company since we need the LicenseKey
                            ObjectLibrary.BusinessObjects.Company company = gateway.FindCompany(this.CurrentLogin.CompanyID, null);
     
                            // Set the Company in the CurrentLogin object
                            this.CurrentLogin.Company = company;
                        }

                        // if they have a company object
                        if (this.CurrentLogin.HasCompany)
                        {
                            // Store the license key for the logged in user
                            this.LicenseKey = CurrentLogin.Company.LicenseKey;
                        }
                    }

                    // if the license key exists
                    if (this.HasLicenseKey)
                    {
                        // Show the user their LicenseKey
                        this.LicenseKeyControl.ValueLabelText = this.LicenseKey;
                    }

                    // Set the CountWidget StyleMap Keys
                    string profileKey = "countwidgetcontrol";
                    // Same style keys as the editors page. The cast to MemberHome that follows
                    // succeeds on this page, so the login control's member home button is disabled
                    // only on the first request.
                    string optionsKey = "numbercontainerblackgold";

                    // apply the profile and options
                    CountWidget.ApplyStyle(profileKey, optionsKey);

                    // setup the menu buttons
                    this.SetupMenu();
                    
                    // cast to the member home page
                    MemberHome myPage = this.Page as MemberHome;
                    
                    // if this is the Member Home page
                    if (myPage != null)
                    {
                        // call the disable button method
                        myPage.DisableMemberHomeButton();
                    }
                }

                // wire up the ClickHandler
                MenuControl.ClickHandler = CountWidgetWeb.Util.MenuControlClickHandler.MainMenuClickHandler;
            }
            #endregion

            #region DisableMemberHomeButton()
            /// <summary>
            /// This method disables the member home button
            /// </summary>
            private void DisableMemberHomeButton()
            {
                // call the login control
                this.Login.DisableMemberHomeButton();
            }
            #endregion
            
            #region SetupMenu()
            /// <summary>
            /// This method setup the menu
            /// </summary>
            public void SetupMenu()
            {
                // Setup the Menu buttons
                this.MenuControl.SetupButton(1, "Home", "menubutton", 0);  
                // No button gets the selected style here, because member home is not one of the
                // six menu buttons. Numbers and order match the editors page.
                this.MenuControl.SetupButton(2, "Downloads", "menubutton", 0);   
                this.MenuControl.SetupButton(3, "Documentation", "menubutton", 0);          
                this.MenuControl.SetupButton(4, "Editors", "menubutton", 0);  
                this.MenuControl.SetupButton(5, "Reports", "menubutton", 0);  
                this.MenuControl.SetupButton(6, "Purchase", "menubutton", 0);  
            }
            #endregion
            
            #endregion

    }
    #endregion

}
