using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CountWidgetWeb.Controls;
using LorriFen.Web.Controls;
using ObjectLibrary.BusinessObjects;

namespace CountWidgetWeb.Members
{
    #region class EditorsPage
    /// <summary>
    /// This page lets members edit their sites, pages and widgets.
    /// </summary>
    public class EditorsPage : System.Web.UI.Page
    {

        #region Controls
        /// <summary>
        /// Code-behind fields matched by ID to the controls in the page markup, which ASP.NET
        /// assigns when it builds the page. Renaming one without its markup ID leaves it null.
        /// </summary>
        protected MenuControl MenuControl;
        protected LoginControl Login;
        protected Panel EditorContentPanel;
        protected CollapsiblePanelControl SiteEditorPanel;
        protected SiteListEditorControl SiteListEditor;
        protected CollapsiblePanelControl PageEditorPanel;
        protected PageListEditorControl PageListEditor;
        protected CollapsiblePanelControl WidgetEditorPanel;
        protected WidgetListEditorControl WidgetListEditor;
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
                // Kept in session state, so every page reading Session["Login"] in this session
                // sees the same value. Assigning null makes HasCurrentLogin false.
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
                // response, so the editors are never set up without a login.
                get
                {
                    // initial value
                    bool hasCurrentLogin = (this.CurrentLogin != null);

                    // return value
                    return hasCurrentLogin;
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
                    // Redirect to the home page
                    Response.Redirect("http://www.tallyhome.example");
                }
                else
                {
                    // if this is the first request
                    if (!IsPostBack)
                    {
                        // Set the CountWidget StyleMap Keys
                        string profileKey = "countwidgetcontrol";
                        // Same style keys as the member home page, so the widget looks alike on
                        // both pages.
                        string optionsKey = "numbercontainerblackgold";

                        // apply the profile and options
                        CountWidget.ApplyStyle(profileKey, optionsKey);

                        // setup the menu buttons
                        this.SetupMenu();
                    }

                    // wire up the ClickHandler
                    MenuControl.ClickHandler = CountWidgetWeb.Util.MenuControlClickHandler.MainMenuClickHandler;
                }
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
                // Editors is the only button given the selected style, which marks this as the
                // current page. Numbers and order match the member home menu.
                this.MenuControl.SetupButton(2, "Downloads", "menubutton", 0);   
                this.MenuControl.SetupButton(3, "Documentation", "menubutton", 0);          
                this.MenuControl.SetupButton(4, "Editors", "menubuttonselected", 0);  
                this.MenuControl.SetupButton(5, "Reports", "menubutton", 0);  
                this.MenuControl.SetupButton(6, "Purchase", "menubutton", 0);  
            }
            #endregion
            
            #endregion

    }
    #endregion

}
