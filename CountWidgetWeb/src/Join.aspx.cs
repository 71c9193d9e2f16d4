using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LorriFen.Core.UltimateHelper;
using LorriFen.Web.Controls;
using AjaxControlToolkit;
using DataGateway;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using CountWidgetWeb.Controls;
using CountWidgetWeb.Util;
using LorriFen.Web.Controls.Objects;


namespace CountWidgetWeb
{

    #region class Join
    public class Join : System.Web.UI.Page
    {

        #region Constants
        public const int UnitedStatesCountryID = 1;
        public const int CanadaCountryID = 2;
        public const int DefaultAccountLimit = 1000;
        #endregion

        #region Controls
        protected MenuControl MenuControl;
        protected LoginControl Login;
        protected Panel ContentPanel;
        protected LabelTextBoxControl EmailControl;
        protected LabelTextBoxControl CompanyControl;
        protected LabelTextBoxControl UserNameControl;
        protected LabelTextBoxControl YourNameControl;
        protected LabelPasswordControl PasswordControl;
        protected LabelPasswordControl PasswordControl2;
        protected ImageButton CreateAccountButton;
        protected System.Web.UI.WebControls.Label InfoLabel;
        protected LabelTextBoxControl WebSiteControl;
        protected LabelComboBoxControl CountryControl;
        protected LabelComboBoxControl StateControl;
        protected LabelTextBoxControl CityControl;
        protected LabelTextBoxControl ZipCodeControl;
        protected LabelTextBoxControl AddressControl;
        protected LabelTextBoxControl AddressControl2;
        protected LabelTextBoxControl PhoneControl;
        protected System.Web.UI.WebControls.Label StatusLabel;
        protected CountWidgetControl.CountWidget CountWidget;
        #endregion

        #region Getters and Setters


            #region CurrentLogin
            /// <summary>
            /// This method returns the value of '_CurrentLogin'
            /// </summary>
            public ObjectLibrary.BusinessObjects.Login CurrentLogin
            {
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
                set
                {
                    // set the value for Session["LicenseKey"]
                    Session["LicenseKey"] = value;
                }
            }
            #endregion







        #endregion


        #region Methods

            #region countryDropDownList_SelectedIndexChanged(object sender, EventArgs e)
            /// <summary>
            /// method returns the countryDropDownList SelectedIndexChanged
            /// </summary>
            private void countryDropDownList_SelectedIndexChanged(object sender, EventArgs e)
            {
                // debug
                string senderType = sender.GetType().ToString();

                // get DropDownList as
                DropDownList as_DropDownList = sender as DropDownList;

                // verify this as_DropDownList is valid
                if (as_DropDownList != null)
                {
                    // handle the OnCountrySelected event
                    OnCountrySelected(as_DropDownList.SelectedItem);
                }
            }
            #endregion

            #region CreateAccountButton_Click(object sender, EventArgs e)
            /// <summary>
            /// method returns the CreateAccountButton Click
            /// </summary>
            public void CreateAccountButton_Click(object sender, EventArgs e)
            {
                // Capture the information
                ObjectLibrary.BusinessObjects.Login login = this.CaptureLogin();

                // if the login exists
                if (login != null)
                {
                    // validate the login
                    bool validated = this.ValidateLogin(login);

                    // if validated
                    if (validated)
                    {
                        // save the login
                        bool saved = this.SaveLogin(login);

                        // if saved
                        if (saved)
                        {
                            // we are successful, so now we can create the license key
                            string errorMessage = "";

                            // create the license key
                            this.LicenseKey = LicenseITClientHelper.CreateLicenseKey(login.EmailAddress, ref errorMessage);

                            // if this.LicenseKey exists
                            if (this.HasLicenseKey)
                            {
                                    // Save the company here
                                    if (login.HasCompany && login.Company.IsNew == false)
                                    {
                                        // first save the license key to the company
                                        Company company = login.Company;
                                        company.LicenseKey = this.LicenseKey;
                                        company.Password = login.Password;
                                        saved = this.SaveCompany(company);

                                        // if the company was saved
                                        if (saved)
                                        {
                                            // At this point the login and company are created, so
                                            // the user is ready to navigate to the members area

                                            // Store the login in Session
                                            this.CurrentLogin = login;

                                            // Store the license key in the session
                                            this.LicenseKey = this.LicenseKey;

                                            // Redirect the user to the members home page
                                            Response.Redirect("~/Members/MemberHome.aspx");
                                        }
                                        else
                                        {
                                            this.ShowStatusMessage("Your LicenseKey could not be saved.");
                                        }
                                  }
                                  else
                                  {
                                      this.ShowStatusMessage("An error occurred creating your company.");
                                  }
                            }
                            else
                            {
                                this.ShowStatusMessage("An error occurred creating your License Key.<br/>" + errorMessage);
                            }
                        }
                        else
                        {
                            this.ShowStatusMessage("An unknown error occured saving your login.");
                        }
                    }
                }
                else
                {
                    this.ShowStatusMessage("An unknown error occured capturing your login.");
                }
            }
            #endregion
            
            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event is raised when the page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // if this is the first request
                if (!IsPostBack)
                {
                    // Disable the new user sign up because this page has one already.
                    this.Login.DisableNewUserSignUpButton();

                    // Setup the menu buttons
                    this.SetupMenu();

                    // Load the countries
                    this.LoadCountries();

                    // Load the states
                    this.LoadStates(UnitedStatesCountryID);
                }

                // Wire up the CountryControl OnSelectionChanged event
                CountryControl.OnSelectedIndexChangedEvent = OnCountrySelected;

                // Wire up the StateControl OnSelectionChanged event
                StateControl.OnSelectedIndexChangedEvent = OnStateSelected;

                // wire up the ClickHandler
                MenuControl.ClickHandler = MenuControlClickHandler.MainMenuClickHandler;
            }
            #endregion

            #region Page_PreRender(object sender, EventArgs e)
            /// <summary>
            /// method returns the Page PreRender event
            /// </summary>
            private void Page_PreRender(object sender, EventArgs e)
            {
                // if this is the first request
                if (!IsPostBack)
                {
                    // set focus to the email control.
                    this.EmailControl.SetFocusToTextBox();
                }
            }
            #endregion

            #region CaptureLogin()
            /// <summary>
            /// This method captures login
            /// </summary>
            private ObjectLibrary.BusinessObjects.Login CaptureLogin()
            {
                // initial value
                ObjectLibrary.BusinessObjects.Login login = new ObjectLibrary.BusinessObjects.Login();

                // local variables
                string companyName = this.CompanyControl.Text;
                string userName = this.YourNameControl.Text;
                string phoneNumber = this.PhoneControl.Text;

                // Capture the login values
                login.Active = true;
                login.LoginTag = Guid.NewGuid();
                login.EmailAddress = this.EmailControl.Text;
                login.LoginName = this.UserNameControl.Text;
                login.Name = userName;
                login.Password = this.PasswordControl.GetPasswordValue();
                login.ConfirmPassword = this.PasswordControl2.GetPasswordValue();
                login.TimeStamp = DateTime.Now;

                // create a new address
                ObjectLibrary.BusinessObjects.Address address = new ObjectLibrary.BusinessObjects.Address();
                address.CountryID = this.GetCountryID();
                address.StateID = this.GetStateID();
                address.City = this.CityControl.Text;
                address.ZipCode = this.ZipCodeControl.Text;
                address.StreetAddress = this.AddressControl.Text;
                address.StreetAddress2 = this.AddressControl2.Text;

                // create a new user
                ObjectLibrary.BusinessObjects.User user = new ObjectLibrary.BusinessObjects.User();
                user.Name = userName;
                user.Login = login;
                user.UserName = this.UserNameControl.Text;
                user.UniqueID = Guid.NewGuid();
                user.EmailAddress = this.EmailControl.Text;
                user.Company = login.Company;
                user.CompanyName = this.CompanyControl.Text;
                user.Address = address;
                user.Phone = phoneNumber;

                // add the user
                login.User = user;
      
                // create a new company
                login.Company = new ObjectLibrary.BusinessObjects.Company();
                login.Company.Name = companyName;
                login.Company.ContactName = userName;
                login.Company.Active = true;
                login.Company.WebAddress = this.WebSiteControl.Text;
                login.Company.Address = address;
                login.Company.Phone = phoneNumber;
                login.Company.EmailAddress = this.EmailControl.Text;
                login.Company.AccountLimit = DefaultAccountLimit;

                // if the address has address data
                if (address.HasAddressData)
                {
                    // add this address
                    login.Company.Address = address;
                }

                // return value
                return login;
            }
            #endregion

            #region GetCountryID()
            /// <summary>
            /// This medhod returns the CountryID
            /// </summary>
            private int GetCountryID()
            {
                // initial value
                int countryID = 0;

                // get the country selected
                System.Web.UI.WebControls.ListItem selectedItem = this.CountryControl.SelectedItem as System.Web.UI.WebControls.ListItem;
   
                // if this item exists
                if (selectedItem != null)
                {
                    // we have to confirm it is a number
                    countryID = NumericHelper.ParseInteger(selectedItem.Value, 0, -1);
                }
   
                // return value
                return countryID;
            }
            #endregion

            #region GetStateID()
            /// <summary>
            /// This medhod returns the StateID
            /// </summary>
            private int GetStateID()
            {
                // initial value
                int stateID = 0;

                // get the state selected
                System.Web.UI.WebControls.ListItem selectedItem = this.StateControl.SelectedItem as System.Web.UI.WebControls.ListItem;
   
                // if this item exists
                if (selectedItem != null)
                {
                    // we have to confirm it is a number
                    stateID = NumericHelper.ParseInteger(selectedItem.Value, 0, -1);
                }
   
                // return value
                return stateID;
            }
            #endregion
            
            #region LoadCountries()
            /// <summary>
            /// This method Loads the Countries
            /// </summary>
            private void LoadCountries()
            {
                // create a Gateway
                Gateway gateway = new Gateway();

                // Load the countrys
                List<Country> countrys = gateway.LoadCountrys(null);
            
                // if the Countrys exist
                if (DataGateway.ListHelper.HasOneOrMoreItems(countrys))
                {
                    // create the list of PrimaryKeyObjects
                    List<PrimaryKeyObject> primaryKeyObjects = new List<PrimaryKeyObject>();

                    // PrimaryKeyObject 
                    PrimaryKeyObject primaryKeyObject;

                    // Iterate the collection of Country objects
                    foreach (Country country in countrys)
                    {
                        // create a new PrimaryKeyObject
                        primaryKeyObject = new PrimaryKeyObject(country.Name, country.CountryID);

                        // add this object
                        primaryKeyObjects.Add(primaryKeyObject);
                    }

                    // load the items
                    this.CountryControl.LoadItems<PrimaryKeyObject>(primaryKeyObjects, false);
                }
            }
            #endregion

            #region LoadStates(int countryID)
            /// <summary>
            /// This method Loads the States
            /// </summary>
            private void LoadStates(int countryID)
            {
                // create a Gateway
                Gateway gateway = new Gateway();

                // object used for finding
                State state = new State();
                state.FetchAllForCountry = true;
                state.CountryID = countryID;

                // Load the states
                List<State> states = gateway.LoadStates(state);

                // if the states exist
                if (DataGateway.ListHelper.HasOneOrMoreItems(states))
                {
                    // create the list of PrimaryKeyObjects
                    List<PrimaryKeyObject> primaryKeyObjects = new List<PrimaryKeyObject>();

                    // PrimaryKeyObject 
                    PrimaryKeyObject primaryKeyObject;

                    // Iterate the collection of State objects
                    foreach (State myState in states)
                    {
                        // create a new PrimaryKeyObject
                        primaryKeyObject = new PrimaryKeyObject(myState.StateName, myState.StateID);

                        // add this object
                        primaryKeyObjects.Add(primaryKeyObject);
                    }

                    // load the items
                    this.StateControl.LoadItems<PrimaryKeyObject>(primaryKeyObjects, true);
                }
            }
            #endregion

            #region OnCountrySelected(object selectedItem)
            /// <summary>
            /// method returns the OnCountrySelected
            /// </summary>
            /// <param name="selectedItem">The newly selected item</param>
            private void OnCountrySelected(object selectedItem)
            {
                // Store the passwords
                this.StorePasswords();

                // if the selectedItem exists
                if (selectedItem != null)
                {
                    // debug
                    string senderType = selectedItem.GetType().ToString();

                    // unbox the name as a string
                    string name = selectedItem.ToString();

                    // if the name is United States
                    if (name == "United States")
                    {
                        // Load the states for the United states
                        this.LoadStates(UnitedStatesCountryID);
                        this.StateControl.Visible = true;
                    }
                    // if the name is Canada
                    else if (name == "Canada")
                    {
                        // Load the states for Canada
                        this.LoadStates(CanadaCountryID);
                        this.StateControl.Visible = true;
                    }
                    else
                    {
                        this.StateControl.Visible = false;
                    }
                }
            }
            #endregion

            #region OnStateSelected(object selectedItem)
            /// <summary>
            /// method returns the OnStateSelected
            /// </summary>
            private void OnStateSelected(object selectedItem)
            {
                // Store the passwords
                this.StorePasswords();

                // if this is a valid item
                if (selectedItem != null)
                {
                    // initial value
                    string state = "";

                    // get as ListItem
                    System.Web.UI.WebControls.ListItem as_ListItem = selectedItem as System.Web.UI.WebControls.ListItem; 

                    // if valid
                    if (as_ListItem != null)
                    {
                        // get the text
                        state = as_ListItem.Text;
                    }

                    // if there is a state
                    if (!String.IsNullOrEmpty(state))
                    {
                        // set focus to the ComboBox control
                        this.StateControl.SetFocusToComboBox();
                    }
                }
            }
            #endregion

            #region SaveCompany(Company company)
            /// <summary>
            /// This method Saves the Company
            /// </summary>
            private bool SaveCompany(Company company)
            {
                // initial value
                bool saved = false;

                // create a Gateway
                Gateway gateway = new Gateway();

                // call the method in the gateway
                saved = gateway.SaveCompany(ref company);

                // return value
                return saved;
            }
            #endregion

            #region SaveLogin(Login login)
            /// <summary>
            /// This method Saves the loginObject
            /// </summary>
            private bool SaveLogin(ObjectLibrary.BusinessObjects.Login login)
            {
                // initial value
                bool saved = false;

                // local objects
                ObjectLibrary.BusinessObjects.Company company = null;
                ObjectLibrary.BusinessObjects.User user = null;
                ObjectLibrary.BusinessObjects.Address address = null;

                // declare properties to match the logic in the middle tier
                // set them to true, so that if something does not exist,
                // the process continues and saves the other responsible items.
                bool loginSaved = true;
                bool addressSaved = true;
                bool userSaved = true;
                bool companySaved = true;

                // create a Gateway
                Gateway gateway = new Gateway();

                // if the login exists
                if (login != null)
                {
                    // Save the login
                    loginSaved = gateway.SaveLogin(ref login);

                    // if the login has a user and the login was saved
                    if ((login.HasUser) && (loginSaved == true))
                    {
                        // Get the user from the login object
                        user = login.User;
                        user.LoginID = login.LoginID;

                        // Save the user
                        userSaved = gateway.SaveUser(ref user);

                        // if userSaved is true
                        if (userSaved == true)
                        {
                            // Get the address from the user object
                            address = user.Address;

                            // if the address exists and has address data
                            if ((address != null) && (address.HasAddressData))
                            {
                                // Save the address
                                addressSaved = gateway.SaveAddress(ref address);
                            }
                        }  
                    }

                    // if the login has a company and the login was saved
                    if ((login.HasCompany) && (loginSaved == true))
                    {
                        // Get the company from the login object
                        company = login.Company;
                        company.LoginID = login.LoginID;
                    
                        // if the company has an address
                        if ((company.HasAddress) && (addressSaved == true))
                        {
                            // use the same address
                            company.AddressID = address.AddressID;
                        }

                        // now it contains the UserID
                        if (userSaved == true)
                        {
                            company.UserID = user.UserID;
                        }

                        // save the company
                        companySaved = gateway.SaveCompany(ref company);

                        // if the company was saved
                        if (companySaved == true)
                        {
                            // set the company for this user
                            user.CompanyID = company.CompanyID;
                            user.CompanyName = company.Name;

                            // if the address was saved
                            if ((addressSaved == true) && (user.HasAddress))
                            {
                                user.AddressID = address.AddressID;
                            }

                            // update the user
                            userSaved = gateway.SaveUser(ref user);
                        }

                        // If the company exists
                        if ((company != null) && (companySaved == true))
                        {
                            login.CompanyID = company.CompanyID;
                        }

                        // if the user exists and the user was saved
                        if ((user != null) && (userSaved == true))
                        {
                            login.UserID = user.UserID;
                        }
                        // save the login again
                        loginSaved = gateway.SaveLogin(ref login);
                    }

                    // Everything is successful if they are all saved
                    saved = ((loginSaved != false) && (companySaved != false) && (userSaved != false) &&
                             (company != null) && (user != null) && (company.IsNew == false) && (user.IsNew == false));
                }

                // return value
                return saved;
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
                this.MenuControl.SetupButton(2, "Videos", "menubutton", 0);  
                this.MenuControl.SetupButton(3, "Demo", "menubutton", 0);   
                this.MenuControl.SetupButton(4, "Downloads", "menubutton", 0);  
                this.MenuControl.SetupButton(5, "Subscriptions", "menubutton", 0);  
                this.MenuControl.SetupButton(6, "Purchase", "menubutton", 0);  
            }
            #endregion
            
            #region ShowStatusMessage(string statusMessage)
            /// <summary>
            /// This method shows the StatusMessage
            /// </summary>
            public void ShowStatusMessage(string statusMessage)
            {
                 this.StatusLabel.Text = statusMessage;
                 this.StatusLabel.Visible = true;
            }
            #endregion

            #region StorePasswords()
            /// <summary>
            /// This method Store the Passwords
            /// </summary>
            private void StorePasswords()
            {
                // if the first password has been entered
                if (!String.IsNullOrEmpty(PasswordControl.Text))
                {
                    // Store the value in the LabelPasswordControl
                    PasswordControl.StoreValue();
                }

                // if the second password has been entered
                if (!String.IsNullOrEmpty(PasswordControl2.Text))
                {
                    // Store the value in the LabelPasswordControl
                    PasswordControl2.StoreValue();
                }
            }
            #endregion

            #region ValidateLogin(Login login)
            /// <summary>
            /// This method Validates the Login
            /// </summary>
            private bool ValidateLogin(ObjectLibrary.BusinessObjects.Login login)
            {
                // initial value
                bool validated = false;

                // if the login exists
                if (login != null)
                {
                    // set that it is true before validation
                    validated = true;

                    // first confirm all the fields were entered

                    // validate the email address
                    if (!login.HasEmailAddress)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'Email Address' is required.");
                    }
                    else if (!login.HasCompany)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("System Error: The login object does not have a 'Company' object.");
                    }
                    else if (!login.HasUser)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("System Error: The login object does not have a 'User' object.");
                    }
                    // confirm the company name was entered
                    else if (!login.Company.HasName)
                    {
                        // indicate the login could not be validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'Company Name' is required.");
                    }
                    // confirm the Name was entered for the user
                    else if (!login.User.HasName)
                    {
                        // indicate the login could not be validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'Your Name' is required.");
                    }
                    // confirm the UserName was entered for the user
                    else if (!login.User.HasUserName)
                    {
                        // indicate the login could not be validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'User Name' is required.");
                    }
                    // validate the password
                    else if (!login.HasPassword)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'Password' is required.");
                    }
                    // validate the confirm password
                    else if (!login.HasConfirmPassword)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("'Confirm Password' is required.");
                    }
                    // validate the password length
                    else if (login.Password.Length < 6)
                    {
                        // set the value for validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("The password must be at least six characters.");
                    }
                    // valdiate the passwords match
                    else if (!login.PasswordsMatch)
                    {
                        // indicate the login could not be validated
                        validated = false;

                        // show the user a message
                        this.ShowStatusMessage("The passwords do not match.");
                    }
                    // we are now ready to see if the login exists already.
                    else
                    {
                        // create a Gateway
                        Gateway gateway = new Gateway();

                        // create a new login used for finding
                        ObjectLibrary.BusinessObjects.Login findLogin = new ObjectLibrary.BusinessObjects.Login();

                        // setup the find login object
                        findLogin.FindByEmailAddress = true;
                        findLogin.EmailAddress = EmailControl.Text;

                        // find a login by the email address
                        ObjectLibrary.BusinessObjects.Login foundLogin = gateway.FindLogin(0, findLogin);

                        // if the login exists
                        if (foundLogin != null)
                        {
                            // set the value for validated
                            validated = false;

                            // show the user a message
                            this.ShowStatusMessage("The email address already exists.");
                        }
                        else
                        {
                            // setup the find login object
                            findLogin = new ObjectLibrary.BusinessObjects.Login();
                            findLogin.FindByLoginName = true;
                            findLogin.LoginName = login.LoginName;

                            // find a login by the UserName
                            foundLogin = gateway.FindLogin(0, findLogin);

                            // If the login exists
                            if (foundLogin != null)
                            {
                                // set the value for validated
                                validated = false;

                                // show the user a message
                                this.ShowStatusMessage("The user name already exists.");
                            }
                        }
                     }
                }
                else
                {
                    // show the user a message
                    this.ShowStatusMessage("The login does not exist in ValidateLogin() method.");
                }

                // return the value
                return validated;
            }
            #endregion

            #endregion

    }
    #endregion

}
